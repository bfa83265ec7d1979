/*
 * Window that lets the player choose which linked account to load. Open expects args[0] to be a
 * list of profile links and args[1] a bool saying whether device auth is in use. It shows one
 * AccountPanel for each auth type present in the list and hides the device panel when device auth
 * is set. It then passes the clicked panel's profile through onProfileChoosen before closing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using selrizo;


namespace UIManager
{
    public class LoadingProgressWindow : Window
    {
        public event Action<AuthTypeProfileLink> onProfileChoosen;

        [SerializeField] private List<AccountPanel> _panels = new List<AccountPanel>();
        
        public override void Open(object[] args)
        {
            base.Open(args);
            // Fewer than two args, or a first arg that is not a list, logs an error and leaves the
            // panels untouched.
            if (args.Length < 2)
            {
                Debug.LogError("LoadingProgressWindow wrong args");
                return;
            }
            List<AuthTypeProfileLink> profiles = args[0] as List<AuthTypeProfileLink>;
            bool deviceAuth = (bool)args[1];
            
            if (profiles == null)
            {
                Debug.LogError("LoadingProgressWindow wrong args");
                return;
            }

            Init(profiles, deviceAuth);
        }

        public override void ReOpen(object[] args) { Open(args); }

        private void Init(List<AuthTypeProfileLink> links, bool deviceAuth)
        {
            // Only panels whose Type appears in some link are shown and given that link; panels
            // for types that are absent are not hidden here.
            var panels = _panels.FindAll(x =>
                                             links.Find(y => x != null && y.AuthType == x.Type) != null);
            
            foreach (var panel in panels)
            {
                Debug.Log("AccountPanel Type == " + panel.Type);

                panel.gameObject.SetActive(true);
                panel.Init(links.Find(x => x != null && x.AuthType == panel.Type));
            }
            
            // Runs after the loop, so the device panel is hidden when deviceAuth is true even if a
            // device link exists.
            _panels.Find(x => x.Type == AuthType.Device).gameObject.SetActive(!deviceAuth);
            
            // Handlers are removed and added again on every Open and ReOpen, so each click
            // raises the choice once.
            foreach (AccountPanel ap in _panels)
            {
                ap.onClick -= AccountPanelOnClick;
                ap.onClick += AccountPanelOnClick;
            }
        }

        private void AccountPanelOnClick(AuthTypeProfileLink obj)
        {
            RaiseOnProfileChoosen(obj);
            // Close follows the event, so subscribers see the choice before the window closes.
            Close(true);
        }

        private void RaiseOnProfileChoosen(AuthTypeProfileLink authTypeProfileLink)
        {
            if (onProfileChoosen != null)
            {
                onProfileChoosen.Invoke(authTypeProfileLink);
            }
        }
    }
}
