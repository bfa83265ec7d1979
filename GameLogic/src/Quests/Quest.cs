/*
 * Wraps a quest record for display and progress tracking. The constructor stores the reward and
 * static parameters, subscribes to language switches, then hands the quest's changing state to
 * ReInit, which can be called again to refresh it. Progress and priority depend on whether the
 * quest has a counter.
 */
namespace Quests
{
    public class Quest
    {
        private string[] _descriptionParam;
        private long _currentProgress;
        private long _totalProgress = 1;
        
        public Quest(selrizo.Quest quest, QuestParam info)
        {
            DescriptionReplacement = null;
            Description = null;
            NameReplacement = null;
            Name = null;
            Completed = false;
            Reward = quest.Reward;
            Info = info;

            Localization.LanguageSwitched += OnLanguageSwitched;

            ReInit(quest);
        }
        
        public QuestParam Info { get; private set; }
        public selrizo.Reward Reward { get; private set; }
        public bool HasCounter => Info.HasCounter == 1;

        /// <summary>
        /// A configured priority of 0 falls back to percent complete, clamped to 0–100: for
        /// example, 3 of 4 gives 75.
        /// </summary>
        public int Priority => Info.Priority == 0
            ? (int) UnityEngine.Mathf.Clamp((CurrentProgress / (float) TotalProgress) * 100, 0.0f, 100.0f)
            : Info.Priority;

        /// <summary>
        /// A quest without a counter reports 1 of 1 when completed and 0 of 1 otherwise, so its
        /// percentage is only ever 0 or 100.
        /// </summary>
        public long CurrentProgress => HasCounter ? _currentProgress : Completed ? 1 : 0;
        public long TotalProgress => HasCounter ? _totalProgress : 1;
        public bool Completed { get; private set; }
        
        public int Id => Info.Id;

        public string Name { get; private set; }

        public object[] NameReplacement { get; private set; }

        public string Description { get; private set; }

        public object[] DescriptionReplacement { get; private set; }

        public string TargetType => Info.Target;
        public string AchivementId => Info.AchivementId;

        public selrizo.QuestType Type { get; private set; }

        public void ReInit(selrizo.Quest quest)
        {
            Name = $"quest_{quest.Id}_title";
            Description = $"quest_{quest.Id}_desc";
            // Building a new List copies the parameters, so later changes to the incoming
            // collection do not reach this quest.
            _descriptionParam = new System.Collections.Generic.List<string>(quest.DescriptionParam).ToArray();
            NameReplacement = _descriptionParam;
            // Name and description share one array instance.
            DescriptionReplacement = NameReplacement;
            Type = quest.Type;
            _totalProgress = quest.TotalProgress;
            _currentProgress = quest.CurrentProgress;
            Completed = quest.Complete;
        }

        private void OnLanguageSwitched()
        {
            // Reassigns both replacements from the stored parameters whenever the language
            // changes.
            NameReplacement = _descriptionParam;
            DescriptionReplacement = NameReplacement;
        }
    }
}
