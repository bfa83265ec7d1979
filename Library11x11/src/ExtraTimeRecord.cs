using System;

namespace Library11x11
{
    /// <summary>
    /// Дополнительное время: оба тайма в одной записи, IsFirstExtraTime отличает первый.
    /// </summary>
    [Serializable]
    public class ExtraTimeRecord : TimeRecord
    {
        public ExtraTimeRecord(Statistics stats)
            : base(new GenerationParameters(MatchType.PLAYOFF, TimeNumber.EXTRA_TIME), stats)
        {
            IsFirstExtraTime = true;
        }

        public bool IsFirstExtraTime { get; set; }
    }
}
