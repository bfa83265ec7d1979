/*
 * Holds the quest configuration. QuestsParams finds quests by Id, and each QuestParam parses its
 * QuestType string into a QuestPanelType on the first read of EnumQuestType. PaidQuests holds a
 * list of manager-level dependencies and a list of stage values.
 */
using System.Collections.Generic;
using System;

namespace Quests
{
    [Serializable]
    public class QuestsParams 
    {
        public List<QuestParam> Quests;

        /// <summary>
        /// Returns the first quest with this Id, or null.
        /// </summary>
        public QuestParam GetParamById(int id)
        {
            return Quests.Find(q => q.Id == id);
        }
    }
    
    
    [Serializable]
    public class QuestParam
    {
        public int Id;
        public string QuestType;
        /// <summary>
        /// Stays null until EnumQuestType first parses QuestType.
        /// </summary>
        private QuestPanelType? _enumQuestType;
        public string Name;
        public string Target;
        public string Icon;
        public int HasCounter;
        public int Priority;
        public string AchivementId;
        public int HasTimer;

        /// <summary>
        /// An unknown QuestType throws ArgumentException. A failed parse is not cached, so the next
        /// read tries again.
        /// </summary>
        public QuestPanelType EnumQuestType
        {
            get
            {
                if (!_enumQuestType.HasValue)
                {
                    _enumQuestType = (QuestPanelType)Enum.Parse(typeof(QuestPanelType), 
                          QuestType);
                }

                return _enumQuestType.Value;
            }
        }
    }

    [Serializable]
    public class PaidQuests
    {
        public List<QuestDependency> Dependencies;
        public List<int> Stages;
    }

    [Serializable]
    public class QuestDependency
    {
        public int ManagerLevel;
    }
    
}
