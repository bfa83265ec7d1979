/*
 * An empty MonoBehaviour; it declares no fields or methods of its own.
 */
using UnityEngine;

namespace Builder
{
    public class BaseDropScript : MonoBehaviour
    {
    }
}
