/*
 * RaiseOnClick passes this button to onClick subscribers, and does nothing when there are none.
 */
using Selravex.UI;
using System;
using UnityEngine;

namespace UIManager
{
    public class InTextButton : MonoBehaviour
    {
        public SelravexUIText text;

        public event Action<InTextButton> onClick;

        public void RaiseOnClick()
        {
            onClick?.Invoke(this);
        }
    }
}
