/*
 * A toggle-group item carrying one GameStyle, which BuilderTactics reads to match toggles against
 * the stored strategy. When the item becomes selected, it invokes its serializable UnityEvent with
 * that style.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Library11x11;

namespace Builder
{
    public class GameStyleTacticToggle : ToggleGroupItem
    {
        [SerializeField] private GameStyle _gameStyle;

        [SerializeField] private GameStyleTacticToggleEvent _onSelected;
        
        public GameStyle GameStyle
        {
            get { return _gameStyle; }
        }

        public override void OnToggleChange(bool selected)
        {
            base.OnToggleChange(selected);
            // Deselection raises nothing.
            if (selected)
            {
                _onSelected.Invoke(_gameStyle);
            }
        }
        
        [Serializable] public class GameStyleTacticToggleEvent: UnityEvent<GameStyle> {}
    }
}
