/*
 * Turns tab-button clicks into one onTabSwitch event that TeamBuilder uses to switch panels. A
 * click raises the event only when the tab changes. Setting TabState in code always raises it and
 * turns that tab's toggle on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Builder
{
    public class TeamBuilderToggles : MonoBehaviour
    {
        /// <summary>
        /// Raised with the chosen tab; TeamBuilder.OnSelectTab is the subscriber.
        /// </summary>
        public event Action<BuilderTabType> onTabSwitch;

        [SerializeField]
        List<BuilderTabButton> _builderTabButtons = new List<BuilderTabButton>();

        private BuilderTabType _tabState;
        public BuilderTabType TabState
        {
            get
            {
                return _tabState;
            }
            // Needs a button whose TabType matches the value, because that button's toggle is
            // switched on directly.
            set
            {
                _tabState = value;

                var tg = _builderTabButtons.Find((BuilderTabButton item) =>
                {
                    return item.TabType == _tabState;
                });

                tg.Toggle.isOn = true;

                // Raises the event even when the value is unchanged, so opening always refreshes
                // the panels.
                UpdateCurrentTab();
            }
        }

        void Awake()
        {
            foreach (var btn in _builderTabButtons)
            {
                btn.OnTabSelected.AddListener(OnToggleClick);
            }
        }

        public void UpdateCurrentTab()
        {
            RaiseOnTabSwitch(_tabState);
        }

        private void OnToggleClick(BuilderTabType value)
        {
            TrySwitchStateTo(value);
        }

        /// <summary>
        /// Clicks on the tab that is already active raise nothing.
        /// </summary>
        private void TrySwitchStateTo(BuilderTabType state)
        {
            if (_tabState.Equals(state) == false)
            {
                _tabState = state;
                UpdateCurrentTab();
            }
        }

        private void RaiseOnTabSwitch(BuilderTabType state)
        {
            if (onTabSwitch != null)
            {
                onTabSwitch(state);
            }
        }
    }
}
