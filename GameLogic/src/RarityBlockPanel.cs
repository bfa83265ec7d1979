/*
 * Only holds a serialized label and a background image reference, with no behaviour.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class RarityBlockPanel : MonoBehaviour
{
    [SerializeField] private SelravexUIText _label;
    [SerializeField] private SelravexUIImage _bg;
}
