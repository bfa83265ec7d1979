/*
 * Holds the scheduled PvP tournament events. Dates arrive as strings; after Unity deserializes the
 * list, OnAfterDeserialize calls ConvertTime on each event to fill the DateTime fields. IsVisible,
 * IsActive and the countdowns compare those fields against Game.Timer.Now. An event is visible
 * from its preview date through its stop date and active from its start through its stop, with
 * both bounds inclusive. VisibleEvents filters the list again on each read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace GameLogic
{
    [Serializable]
    public class TournamentEventParam
    {
        public int EventId;
        public int TournamentId;
        public string PreviewShowDate;
        public string StartDate;
        public string StopDate;
        /// <summary>
        /// Filled by ConvertTime from the string fields, not taken from the serialized data.
        /// </summary>
        public DateTime PreviewShowDateTime;
        public DateTime StartDateTime;
        public DateTime StopDateTime;

        /// <summary>
        /// плохая реализация десеарилизатора json не дает перобразовать даты
        /// </summary>
        public void ConvertTime()
        {
            // The first bad date ends the block, and the exception is logged. Fields after it keep
            // their previous values, which is DateTime.MinValue if never set. For example, a bad
            // StartDate sets PreviewShowDateTime but leaves the stop time at MinValue, so
            // IsVisible and IsActive are then false.
            try
            {
                PreviewShowDateTime = Convert.ToDateTime(PreviewShowDate, CultureInfo.InvariantCulture);
                StartDateTime = Convert.ToDateTime(StartDate, CultureInfo.InvariantCulture);
                StopDateTime = Convert.ToDateTime(StopDate, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                Debug.LogError("Not valid date in " + EventId);
                Debug.LogException(e);
            }
        }
        public bool IsVisible
        {
            get
            {
                return DateTime.Compare(Game.Timer.Now, PreviewShowDateTime) >= 0 &&
                            DateTime.Compare(Game.Timer.Now, StopDateTime) <= 0;
            }
        }

        public bool IsActive
        {
            get
            {
                return DateTime.Compare(Game.Timer.Now, StartDateTime) >= 0 &&
                            DateTime.Compare(Game.Timer.Now, StopDateTime) <= 0;
            }
        }

        /// <summary>
        /// Positive before the start and negative after it; the cast drops the fractional seconds
        /// toward zero.
        /// </summary>
        public long TimeToActivate
        {
            get
            {
                return (long)(StartDateTime - Game.Timer.Now).TotalSeconds;
            }
        }

        public long TimeToEnd
        {
            get
            {
                return (long)(StopDateTime - Game.Timer.Now).TotalSeconds;
            }
        }

    }

    [Serializable]
    public class TournamentsEventsParams : ISerializationCallbackReceiver
    {
        public List<TournamentEventParam> PvpTournamentsEvents;

        /// <summary>
        /// Выбирает из всего списка турниров ивентов
        /// только те, которые должны быть показаны в данный момент времени
        /// </summary>
        public List<TournamentEventParam> VisibleEvents
        {
            get
            {
                // Builds a new list on every read, so edits to the result do not touch
                // PvpTournamentsEvents.
                return  new List<TournamentEventParam> 
                                (PvpTournamentsEvents.FindAll(e => e.IsVisible));
            }

        }

        /// <summary>
        /// Matches TournamentId, not EventId, and returns the first match or null.
        /// </summary>
        public TournamentEventParam GetTournamentsEventsById(int id)
        {
            return PvpTournamentsEvents.Find(a => a.TournamentId == id);
        }

        public TournamentEventParam GetTournamentsEventsByEventId(int eventId)
        {
            return PvpTournamentsEvents.Find(a => a.EventId == eventId);
        }

        /// <summary>
        /// Unity calls this after deserialization; the DateTime fields are only valid after it
        /// runs.
        /// </summary>
        public void OnAfterDeserialize()
        {
            foreach(var i in PvpTournamentsEvents)
            {
                i.ConvertTime();
            }
        }

        /// <summary>
        /// Nothing is needed before serialization, because the string date fields are what gets
        /// serialized.
        /// </summary>
        public void OnBeforeSerialize()
        {
            
        }
    }
}
