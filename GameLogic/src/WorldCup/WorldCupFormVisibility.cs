/*
 * Shows this object on Awake only when the World Cup form visibility is set.
 */
using UnityEngine;

namespace WorldCup
{
    public class WorldCupFormVisibility : MonoBehaviour
    {
        public void Awake()
        {
            gameObject.SetActive(Game.WorldCup.FormVisibility);
        }
    }
}
