/*
 * Stores user preferences and progress markers in Unity PlayerPrefs. The toggle properties read
 * and write ints on each access and save at once, while the shown quest IDs, the shown cup pairs
 * and the daily quest timestamp are cached in fields after the first read. Callers change the set
 * or dictionary returned by ShownQuests or ShownCups, then call the matching Save method to write
 * it back as a comma-separated string. Reset clears both the caches and the stored keys, so the
 * next read falls back to defaults.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace GameLogic
{
	public class Settings
	{
		private HashSet<int> _shownQuests;
		private Dictionary<int, int> _shownCups;
		/// <summary>
		/// -1 marks the value as not yet loaded, and the getter reads PlayerPrefs while it holds
		/// -1; a missing key parses from "0" as 0.
		/// </summary>
		private long _dailyQuestsUpdateTime = -1;

		private const string SOUND_ON_KEY = "SoundOn";
		private const string MUSIC_ON_KEY = "MusicOn";
		private const string MATCH_VIEW_3D_KEY = "MatchView3D";
		private const string NOTIFICATIONS_KEY = "NotificationsOn";
		private const string SHOWN_QUESTS_KEY = "ShownQuests";
		private const string DAILY_QUESTS_UPDATE_KEY = "DailyQuestsUpdateTime";
		private const string GOOGLE_AUTH_NEEDED = "GoogleAuthNeeded";
		private const string SHOWN_CUPS_KEY = "ShownCups";
		private const string QUALITY_PRESET = "QualityPreset";

		public Settings()
		{
		}

		public string QualityPreset
		{
			get
			{
				// Returns an empty string when no preset has been stored.
				return PlayerPrefs.HasKey(QUALITY_PRESET) ? PlayerPrefs.GetString(QUALITY_PRESET) : string.Empty;
			}
			set
			{
				PlayerPrefs.SetString(QUALITY_PRESET, value);
				PlayerPrefs.Save();
			}
		}

		public bool SoundOn
		{
			get
			{
				// Stored as 1 or 0, and a missing key defaults to 1, so sound starts on.
				return PlayerPrefs.GetInt(SOUND_ON_KEY, 1) > 0;
			}
			set
			{
				int val = value ? 1 : 0;
				PlayerPrefs.SetInt(SOUND_ON_KEY, val);
				PlayerPrefs.Save();
			}
		}

		public bool MusicOn
		{
			get
			{
				return PlayerPrefs.GetInt(MUSIC_ON_KEY, 1) > 0;
			}
			set
			{
				int val = value ? 1 : 0;
				PlayerPrefs.SetInt(MUSIC_ON_KEY, val);
				PlayerPrefs.Save();
			}
		}

		public bool MatchView3D
		{
			get
			{
				// Unlike the other toggles this defaults to 0, so the 3D view starts off.
				return PlayerPrefs.GetInt(MATCH_VIEW_3D_KEY, 0) > 0;
			}
			set
			{
				int val = value ? 1 : 0;
				PlayerPrefs.SetInt(MATCH_VIEW_3D_KEY, val);
				PlayerPrefs.Save();
			}
		}

		public bool NotificationsOn
		{
			get
			{
				return PlayerPrefs.GetInt(NOTIFICATIONS_KEY, 1) > 0;
			}
			set
			{
				int val = value ? 1 : 0;
				PlayerPrefs.SetInt(NOTIFICATIONS_KEY, val);
				PlayerPrefs.Save();
				FirebaseHandler.UpdateStatus();
			}
		}

		public HashSet<int> ShownQuests
		{
			get
			{
				// Loaded once, and later reads return the same set, so changes made through it
				// stay in memory until SaveShownQuests writes them.
				if (_shownQuests == null)
				{
					_shownQuests = new HashSet<int>();
					foreach (var id in LoadIntArray(SHOWN_QUESTS_KEY))
						_shownQuests.Add(id);
				}
				return _shownQuests;
			}
		}

		public void SaveShownQuests()
		{
			if (_shownQuests != null)
			{
				// IDs {3, 7, 12} become "3,7,12"; an empty set writes an empty string, which
				// LoadIntArray reads back as no IDs.
				StringBuilder sb = new StringBuilder();
				bool first = true;
				foreach (int id in _shownQuests)
				{
					if (first)
						first = false;
					else
						sb.Append(',');
					sb.Append(id);
				}
				PlayerPrefs.SetString(SHOWN_QUESTS_KEY, sb.ToString());
				EventManager.Instance.CallEvent(InGameEvent.NewOrCompletedQuestsCountUpdate, null);
			}
		}

		public long DailyQuestsUpdateTime
		{
			get
			{
				if (_dailyQuestsUpdateTime == -1)
					_dailyQuestsUpdateTime = System.Int64.Parse(PlayerPrefs.GetString(DAILY_QUESTS_UPDATE_KEY, "0"));
				return _dailyQuestsUpdateTime;
			}
			set
			{
				_dailyQuestsUpdateTime = value;
				PlayerPrefs.SetString(DAILY_QUESTS_UPDATE_KEY, value.ToString());
				PlayerPrefs.Save();
			}
		}

		public bool GoogleAuthNeeded
		{
			get
			{
				// Only an exact 1 counts as true, and a missing key defaults to 1.
				return PlayerPrefs.GetInt(GOOGLE_AUTH_NEEDED, 1) == 1;
			}
			set
			{
				PlayerPrefs.SetInt(GOOGLE_AUTH_NEEDED, value ? 1 : 0);
				PlayerPrefs.Save();
			}
		}

		public Dictionary<int, int> ShownCups
		{
			get
			{
				if (_shownCups == null)
				{
					_shownCups = new Dictionary<int, int>();
					foreach (var item in LoadStringArray2(SHOWN_CUPS_KEY))
						_shownCups.Add(int.Parse(item[0]), int.Parse(item[1]));
				}
				return _shownCups;
			}
		}

		public void SaveShownCups()
		{
			if (_shownCups != null)
			{
				StringBuilder sb = new StringBuilder();
				bool first = true;
				foreach (var item in _shownCups)
				{
					if (first)
						first = false;
					else
						sb.Append(',');
					// A map {5:2, 9:1} is written as "5|2,9|1".
					sb.Append(item.Key).Append('|').Append(item.Value);
				}
				PlayerPrefs.SetString(SHOWN_CUPS_KEY, sb.ToString());
				PlayerPrefs.Save();
			}
		}

		public void Reset()
		{
			_shownQuests = null;
			_shownCups = null;
			// The caches are dropped as well, so the next get rereads the now-empty keys instead
			// of returning the old values.
			_dailyQuestsUpdateTime = -1;
			PlayerPrefs.DeleteKey(SOUND_ON_KEY);
			PlayerPrefs.DeleteKey(MUSIC_ON_KEY);
			PlayerPrefs.DeleteKey(NOTIFICATIONS_KEY);
			PlayerPrefs.DeleteKey(SHOWN_QUESTS_KEY);
			PlayerPrefs.DeleteKey(DAILY_QUESTS_UPDATE_KEY);
			PlayerPrefs.DeleteKey(MATCH_VIEW_3D_KEY);
			PlayerPrefs.DeleteKey(GOOGLE_AUTH_NEEDED);
			PlayerPrefs.DeleteKey(SHOWN_CUPS_KEY);
			PlayerPrefs.DeleteKey(QUALITY_PRESET);
			PlayerPrefs.Save();
		}

		private IEnumerable<int> LoadIntArray(string key)
		{
			string str = PlayerPrefs.GetString(key);
			// An empty or missing key yields no items instead of trying to parse "".
			if (!string.IsNullOrEmpty(str))
			{
				var strArray = str.Split(',');
				foreach (var s in strArray)
					yield return int.Parse(s);
			}
		}

		private IEnumerable<string[]> LoadStringArray2(string key)
		{
			string str = PlayerPrefs.GetString(key);
			if (!string.IsNullOrEmpty(str))
			{
				var strArray = str.Split(',');
				foreach (var s in strArray)
					yield return s.Split('|');
			}
		}
	}
}
