/*
 * Shows the manager level-up and may lead into a rating prompt. Each parameterless Open shows the
 * level and subscribes ShowReviewWindow to the right-button click, and Close unsubscribes it. Once
 * the tutorial is done, reaching level 3, 4 or 5 for the first time with the review setting on
 * opens a chain of dialogs. Yes leads to a store review request, no leads to the FAQ, and
 * confirming either turns the setting off. The setting and the per-level flags are kept in
 * PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using Selravex.UI;
using UIManager;
using UnityEngine;

namespace Animations
{
    public class ManagerLevelUpAnimationWindow : AnimationWindow
    {
        private const string SHOW_REVIEW_KEY = "ShowReview";
        private const string LEVEL_UP_KEY = "LevelUp";
        
        private static readonly List<int> LevelUpToShowReview = new List<int>()
        {
            3, 
            4,
            5
        };

        [SerializeField] private SelravexUIText _levelText;
        [SerializeField] private Animator _iconAnimator;

        protected override void InitWindow()
        {
            _levelText.text = Game.ClubInfo.ManagerLevel.ToString();
            // Close removes this handler again, so repeated opens do not stack subscriptions.
            OnRightClick += ShowReviewWindow;
            base.InitWindow();
        }

        protected override void OnActivateWindow()
        {
            // Applies the icon animator's current state at once, without advancing time.
            _iconAnimator.Update(0f);
        }

        private void OnAnimationEnd()
        {
            if (!Game.TutorController.IsTutorialComplete)
            {
                Game.TutorController.OnManagerLvlUp();
            }
        }

        public override void Close(bool removeFromStack = true)
        {
            OnRightClick -= ShowReviewWindow;
            base.Close(removeFromStack);
        }

        private void ShowReviewWindow(PopupInfoWindow obj = null)
        {
            if (!Game.TutorController.IsTutorialComplete) 
                return;

            // IsFirstLevelUp records the level as seen, and because it runs after the setting
            // check, a level is only marked while reviews are enabled. For example, level 4 with
            // no LevelUp4 key returns true and writes the key, so the next call at level 4 returns
            // false.
            if (IsShowReviewEnabled() && IsFirstLevelUp())
            {
                Show("rating_wind_base", "rating_base_yes", "rating_base_no", ShowAppReviewDlg,ShowHelpshiftDlg);
            }
        }

        private void ShowAppReviewDlg(PopupInfoWindow popup)
        {
            Show("rating_wind_yes", "rating_yes_yes", "rating_yes_no", OpenAppReview);
        }

        private void ShowHelpshiftDlg(PopupInfoWindow popup)
        {
            Show("rating_wind_no", "rating_no_yes", "rating_no_no", OpenHelpShift);
        }

        private void OpenHelpShift(PopupInfoWindow popup)
        {
            SetShowReview(false);
            HelpshiftHandler.ShowFAQ();
        }

        private void OpenAppReview(PopupInfoWindow popup)
        {
            SetShowReview(false);
            AppReviewService.Request();
        }

        private bool IsShowReviewEnabled()
        {
            if (!PlayerPrefs.HasKey(SHOW_REVIEW_KEY))
            {
                // A missing key counts as enabled and is written as 1.
                SetShowReview(true);
            }
            return PlayerPrefs.GetInt(SHOW_REVIEW_KEY) == 1;
        }

        private static bool IsFirstLevelUp()
        {
            if (LevelUpToShowReview.IndexOf(Game.ClubInfo.ManagerLevel) == -1)
                return false;
            
            if (PlayerPrefs.HasKey(LevelUpFlag(Game.ClubInfo.ManagerLevel)))
                return false;
            
            // Only levels from the list reach this point, and each one is flagged on its first
            // qualifying call.
            PlayerPrefs.SetInt(LevelUpFlag(Game.ClubInfo.ManagerLevel), 1);
            return true;
        }

        public void SetShowReview(bool enable)
        {
            PlayerPrefs.SetInt(SHOW_REVIEW_KEY, enable ? 1 : 0);
        }

        private static string LevelUpFlag(int level)
        {
            return LEVEL_UP_KEY + level;
        }

        private static void Show(string alias, string rbAlias, string lbAlias, 
            Action<PopupInfoWindow> rbAction = null,
            Action<PopupDialogWindow> lbAction = null)
        {
            // The popup opens with no sound, and a null action leaves its click event unchanged.
            var window = WindowsManager.OpenPopup<PopupDialogWindow>(alias, null, true, false, ResourceNames.NoSound);
            window.PopupHeader.Alias = "rating_window_title";
            window.RightButtonText.Alias = rbAlias;
            window.LeftButtonText.Alias = lbAlias;
            window.OnRightClick += rbAction;
            window.OnLeftClick += lbAction;
        }

        public static void ClearReviewCache()
        {
            // Deleting the setting and every level flag makes the next qualifying level-up prompt
            // again.
            PlayerPrefs.DeleteKey(SHOW_REVIEW_KEY);
            
            for (int i = LevelUpToShowReview.Count - 1; i >= 0;  i--)
            {
                PlayerPrefs.DeleteKey(LevelUpFlag(LevelUpToShowReview[i]));
            }
        }
    }
}
