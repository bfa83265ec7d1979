/*
 * Keeps the client's list of visible quests and its daily and achievement counters in step with
 * the server. InitFromProfile loads the profile snapshot through Init and then registers handlers,
 * so later QuestChange, QuestHide, QuestReward and GetFreeShopPack events patch the same
 * _activeQuests list and counters. UpdateQuests and HideQuests announce their changes with
 * InGameEvent.QuestsUpdate. Completed quests that carry an achievement id are reported to the
 * gaming service. Two Facebook quests are driven from the client: login and page-like results send
 * a server request unless a PlayerPrefs flag is set and the matching quest is no longer open.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using Selravex.Vendetta;
using UnityEngine;
using GameLogic;
using DG.Tweening;
using System;
using Facebook.Unity;

namespace Quests
{
    public class QuestsManager
    {
        /// <summary>
        /// Snapshot passed to Init. UpdateQuests leaves it unchanged and copies its counters
        /// straight into the properties.
        /// </summary>
        private selrizo.Quests _profileQuests;

        /// <summary>
        /// Ids matched against _activeQuests to decide whether the Facebook login and page-like
        /// quests are still open.
        /// </summary>
        private const int FACEBOOK_LOGIN_QUEST_ID = 140;
        private const int FACEBOOK_LIKE_QUEST_ID = 141;

        public int DailyQuestsRewardedCount { get; protected set; }
        public int DailyQuestsTotalCount { get; protected set; }
        public bool DailyManagerQuestWithdraw { get; protected set; }
        public int AchievementsRewardedCount { get; protected set; }
        public int ShopPackRewardIndex { get; protected set; }

        /// <summary>
        /// Shared by every handler below. It only ever receives quests whose Show flag was set and
        /// that have a QuestsParams entry.
        /// </summary>
        private List<Quest> _activeQuests = new List<Quest>();

        public int TotalCompletedQuests
        {
            // A quest stays in the list until its reward is collected or the server hides it, so
            // this count includes completed quests still waiting to be collected.
            get { return _activeQuests.FindAll(q => q.Completed).Count; }
        }

        public int TotalNewQuests
        {
            // A quest counts as new while its id is missing from Game.Settings.ShownQuests; for
            // example, 5 active quests with 2 ids in ShownQuests give 3.
            get { return _activeQuests.FindAll(q => !Game.Settings.ShownQuests.Contains(q.Id)).Count; }
        }

        public bool AchievementPackAvailable
        {
            // ShopPackRewardIndex is the queue position of the next pack. With a queue of 3,
            // indexes 0 to 2 give true and 3 gives false.
            get { return ShopPackRewardIndex < Game.Parameters.PacksParameters.AchievPackQueue.Count; }
        }

        public void InitFromProfile(selrizo.Quests quests)
        {     
            // Init runs before the handlers are registered, so the list and counters exist before
            // any server event can patch them.
            Init(quests);            

            Game.ServerEventSystem.Add(ServerEvent.QuestChange, UpdateQuests, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.QuestHide, HideQuests, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.QuestReward, OnCollectQuestReward, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.GetFreeShopPack, OnGetFreeShopPack, ServerConnection.ServerEventPriority.High);            
        }

        private void Init(selrizo.Quests quests)
        {          
            UnityEngine.Debug.Log("InitFromProfile QUEST");

            _profileQuests = quests;
            
            foreach (var q in _profileQuests.Quests_)
            {
                // A quest with no parameter entry is skipped even when visible, because a Quest is
                // built from both the server data and its param.
                var param = Game.Parameters.QuestsParams.GetParamById(q.Id);
                if (param == null)
                {
                    UnityEngine.Debug.LogWarning(string.Format("No quest info found with ID = {0}", q.Id));
                    continue;
                }

                if (q.Show)
                {
                    // A duplicate id is only logged. The new Quest is still added, and Find-based
                    // lookups elsewhere match the first copy.
                    var existingQuest = _activeQuests.Find(a => a.Id == q.Id);
                    if (existingQuest != null)
                    {
                        UnityEngine.Debug.LogError(
                            $"{(q.Type == selrizo.QuestType.Daily ? "daily quest" : "achievement")} with ID = {q.Id} has a duplicate {(existingQuest.Type == selrizo.QuestType.Daily ? "daily quest" : "achievement")}");
                    }

                    _activeQuests.Add(new Quest(q, param));
                }
            }

            // Achievements are reported only after the list is built, so completed visible quests
            // and closed ids are both covered.
            UpdateSocialAchievements(quests.ClosedQuests);

            DailyQuestsUpdateTime = _profileQuests.DailyUpdateTime;
            DailyQuestsRewardedCount = _profileQuests.DailyCurrent;
            DailyQuestsTotalCount = _profileQuests.DailyTotal;
            DailyManagerQuestWithdraw = _profileQuests.DailyWithdraw;
            AchievementsRewardedCount = _profileQuests.AchievementsReached;
            ShopPackRewardIndex = _profileQuests.NextShopPackRewardIndex;            
            // Both Facebook handlers are attached before CheckFBQuests runs; its page-like branch
            // calls RequestFBPageLike.
            Game.FacebookHandler.OnFBLikeResult += FBPageLikeCallback;
            Game.FacebookHandler.OnLoginResult += FBLoginCallback;
            CheckFBQuests();
            // The settings value is seeded only while it is still 0, so a time already stored
            // there is kept.
            if (Game.Settings.DailyQuestsUpdateTime == 0)
            {
                Game.Settings.DailyQuestsUpdateTime = DailyQuestsUpdateTime;
            }
        }

        public void CollectQuestReward(Quest quest)
        {
            // The quest is removed before the request is sent, so it leaves ActiveQuests at once.
            // The counters change later, when OnCollectQuestReward handles the QuestReward event.
            RemoveQuest(quest);
            Game.ServerEventSystem.Request(ServerEvent.QuestReward, Game.ServerEventSystem.Protocol.GetInt32Value(quest.Id));
        }

        public void CollectManagerQuestReward()
        {
            Game.ServerEventSystem.Request(ServerEvent.CollectManagerPack, null);
            // The flag is set as soon as the request is sent, without waiting for a reply.
            DailyManagerQuestWithdraw = true;
        }

        /// <summary>
        /// Merges a server update into the list. Known ids are re-initialised or dropped according
        /// to Show, and unknown ids are added only when visible and backed by params. Quests
        /// missing from the update stay as they are.
        /// </summary>
        public void UpdateQuests(object arg)
        {
            selrizo.Quests quests = arg as selrizo.Quests;

            foreach (var newQuest in quests.Quests_)
            {
                var existingQuest = _activeQuests.Find(a => a.Id == newQuest.Id);
                if (existingQuest != null)
                {
                    if (newQuest.Show)
                    {
                        existingQuest.ReInit(newQuest);
                    }
                    else
                        RemoveQuest(existingQuest);
                }
                else
                {                    
                    var param = Game.Parameters.QuestsParams.GetParamById(newQuest.Id);
                    if (param == null)
                    {
                        UnityEngine.Debug.LogWarning(string.Format("No info found for quest ID: {0}", newQuest.Id));
                        continue;
                    }

                    if (newQuest.Show)
                        _activeQuests.Add(new Quest(newQuest, param));
                }
            }

            UpdateSocialAchievements(quests.ClosedQuests);

            // Unlike Init, this never writes Game.Settings.DailyQuestsUpdateTime.
            DailyQuestsUpdateTime = quests.DailyUpdateTime;
            DailyQuestsRewardedCount = quests.DailyCurrent;
            DailyQuestsTotalCount = quests.DailyTotal;
            DailyManagerQuestWithdraw = quests.DailyWithdraw;
            AchievementsRewardedCount = quests.AchievementsReached;
            ShopPackRewardIndex = quests.NextShopPackRewardIndex;

            EventManager.Instance.CallEvent(InGameEvent.QuestsUpdate, null);
        }

        public void HideQuests(object arg)
        {
            // The argument is a list of quest ids. Ids that are not in the active list are
            // ignored.
            selrizo.Int32List list = arg as selrizo.Int32List;
            foreach (var id in list.Values)
            {
                var q = _activeQuests.Find(a => a.Id == id);
                if (q != null)
                {
                    RemoveQuest(q);
                }
            }

            EventManager.Instance.CallEvent(InGameEvent.QuestsUpdate, null);
        }

        public List<Quest> ActiveQuests
        {
            get { return _activeQuests; }
        }

        private void RemoveQuest(Quest quest)
        {
            _activeQuests.Remove(quest);
        }

        /// <summary>
        ///  Если QuestParam.AchivementId не null, то уже закрыте квесты отправятся в соц сеть
        /// </summary>
        public void UpdateSocialAchievements(RepeatedField<Int32> closed)
        {
            // Runs on every Init and UpdateQuests call, so a completed quest with an achievement
            // id is reported again each time while it stays in the list.
            foreach (Quest quest in _activeQuests)
            {
                if (quest.Completed && (string.IsNullOrEmpty(quest.AchivementId)==false))
                        ReportProgressInSocial(quest.AchivementId);
            }

            QuestParam param = null;
            // Closed ids have no Quest object, so the achievement id is read from the game
            // parameters instead.
            foreach (int id in closed)
            {
                param = Game.Parameters.QuestsParams.GetParamById(id);
                if (param != null && string.IsNullOrEmpty(param.AchivementId)==false)
                    ReportProgressInSocial(param.AchivementId);
            }
        }
             
        private void ReportProgressInSocial(string id)
        {
            // Progress is always sent as 100. When the service is not authorised, the attempt is
            // only logged.
            if (Game.GamingService.IsAutorized()) 
            {
                Game.GamingService.ReportProgress(id,100, (success) => {                
                    UnityEngine.Debug.Log("ReportProgress " + id + " " + success);                
                });        
            }
            UnityEngine.Debug.Log("Try report " + id);
        }

        public long DailyQuestsTimeLeft
        {
            get
            {
                var q = GameLogic.Utils.GetTimeToServerEndTime(DailyQuestsUpdateTime);
                // Once the server end time has passed, the result stays at 0 and never goes
                // negative.
                return q > 0 ? q : 0;
            }
        }

        public long DailyQuestsUpdateTime { get; private set; }
        
        private void OnCollectQuestReward(object arg)
        {
            // Only the three counters carried by QuestUpdateReward change here; CollectQuestReward
            // has already removed the quest itself.
            selrizo.QuestUpdateReward reward = arg as selrizo.QuestUpdateReward;
            DailyQuestsRewardedCount = reward.DailyCurrent;
            DailyQuestsTotalCount = reward.DailyTotal;
            AchievementsRewardedCount = reward.AchievementsReached;
        }

        private void OnGetFreeShopPack(object arg)
        {
            // The event argument is not read. Each pack received advances the queue position
            // checked by AchievementPackAvailable.
            ShopPackRewardIndex++;
        }

        #region FACEBOOK QUESTS
                
        public void CheckFBQuests()
        {
            CheckFBLogin();
            CheckFBPageLike();
        }

        public void CheckFBLogin()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS: CheckFBLogin()");          
                             
            // Feeds the current login state through the same callback as a fresh login result, so
            // both paths apply one rule.
            FBLoginCallback(FacebookHandler.IsLoggedIn);
        }

        private void FBLoginCallback(bool result)
        {
            UnityEngine.Debug.LogFormat("FACEBOOK QUESTS: FBLoginCallback({0})", result);
            if (result)
            {
                bool alreadyHandledByServer = PlayerPrefs.HasKey("facebook_login");
                bool isQuestActiveAndNotComplete = _activeQuests.Exists(q => q.Id == FACEBOOK_LOGIN_QUEST_ID && !q.Completed);
                UnityEngine.Debug.LogFormat("FACEBOOK QUESTS: FBLoginCallback, alreadyHandledByServer == {0}, isQuestActiveAndNotComplete == {1}", alreadyHandledByServer, isQuestActiveAndNotComplete);
                // A request is sent when the flag is missing or quest 140 is still open. For
                // example, with the flag set and quest 140 completed or absent, nothing is sent;
                // with the flag set and quest 140 open and incomplete, the request goes out again.
                if (!alreadyHandledByServer || isQuestActiveAndNotComplete)
                {
                    Game.ServerEventSystem.Request(ServerEvent.FacebookLogin, null);
                }
            }
        }

        public void CheckFBPageLike()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS");                       

            bool alreadyHandledByServer = PlayerPrefs.HasKey("facebook_like");
            bool isQuestActiveAndNotComplete = _activeQuests.Exists(q => q.Id == FACEBOOK_LIKE_QUEST_ID && !q.Completed);
            UnityEngine.Debug.LogFormat("FACEBOOK QUESTS: CheckFBPageLike, alreadyHandledByServer == {0}, isQuestActiveAndNotComplete == {1}", alreadyHandledByServer, isQuestActiveAndNotComplete);
            // Same rule as the login check, but here the next step asks the handler for liked
            // pages instead of telling the server directly.
            if (!alreadyHandledByServer || isQuestActiveAndNotComplete)
            {
                Game.FacebookHandler.RequestFBPageLike();
            }
        }
                
        private void FBPageLikeCallback(List<FacebookHandler.FacebookEntry> entries)
        {
            string pageName = "YOUR_FACEBOOK_PAGE_ID";
            UnityEngine.Debug.LogFormat("FACEBOOK QUESTS: FBPageLikeCallback, looking for Id: {0}", pageName);

            // At most one FacebookLike request is sent, for the first entry whose id equals
            // pageName; an empty list sends nothing.
            foreach (var entry in entries)
            {
                UnityEngine.Debug.LogFormat("liked entry id: {0}", entry.id);

                if (entry.id == pageName)
                {
                    Game.ServerEventSystem.Request(ServerEvent.FacebookLike, null);
                    break;
                }
            }
        }                

        public void CheckFBPageLikeOnGameUnpause()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS: CheckFBPageLikeOnGameUnpause");            

            CheckFBPageLike();
        }

        public void OnFacebookLoginResponse()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS: OnFacebookLoginResponse");
            // These flags are the alreadyHandledByServer markers read by the two checks above,
            // written once the server has answered.
            PlayerPrefs.SetInt("facebook_login", 1);
            PlayerPrefs.Save();
        }

        public void OnFacebookLikeResponse()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS: OnFacebookLikeResponse");
            PlayerPrefs.SetInt("facebook_like", 1);
            PlayerPrefs.Save();
        }

        public void ClearFBQuestsFlags()
        {
            UnityEngine.Debug.Log("FACEBOOK QUESTS: ClearFBQuestsFlags");
            // With both keys deleted, the next checks see no handled marker and send their
            // requests again.
            PlayerPrefs.DeleteKey("facebook_login");
            PlayerPrefs.DeleteKey("facebook_like");
            PlayerPrefs.Save();
        }

        #endregion

        public void UpdateQuestsCount(out int completedCount, out int newCount, out string str)
        {
            // When every daily quest is rewarded (for example 5 of 5) and the manager reward is
            // not yet withdrawn, the result is "!" with completed 1 and new 0. The withdraw flag
            // is read from Game.State.Quests, not from this instance.
            if(DailyQuestsRewardedCount == DailyQuestsTotalCount && !Game.State.Quests.DailyManagerQuestWithdraw)
            {
                str = "!";
                newCount = 0;
                completedCount = 1;
            }
            else
            {
                str = string.Empty;
                newCount = TotalNewQuests;
                completedCount = TotalCompletedQuests;
            }
        }
    }
}
