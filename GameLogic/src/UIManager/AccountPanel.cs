/*
 * A button for one auth type: Init stores the profile link, and a click passes it to onClick
 * subscribers, raising nothing when there are none.
 */
using System;
using Selravex.UI;
using UnityEngine;
using GameLogic;
using UnityEngine.Events;
using common;
using selrizo;

namespace UIManager
{
    public class AccountPanel : MonoBehaviour
    {
        public event Action<AuthTypeProfileLink> onClick;

        /// <summary>
        /// Set in the inspector; LoadingProgressWindow matches it against each link's AuthType.
        /// </summary>
        public AuthType Type;
        private AuthTypeProfileLink _profile;

        public virtual void Init(AuthTypeProfileLink profile) { _profile = profile; }

        public void OnClick() { RaiseOnClick(_profile); }

        protected void RaiseOnClick(AuthTypeProfileLink profile)
        {
            if (onClick != null)
            {
                onClick.Invoke(profile);
            }
        }
    }
}
