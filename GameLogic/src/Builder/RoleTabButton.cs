/*
 * A toggle-group tab that invokes its serializable UnityEvent with the configured FootballerRole
 * when it becomes selected, while deselection raises nothing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Library11x11;

namespace Builder
{
    public class RoleTabButton : ToggleGroupItem
    {
        [SerializeField] private RoleTabEvent _onTabSelected;
        
        [SerializeField] private FootballerRole _roleType;

        public override void OnToggleChange(bool selected)
        {
            base.OnToggleChange(selected);
            if (selected)
            {
                _onTabSelected.Invoke(_roleType);
            }
        }
        
        [Serializable] public class RoleTabEvent: UnityEvent<FootballerRole> {}
    }
}
