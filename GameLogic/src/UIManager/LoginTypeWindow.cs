/*
 * Login choice window: the guest choice completes at once with Device auth, while the Facebook
 * choice waits for the handler's login result. Network connection checks are paused during a
 * Facebook login and turned back on when it ends or cannot start.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using GameLogic;
using common;

namespace UIManager
{
    public class LoginTypeWindow : Window
    {
        public event Action<LoginTypeWindow, common.AuthType> onChoiceComplete;

        public void OnFBClick()
        {
            Game.NetworkChecker.CheckConnect = false;
            if (Game.FacebookHandler.IsInitialized)
            {
                // Subscribed just before LogIn and removed in OnLoginToFB, so each attempt handles
                // one result.
                Game.FacebookHandler.OnLoginResult += OnLoginToFB;
                Game.FacebookHandler.LogIn();
            }
            else
            {
                Debug.Log("FB.IsInitialized == false");
                Game.NetworkChecker.CheckConnect = true;
            }
        }

        public void OnGuestClick()
        {
            RaiseOnChoiceComplete(AuthType.Device);
            Close(true);
        }

        protected void RaiseOnChoiceComplete(common.AuthType authType)
        {
            if (onChoiceComplete != null)
            {
                onChoiceComplete.Invoke(this, authType);
            }
        }

        private void OnLoginToFB(bool success)
        {
            Debug.Log("OnLoginToFB - success == " + success);
            Game.FacebookHandler.OnLoginResult -= OnLoginToFB;
            Game.NetworkChecker.CheckConnect = true;
            if (success)
            {
                RaiseOnChoiceComplete(common.AuthType.Fb);
                Close(true);
            }
            else
            {
                // On failure no choice is raised and the window stays open.
                Debug.LogWarning("Login to fb fail!!!");
            }
        }
    }
}
