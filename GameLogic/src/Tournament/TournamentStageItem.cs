/*
 * One round column. Init binds the round's prize data and reward box; UpdateInfo colours the
 * progress segment against the player's last stage and marks the reward as collected. The progress
 * object follows this item's enabled state, so hiding a column hides its segment.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;

namespace Tournament
{
    public class TournamentStageItem : MonoBehaviour
    {
        [SerializeField] private UIColorStyle _progressStyle;

        [SerializeField] private UIColorStyle _stageNameStyle;

        [SerializeField] private CanvasGroup _rewardCanvasGroup;

        [SerializeField] private RewardBox _reward;

        [SerializeField] private GameObject _rewardCollectedObj;

        [SerializeField] private GameObject _itemsGroup;

        [SerializeField] private float _collectedRewardAlpha = 0.5f;

        private PvPTournamentStagePrizeParameter _prizeParam;

        private int _currentStage;

        public GameObject ItemsGroup  => _itemsGroup;

        private void OnEnable()
        {
            _progressStyle.gameObject.SetActive(true);
        }

        private void OnDisable()
        {
            _progressStyle.gameObject.SetActive(false);
        }

        public void Init(PvPTournamentStagePrizeParameter prizeParam)
        {
            _prizeParam = prizeParam;
            _currentStage = _prizeParam.Round;
            _reward.Init(prizeParam.Rewards);
        }

        /// <summary>
        /// A tournament Win colours every column with style 2. Otherwise the player's last stage is
        /// compared with this round. With PlayerLastStage 2, round 1 gets 4 and round 3 gets 1;
        /// round 2 gets 3 after a loss, or 0 otherwise.
        /// </summary>
        public void UpdateInfo(int playerLastStage, bool isPvPTournament)
        {
            TournamentPlayerStatus playerStatus = GameLogic.Utils.GetCurrentTournamentPlayerStatus();
            
            if (playerStatus == TournamentPlayerStatus.Win)
            {
                _progressStyle.UpdateStyle(2);
            }
            else if( playerLastStage > _currentStage)
            {
                _progressStyle.UpdateStyle(4);
            }
            else if( playerLastStage < _currentStage)
            {
                _progressStyle.UpdateStyle(1);       
            }
            else
            {
                _progressStyle.UpdateStyle(playerStatus == TournamentPlayerStatus.Lose ? 3 : 0);       
            }
            
            UpdateRewardedStatus(GameLogic.Utils.GetTurnamentStageRewarded(_currentStage, isPvPTournament));
        }

        /// <summary>
        /// A collected reward switches the name style, fades the reward box to
        /// _collectedRewardAlpha (0.5 by default) and shows the collected marker.
        /// </summary>
        private void UpdateRewardedStatus(bool rewarded)
        {
            _stageNameStyle.UpdateStyle(rewarded ? 1 : 0);
            _rewardCanvasGroup.alpha = rewarded ? _collectedRewardAlpha : 1;
            _rewardCollectedObj.SetActive(rewarded);
        }
    }
}
