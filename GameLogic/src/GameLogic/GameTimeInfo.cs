/*
 * Tracks launch count, last activity and accumulated play time, and keeps Game.Timer's server time
 * in step with ping replies. InitFromProfile stores the profile values, records the local start
 * time and subscribes TimerTick. On each tick, FullTime and ActiveTime become their login values
 * plus the elapsed local time scaled by TimeSpeed. It also keeps an optional PvP start time, with
 * a flag for whether one is set.
 */
using System;
using common;
using selrizo;
using UnityEngine;

namespace GameLogic
{
	public class GameTimeInfo
	{
		protected long _initTime;
		protected double _fullTimeOnInit;
		protected double _activeTimeOnInit;
		protected long _serverTime;

		protected long _localDiff;
		protected long _serverDiff;
		protected long _pvpStartTime;
		protected bool _pvpStartTimeSet;

		public long LaunchCount { get; protected set; }
		public long LastActivity { get; protected set; }
		public double FullTime { get; protected set; }
		public double ActiveTime { get; protected set; }
		public int TimeSpeed { get; protected set; }


		public long PvPStartTime{ get{ return _pvpStartTime; } }
		public bool PvPStartTimeSet{ get{ return _pvpStartTimeSet; } }

		public void InitFromProfile(Profile profile)
		{
			Game.ServerEventSystem.Add(ServerEvent.Ping, OnPing, ServerConnection.ServerEventPriority.Default);


            LaunchCount = profile.DetailedProfile.ActivityInfo.Launches;
            TimeSpeed = profile.DetailedProfile.ActivityInfo.Speed;

            LastActivity = Utils.ConvertServerTimeFromMs(profile.DetailedProfile.ActivityInfo.LastActiveDate);
            Debug.Log(String.Format("All Time : {0}", profile.DetailedProfile.ActivityInfo.AllTime));
            _fullTimeOnInit = Utils.ConvertServerTimeFromMs(profile.DetailedProfile.ActivityInfo.AllTime);
            _activeTimeOnInit = Utils.ConvertServerTimeFromMs(profile.DetailedProfile.ActivityInfo.ActiveTime);

            _initTime = Utils.GetSelravexTime();

			Game.Timer.AddEventListener( 0, TimerTick );
		}

		private void OnPing(object arg)
		{
			Game.Timer.SetServerTime((arg as PingResponse).ServerTimestamp.Value);
		}

		private void TimerTick( ExtentionBehaviour.CallEventArgs callEventArgs )
		{
			// Both totals grow by the same scaled amount from _initTime. Example: with TimeSpeed
			// 2, 10 elapsed units add 20 to each; TimeSpeed 0 keeps them at their login values.
			long diff = (Utils.GetSelravexTime() - _initTime) * TimeSpeed;
			FullTime = _fullTimeOnInit + diff;
			ActiveTime = _activeTimeOnInit + diff;
		}

		public long GetTimeFromLastActivity()
		{
			long time = Utils.GetSelravexTime();
			return time - LastActivity;
		}

		public string LocalTimeFormat(long date)
		{
			// Treats date as milliseconds since the Unix epoch in UTC and formats the local
			// wall-clock time as HH:mm, so 65 minutes past a UTC midnight shows as 01:05 in a UTC
			// zone.
			System.DateTime tmpDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
			tmpDate = tmpDate.AddMilliseconds(date).ToLocalTime();
			return string.Format("{0:D2}:{1:D2}", tmpDate.Hour, tmpDate.Minute);
		}

		public void SetPvPStartTime(int timeout)
		{		
			// The timeout is added to the timer's current Unix seconds, so it is in seconds.
			_pvpStartTime = Game.Timer.UnixTimeS + timeout;
			_pvpStartTimeSet = true;
		}

		public void SetPvPStartTime(long timeStamp)
		{		
			_pvpStartTime = timeStamp;
			_pvpStartTimeSet = true;
		}

		/// <summary>
		/// Clears only the flag; PvPStartTime keeps its last value.
		/// </summary>
		public void ResetPvPStartTimeSet()
		{		
			_pvpStartTimeSet = false;
		}
    }
}
