/*
 * A toggle-group tab button that reports its tab type through a serialized event whenever it
 * becomes selected.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ManagerInfo
{
    public class ManagerInfoTabButton : ToggleGroupItem
    {
        [SerializeField]
        private ManagerInfoTabType   _tabType;
        [SerializeField]
        private ManagerInfoTabEvent  _onTabSelected;

        public ManagerInfoTabType TabType { get { return _tabType; } }
        public ManagerInfoTabEvent OnTabSelected { get { return _onTabSelected; } }

        public override void OnToggleChange(bool selected)
        {
            base.OnToggleChange(selected);

            // Deselection only runs the base behaviour, so listeners hear about a tab just once,
            // when it is switched on.
            if(selected)
            {
                _onTabSelected.Invoke(_tabType);
            }
        }

	    /// <summary>
	    /// A concrete subclass lets the generic UnityEvent be serialized and wired up in the
	    /// inspector.
	    /// </summary>
	    [System.Serializable]
	    public class ManagerInfoTabEvent : UnityEvent<ManagerInfoTabType>
	    {}
    }
}
