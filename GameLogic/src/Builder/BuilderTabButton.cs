/*
 * A tab toggle in a toggle group that reports its configured builder tab type through a
 * serializable UnityEvent whenever it becomes the selected toggle.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Library11x11;
using GameLogic;

namespace Builder
{
    public class BuilderTabButton : ToggleGroupItem
    {
        [SerializeField] private BuilderTabType _tabType;

        [SerializeField] private BuilderTabEvent _onTabSelected;
        
        public BuilderTabType TabType
        {
            get { return _tabType; }
        }
        
        public BuilderTabEvent OnTabSelected
        {
            get { return _onTabSelected; }
        }
        
        public override void OnToggleChange(bool selected)
        {
            base.OnToggleChange(selected);
            // Only selection raises the event, and a deselected tab stays silent, so listeners
            // hear only the tab that became active.
            if (selected)
            {
                _onTabSelected.Invoke(_tabType);
            }
        }
        
        [Serializable] public class BuilderTabEvent: UnityEvent<BuilderTabType> {}
    }
}
