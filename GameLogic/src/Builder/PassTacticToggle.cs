/*
 * A toggle-group item that holds one PassStyle and invokes its serializable UnityEvent with it on
 * becoming selected. BuilderTactics compares that style with the strategy's stored int to decide
 * which toggle to switch on.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Library11x11;

namespace Builder
{
    public class PassTacticToggle : ToggleGroupItem
    {
        [SerializeField] private PassStyle _passStyle;

        [SerializeField] private PassTacticToggleEvent _onSelected;
        
        public PassStyle PassStyle
        {
            get { return _passStyle; }
        }

        public override void OnToggleChange(bool selected)
        {
            base.OnToggleChange(selected);
            // Deselection raises nothing.
            if (selected)
            {
                _onSelected.Invoke(_passStyle);
            }
        }
        
        [Serializable] public class PassTacticToggleEvent: UnityEvent<PassStyle> {}
    }
}
