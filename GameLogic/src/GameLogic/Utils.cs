/*
 * Static helpers for the game client. They format durations into localized strings, group and
 * round numbers, compare players and pick a best eleven, check shop purchases, queue reward
 * windows and run delayed coroutines, plus assorted lookups. Most helpers read the global Game
 * state and open windows through Game.WindowsManager or Game.WindowsQueue. Both FormatTime
 * overloads use the unit tables _timeMax and _timeUnitMax and the two GetTimeUnit helpers. The
 * reward-queue methods enqueue windows in a fixed order and subscribe OnWindowsQueueCompleted,
 * which clears the HUD's UpdateBlocked flag once the queue drains.
 */
using System;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using Google.Protobuf.Collections;
using Selravex.UI;
using selrizo;
using Library11x11;
using Perk = Library11x11.Perk;
using Skill = Library11x11.Skill;
using UnityEngine.Purchasing;

namespace GameLogic {
	public static class Utils
	{

		/// <summary>
		/// Member names are appended to localization aliases by FormatTime through Enum.GetName,
		/// for example "time_Min_H", so renaming or reordering members changes the keys that get
		/// looked up.
		/// </summary>
		public enum TimeUnit {
			Sec,
			Min,
			H,
			D,
			W
		}

		/// <summary>
		/// Upper bound in seconds for each unit from seconds to days. FormatTime picks the largest
		/// unit to show as the first index whose bound exceeds the input; input of a week or more
		/// falls through to index 4, weeks.
		/// </summary>
		private static readonly int[] _timeMax = new int[] {
			60,
			SECONDS_IN_AN_HOUR,
			SECONDS_IN_A_DAY,
			604800
		};

		/// <summary>
		/// How many of each unit make up the next one (60 s, 60 min, 24 h, 7 d). A rounded-up value
		/// that reaches this count wraps to 0 and carries upward; weeks have no entry, so they
		/// never wrap.
		/// </summary>
		private static readonly int[] _timeUnitMax = new int[] { 60, 60, 24, 7 };
		public const int SECONDS_IN_A_DAY = 24 * 60 * 60;
		public const int SECONDS_IN_AN_HOUR = 60 * 60;
		public const int SPONSOR_PACK_FIRST_ID = 4;
		public const int PROCESS_EXIT_TIME = 2000;

		/// <summary>
		/// Returns only the component of the unit, not the total. Days are taken modulo 7 because
		/// whole weeks are reported separately, e.g. 10 days gives D = 3 and W = 1.
		/// </summary>
		private static int GetTimeUnitValue(TimeSpan time, int index) {
			switch (index) {
			case (int)TimeUnit.Sec:
				return time.Seconds;
			case (int)TimeUnit.Min:
				return time.Minutes;
			case (int)TimeUnit.H:
				return time.Hours;
			case (int)TimeUnit.D:
				return time.Days % 7;
			case (int)TimeUnit.W:
				return time.Days / 7;
			default:
				return 0;
			}
		}
		/// <summary>
		/// Fractional totals, e.g. 5400 s gives 1.5 hours. FormatTime uses these for the largest
		/// unit shown so that anything above it is folded in rather than lost.
		/// </summary>
		private static double GetTimeUnitTotalValue(TimeSpan time, int index) {
			switch (index) {
			case (int)TimeUnit.Sec:
				return time.TotalSeconds;
			case (int)TimeUnit.Min:
				return time.TotalMinutes;
			case (int)TimeUnit.H:
				return time.TotalHours;
			case (int)TimeUnit.D:
				return time.TotalDays;
			case (int)TimeUnit.W:
				return time.TotalDays / 7;
			default:
				return 0;
			}
		}

		/// <summary>
		/// Maps a 0..1 bias to four bands, highest first: 0.65 gives 1, 0.3 gives 3.
		/// </summary>
		public static int GetStaminaStyleIndex(double bias)
		{
			if (bias >= 0.8)
			{
				return 0;
			}
			if (bias >= 0.6)
			{
				return 1;
			}
			if (bias >= 0.4)
			{
				return 2;
			}
			return 3;
		}

		/// <summary>
		/// Форматирование времени, по-умолчанию в сутках, недели, останется 2 старших единицы, времени
		/// Форматирование является округлением в меньшую сторону
		/// </summary>
		/// <param name="seconds">Секунды</param>
		/// <param name="label">UI Label для которого проставить текст</param>
		/// <param name="aliasPart">Алиас времени</param>
		/// <param name="showZero">Показывать нули</param>
		/// <param name="additionalReplacement">Дополнительные данные форматирования алиаса для подстановки в конце</param>
		/// <param name="maxUnitsCount">Максимальное кол-во выводимых единиц времени</param>
		public static string FormatTime(long seconds, SelravexUIText label, string aliasPart = "time", bool showZero = false,
			object[] additionalReplacement = null, bool ceilingTime = false, int maxUnitsCount = 2)
		{
			// Find the largest unit to display: 3700 s stops at index 2 (hours) because 3700 <
			// 86400.
			int unitMaxIndex = 0;
			for (; unitMaxIndex < _timeMax.Length; ++unitMaxIndex)
			{
				if (seconds < _timeMax[unitMaxIndex])
				{
					break;
				}
			}
			// The window of shown units ends at unitMaxIndex and spans maxUnitsCount units,
			// clamped at seconds. For 3700 s with two units it starts at minutes (index 1).
			int unitMinIndex = Mathf.Max(0, unitMaxIndex - maxUnitsCount + 1);
			TimeSpan time = TimeSpan.FromSeconds(seconds);
			List<object> replacementList = new List<object>();
			// Set when lower, unshown components must push the smallest shown unit up by one in
			// ceiling mode; it then carries upward as long as a unit wraps.
			bool currentUnitRounded = false;
			// Runs one index past the tables so that a carry can land in weeks or in one unit
			// above the window.
			for (int currentUnitIndex = 0; currentUnitIndex <= _timeMax.Length; ++currentUnitIndex)
			{
				if (unitMinIndex > currentUnitIndex)
				{
					continue;
				}

				// Units above the window are skipped unless a carry is pending, and even then at
				// most one extra unit is allowed. For 86399 s with ceiling: minutes 59 rounds to
				// 60, wraps to 0; hours 23 rounds to 24, wraps to 0; days then receives 1 and the
				// result becomes "1 d".
				if (unitMinIndex + maxUnitsCount < currentUnitIndex + 1
				    && (!currentUnitRounded || unitMinIndex + maxUnitsCount < currentUnitIndex))
				{
					continue;
				}

				double totalUnitValue = GetTimeUnitTotalValue(time, currentUnitIndex);
				// Keeps negative durations negative after rounding the absolute value.
				int unitSign = Math.Sign(totalUnitValue);
				int numeral;
				// With a single unit the whole duration is expressed as a total of that unit. For
				// 5400 s, ceiling gives 2 hours and floor gives 1.
				if (maxUnitsCount == 1)
				{
					if (ceilingTime)
					{
						numeral = (int) Math.Ceiling(Math.Abs(totalUnitValue)) * unitSign;
					}
					else
					{
						numeral = (int) Math.Floor(Math.Abs(totalUnitValue)) * unitSign;
					}
				}
				else if (replacementList.Count + 1 == maxUnitsCount)
				{
					numeral = (int) Math.Floor(Math.Abs(totalUnitValue)) * unitSign;
				}
				else
				{
					// Lower shown units take their component only, so the largest unit does not
					// count the same time twice.
					numeral = GetTimeUnitValue(time, currentUnitIndex);
					if (ceilingTime && replacementList.Count == 0)
					{
						// Only the first, smallest shown unit looks at the hidden units below it.
						// Any nonzero remainder there, e.g. 40 s under 3700 s, starts a carry.
						int belowUnitsSum = 0;
						for (int belowUnitIndex = 0; belowUnitIndex < currentUnitIndex; ++belowUnitIndex)
						{
							belowUnitsSum += GetTimeUnitValue(time, belowUnitIndex);
						}

						if (belowUnitsSum > 0)
						{
							currentUnitRounded = true;
						}
					}
				}

				// Applying the carry. Reaching a full unit, e.g. 60 minutes, wraps to 0 and keeps
				// the carry for the next unit; otherwise the carry is consumed.
				if (currentUnitRounded)
				{
					numeral++;
					if (currentUnitIndex < _timeUnitMax.Length && numeral == _timeUnitMax[currentUnitIndex])
					{
						numeral = 0;
					}
					else
					{
						currentUnitRounded = false;
					}
				}

				// The list is ordered smallest unit first; unit names are built in the same order
				// from unitMinIndex.
				replacementList.Add(numeral);
			}

			// Drop zero entries at the largest end, keeping at least one. Names need no shift
			// because they are counted up from unitMinIndex.
			while (replacementList.Count > 1)
			{
				if ((int) replacementList[replacementList.Count - 1] == 0)
				{
					replacementList.RemoveAt(replacementList.Count - 1);
				}
				else
				{
					break;
				}
			}

			// Drop zero entries at the smallest end, advancing unitMinIndex so names stay aligned.
			// With showZero all maxUnitsCount entries are kept. E.g. 7199 s with ceiling gives [0,
			// 2] and then [2] with suffix "_H".
			while (replacementList.Count > (showZero ? maxUnitsCount : 1))
			{
				if ((int) replacementList[0] == 0)
				{
					replacementList.RemoveAt(0);
					unitMinIndex++;
				}
				else
				{
					break;
				}
			}

			string unitsString = string.Empty;
			for (int i = 0; i < replacementList.Count; ++i)
			{
				unitsString = $"{unitsString}_{Enum.GetName(typeof(TimeUnit), unitMinIndex + i)}";
			}

			// Extra arguments go after the unit numbers, so the alias's placeholders for them
			// follow the unit placeholders.
			if (additionalReplacement != null)
			{
				replacementList.AddRange(additionalReplacement);
			}

			// With a label the text is applied to it and an empty string is returned; callers must
			// not use the return value in this case.
			if (label != null)
			{
				label.Alias = aliasPart + unitsString;
				label.Format(replacementList.ToArray());
				return string.Empty;
			}
			return Localization.Format(aliasPart + unitsString, replacementList.ToArray());
		}

		/// <summary>
		/// Форматирование времени, по-умолчанию в сутках, недели, останется 2 старших единицы, времени
		/// Форматирование является округлением в меньшую сторону
		/// </summary>
		/// <param name="seconds">Секунды</param>
		/// <param name="aliasPart">Алиас времени</param>
		/// <param name="showZero">Показывать нули</param>
		/// <param name="additionalReplacement">Дополнительные данные форматирования алиаса для подстановки в конце</param>
		/// <param name="maxUnitsCount">Максимальное кол-во выводимых единиц времени</param>
		public static string FormatTime(long seconds, string aliasPart = "time", bool showZero = false,
			object[] additionalReplacement = null, bool ceilingTime = false, int maxUnitsCount = 2)
		{
			// Same steps as the overload taking a label, so any change to one must be mirrored in
			// the other; this one always returns the formatted string.
			int unitMaxIndex = 0;
			for (; unitMaxIndex < _timeMax.Length; ++unitMaxIndex)
			{
				if (seconds < _timeMax[unitMaxIndex])
				{
					break;
				}
			}
			int unitMinIndex = Mathf.Max(0, unitMaxIndex - maxUnitsCount + 1);
			TimeSpan time = TimeSpan.FromSeconds(seconds);
			List<object> replacementList = new List<object>();
			bool currentUnitRounded = false;
			for (int currentUnitIndex = 0; currentUnitIndex <= _timeMax.Length; ++currentUnitIndex)
			{
				if (unitMinIndex > currentUnitIndex)
				{
					continue;
				}

				if (unitMinIndex + maxUnitsCount < currentUnitIndex + 1
				    && (!currentUnitRounded || unitMinIndex + maxUnitsCount < currentUnitIndex))
				{
					continue;
				}

				double totalUnitValue = GetTimeUnitTotalValue(time, currentUnitIndex);
				int unitSign = Math.Sign(totalUnitValue);
				int numeral;
				if (maxUnitsCount == 1)
				{
					if (ceilingTime)
					{
						numeral = (int) Math.Ceiling(Math.Abs(totalUnitValue)) * unitSign;
					}
					else
					{
						numeral = (int) Math.Floor(Math.Abs(totalUnitValue)) * unitSign;
					}
				}
				else if (replacementList.Count + 1 == maxUnitsCount)
				{
					numeral = (int) Math.Floor(Math.Abs(totalUnitValue)) * unitSign;
				}
				else
				{
					numeral = GetTimeUnitValue(time, currentUnitIndex);
					if (ceilingTime && replacementList.Count == 0)
					{
						int belowUnitsSum = 0;
						for (int belowUnitIndex = 0; belowUnitIndex < currentUnitIndex; ++belowUnitIndex)
						{
							belowUnitsSum += GetTimeUnitValue(time, belowUnitIndex);
						}

						if (belowUnitsSum > 0)
						{
							currentUnitRounded = true;
						}
					}
				}

				if (currentUnitRounded)
				{
					numeral++;
					if (currentUnitIndex < _timeUnitMax.Length && numeral == _timeUnitMax[currentUnitIndex])
					{
						numeral = 0;
					}
					else
					{
						currentUnitRounded = false;
					}
				}

				replacementList.Add(numeral);
			}

			while (replacementList.Count > 1)
			{
				if ((int) replacementList[replacementList.Count - 1] == 0)
				{
					replacementList.RemoveAt(replacementList.Count - 1);
				}
				else
				{
					break;
				}
			}

			while (replacementList.Count > (showZero ? maxUnitsCount : 1))
			{
				if ((int) replacementList[0] == 0)
				{
					replacementList.RemoveAt(0);
					unitMinIndex++;
				}
				else
				{
					break;
				}
			}

			string unitsString = string.Empty;
			for (int i = 0; i < replacementList.Count; ++i)
			{
				unitsString = $"{unitsString}_{Enum.GetName(typeof(TimeUnit), unitMinIndex + i)}";
			}

			if (additionalReplacement != null)
			{
				replacementList.AddRange(additionalReplacement);
			}
			return Localization.Format(aliasPart + unitsString, replacementList.ToArray());
		}

		/// <summary>
		/// Zero is kept as "no time". Any other value is truncated to seconds plus one, e.g. 1500
		/// ms and 1999 ms both give 2.
		/// </summary>
		public static long ConvertServerTimeFromMs(long serverTime)
		{
			return serverTime == 0 ? 0 : (serverTime / 1000) + 1;
		}

		/// <summary>
		/// Current Unix time in seconds from the game timer; the Ms variant below returns
		/// milliseconds.
		/// </summary>
		public static long GetSelravexTime()
		{
			return Game.Timer.UnixTimeS;
		}

		public static long GetSelravexTimeMs()
		{
			return Game.Timer.UnixTimeMs;
		}

		/// <summary>
		/// Получить имя с проверкой на подстановку имени УПРАВЛЯЮЩЕГО КЛУБОМ
		/// </summary>
		public static string GetNameWithPlayerCheck(string name)
		{
			// The exact placeholder "%PLAYER%" is replaced with the current team's name; any other
			// name passes through.
			if (name.CompareTo("%PLAYER%") == 0)
			{
				return Game.State.Team.Name;
			}
			return name;
		}

		/// <summary>
		/// Moves brightness 0.2 toward the middle while keeping hue, saturation and alpha: v 0.9
		/// becomes 0.7 and v 0.3 becomes 0.5.
		/// </summary>
		private static Color FixShirtColor(Color color)
		{
			float h;
			float s;
			float v;
			Color.RGBToHSV(color, out h, out s, out v);
			if (v > 0.5f)
			{
				v -= 0.2f;
			}
			else
			{
				v += 0.2f;
			}
			Color col = Color.HSVToRGB(h, s, v);
			col.a = color.a;
			return col;
		}

		public static string NumberWithSpaces(long num)
		{
			string str = num.ToString();		
			string res = string.Empty;
			int i = 0;
			// Cuts groups of three from the right, e.g. 1234567 gives " 567", then " 234 567", and
			// the loop ends with i = -2.
			for (i = str.Length - 3; i > 0; i -= 3)
			{
				res = " " + str.Substring(i, 3) + res;
			}
			
			// The leading group is whatever is left, here str.Substring(0, 1) = "1", giving "1 234
			// 567". Numbers of three digits or fewer skip the loop and are returned whole.
			res = str.Substring(0, i + 3) + res;
			return res;
		}

		public static int RoundDownToFirstDigits(float x, int digits)
		{
			// Keeps the first `digits` significant digits and floors the rest: x = 12345 with
			// digits 2 gives power 4 and multiple 1000, so 12.345 floors to 12 and the result is
			// 12000.
			int power = (int)Math.Log10(x);
			float multiple = (float)Math.Pow(10, power - (digits - 1));
			float result = x / multiple;
			result = (float)Math.Floor(result) * multiple;
			
			return (int)result;
		}

		public static int RoundUpToFirstDigits(float x, int digits)
		{
			// Same scaling as RoundDownToFirstDigits but with ceiling, so 12345 with 2 digits
			// becomes 13000.
			int power = (int) Math.Log10(x);
			float multiple = (float) Math.Pow(10, power - (digits - 1));
			float result = x / multiple;
			result = (float) Math.Ceiling(result) * multiple;
			return (int) result;
		}

		private const string DEFAULT_BOOTS_COLOR_NAME = "BaseStyleBoots";
		private const string OBMENO_BOOTS_COLOR_NAME = "OBMENOBoots";

		public static Color GetBootsColorByRarity(int rarityId)
		{
			// Rarity id 4 gets its own palette entry; every other rarity shares the default boots
			// color.
			return ScriptableSingleton<GameColorPalette>.Instance
				.GetColor(rarityId == 4 ? OBMENO_BOOTS_COLOR_NAME : DEFAULT_BOOTS_COLOR_NAME).Value;
		}

		public static BuildingBonusType GetBuildingBonusTypeForMC(MasterClassType mcType)
		{
			// Unlisted master class types fall back to MaxTalent, the same result as
			// TalentTraining.
			switch (mcType)
			{
			case MasterClassType.PositionTraining:
				return BuildingBonusType.CombinationStep;
			case MasterClassType.PerkTraining:
				return BuildingBonusType.ChoicePerkCount;
			case MasterClassType.TalentTraining:
				return BuildingBonusType.MaxTalent;
			case MasterClassType.RarityTraining:
				return BuildingBonusType.MaxRarity;
			default:
				return BuildingBonusType.MaxTalent;
			}
		}

		public static Sprite GetResourceIconBig(ResourceType resourceType)
		{
			// The file name is the enum member's name plus ".png"; the big and normal variants
			// differ only in folder.
			return Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourceIconsBig,
				resourceType + ".png");
		}

		public static Sprite GetResourceIconNormal(ResourceType resourceType)
		{
			return Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourceIconsNormal,
				resourceType + ".png");
		}

		public static bool CheckBuyShopPack(ShopPack shopPack)
		{
			ShopProblems problems;
			// Until the tutorial is complete any pack passes without a state check, and in that
			// case problems is never read.
			if (!Game.TutorController.IsTutorialComplete ||
			    Game.State.CheckBuyShopPack(shopPack, out problems))
			{
				return true;
			}

			// Both problem flags are checked independently, so one call can open the boosters
			// window and also show the player-limit tooltip.
			if (Extensions.HasFlag(problems, ShopProblems.NotEnoughResourcesBoosters))
			{
				Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
			}

			if (Extensions.HasFlag(problems, ShopProblems.NotEnoughSpaceForPlayer))
			{
				ShowPlayersLimitTooltip();
			}

			return false;
		}

		public static bool TryBuyShopPack(ShopPack shopPack)
		{
			// The purchase request is sent only after the check; true means PurchaseShopPack was
			// called.
			if (CheckBuyShopPack(shopPack))
			{
				Game.State.ShopManager.PurchaseShopPack(shopPack.Id);
				return true;
			}
			return false;
		}

		public static void ShowPlayersLimitTooltip()
		{
			// Fills "limit_text" with the current player count and the transfer limit, in that
			// order.
			Game.TooltipsController.ShowTooltip("limit_text", new object[]
			{
				Game.State.Team.PlayersCount,
				Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit
			});
		}

		public static void TryToSpendBoostersWithConfirmation(int boosters, bool withConfirm, Action callback)
		{
			// Only the balance is compared here; nothing is deducted, so the callback is where any
			// spending must happen. With confirmation the callback is handed to the popup instead
			// of being run.
			if (boosters <= Game.ClubInfo.Boosters)
			{
				if (withConfirm)
				{
					var window = UIManager.WindowsManager
						.OpenPopup<UIManager.PopupDialogWindow>("spend_boosters_confirm", callback, true,
							false, ResourceNames.NoSound);
					window.UiText.Format(boosters.ToString());
				}
				else
				{
					callback();
				}
			}
			else
			{
				Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
			}
		}

		/// <summary>
		/// Ascending by Position, then by transfer slot Id when p1 is a TransferSlot, then by
		/// Number; 0 only if all keys match.
		/// </summary>
		public static int PlayersPositionCompare(Player p1, Player p2)
		{
			if (p1.Position > p2.Position)
			{
				return 1;
			}
			if (p1.Position < p2.Position)
			{
				return -1;
			}
			if (p1 is TransferSlot)
			{
				if ((p1 as TransferSlot).Id > (p2 as TransferSlot).Id)
				{
					return 1;
				}
				else if ((p1 as TransferSlot).Id < (p2 as TransferSlot).Id)
				{
					return -1;
				}
			}
			if (p1.Number > p2.Number)
			{
				return 1;
			}
			if (p1.Number < p2.Number)
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Descending by LevelWithBonuses, so sorting puts the strongest player first.
		/// </summary>
		public static int PlayersTop11Compare(Player p1, Player p2)
		{
			if (p1.LevelWithBonuses > p2.LevelWithBonuses)
			{
				return -1;
			}
			if (p1.LevelWithBonuses < p2.LevelWithBonuses)
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Descending by ProLevel, the PRO-mode counterpart used by GetBest11.
		/// </summary>
		public static int PlayersPro11Compare(Player p1, Player p2) {
			if (p1.ProLevel > p2.ProLevel) {
				return -1;
			}
			if (p1.ProLevel < p2.ProLevel) {
				return 1;
			}
			return 0;
		}

		public static string GetPriceText(long value)
		{
			// Wraps the grouped number in a rich-text color tag.
			return "<color=#EEEEEEFF>" + value.ToStringNumber() + "</color>";
		}

		public static Skill[] GetSkillsForPosition(Positions pos)
		{
			// Returns one of the shared static arrays, not a copy, so callers must not modify the
			// result.
			return pos == Positions.GK ? GK_SKILLS : PLAYER_SKILLS;
		}

		private static readonly Skill[] PLAYER_SKILLS = new Skill[]
		{
			Skill.TECHNICAL, Skill.SHOOTING, Skill.ATHLETICISM, Skill.TACKLING, Skill.PASSING
		};

		private static readonly Skill[] GK_SKILLS = new Skill[]
		{
			Skill.ONE_ON_ONE, Skill.POSITIONING, Skill.ATHLETICISM, Skill.GK_TECHNICAL, Skill.REACTION
		};

		/// <summary>
		/// Enables only components whose exact runtime type is T; every other V on the object is
		/// disabled, including subclasses of T. Returns the last matching component, or null if
		/// there is none.
		/// </summary>
		public static T SetupComponentsAcitivity<T, V>(GameObject obj) where T : V where V : Behaviour
		{
			T desired = null;
			foreach (V comp in obj.GetComponents<V>())
			{
				comp.enabled = comp.GetType() == typeof(T);
				if (comp.enabled)
				{
					desired = comp as T;
				}
			}

			return desired;
		}

		/// <summary>
		/// These iterators do nothing until the caller passes them to StartCoroutine; the action
		/// runs after the wait completes.
		/// </summary>
		public static IEnumerator DeferredAction(float delay, Action action)
		{
			yield return new WaitForSeconds(delay);
			action();
		}

		public static IEnumerator DeferredAction(YieldInstruction yieldInstruction, Action action)
		{
			yield return yieldInstruction;
			action();
		}

		public static IEnumerator DefferedAction(CustomYieldInstruction yieldInstruction, Action action)
		{
			yield return yieldInstruction;
			action();
		}

		/// <summary>
		/// The only variant that starts its own coroutine, on context. The action runs on the first
		/// frame keepWaiting returns false.
		/// </summary>
		public static void DeferredAction(MonoBehaviour context, Func<bool> keepWaiting, Action action)
		{
			context.StartCoroutine(DeferredAction(keepWaiting, action));
		}

		private static IEnumerator DeferredAction(Func<bool> keepWaiting, Action action)
		{
			yield return new WaitWhile(keepWaiting);
			action();
		}

		public static PerkType GetServerPerkType(Perk generatorPerk)
		{
			// A plain enum cast, so the two enums must keep matching numeric values.
			return (PerkType) generatorPerk;
		}

		/// <summary>
		/// Pair with Perk.NONE and Second left at its default 0.
		/// </summary>
		public static readonly Pair<Perk, int> PERK_NONE = new Pair<Perk, int>() { First = Perk.NONE };

		public static string ToTimeFormat(double seconds, bool days = false)
		{
			// Without days the Days component is dropped: 90061 s gives "01:01:01:01" with days
			// but "01:01:01" without.
			TimeSpan ts = TimeSpan.FromSeconds(seconds);
			return days ? string.Format("{0:00}:{1:00}:{2:00}:{3:00}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds)
				: string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
		}

		/// <summary>
		/// endTime is in server milliseconds; the result is seconds left and becomes negative once
		/// the end has passed.
		/// </summary>
		public static long GetTimeToServerEndTime(long endTime) {
			return ConvertServerTimeFromMs(endTime) - GetSelravexTime();
		}

		/// <summary>
		/// Splits a 0..100 scale into five bands of 20: 45 gives "tactic_normal" and 80 or more
		/// gives "tactic_all_in_attack".
		/// </summary>
		public static string GetGeneralTacticAlias(float value) {
			if (value < 20) {
				return "tactic_all_in_defense";
			}
			if (value < 40) {
				return "tactic_defense";
			}
			if (value < 60) {
				return "tactic_normal";
			}
			if (value < 80) {
				return "tactic_attack";
			}
			return "tactic_all_in_attack";
		}

		public static string GetProTopBonusHintText() {
			return Localization.Get("hint_bonus_pro11").String + "\n" + Localization.Get("hint_bonus_top11").String;
		}

		public static string GetBranch()
		{
			try
			{
				// Asks git for the current branch name in the process's working directory, so git
				// must be on the path.
				var processStartInfo = new ProcessStartInfo("git", "rev-parse --abbrev-ref HEAD");
				processStartInfo.RedirectStandardOutput = true;
				processStartInfo.RedirectStandardError = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.CreateNoWindow = true;

				Process process = new Process();
				process.StartInfo = processStartInfo;
				process.Start();

				// Waits at most PROCESS_EXIT_TIME milliseconds, then reads only the first line of
				// output.
				process.WaitForExit(PROCESS_EXIT_TIME);
				string output = process.StandardOutput.ReadLine();
				string error = process.StandardError.ReadToEnd();
				// Any text on standard error counts as failure and the method returns an empty
				// string, as it does on an exception.
				if (!string.IsNullOrEmpty(error))
				{
					UnityEngine.Debug.LogError("Get branch error: " + error);
				}
				else
				{
					return output.Replace("On branch ", string.Empty);
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogError("Get branch error: " + e.Message);
				return string.Empty;
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the first match, or default(T) when none matches; for reference types that is
		/// null, which cannot be told apart from a matching null element.
		/// </summary>
		public static T FindOrDefault<T>(this ICollection<T> collection, Predicate<T> predicate)
		{
			foreach (var element in collection)
			{
				if (predicate(element))
				{
					return element;
				}
			}

			return default(T);
		}

		public static void ShowCanBeOnFieldProblem(CanBeOnFieldProblem problem, Builder.TeamBuilderPlayerCell cell)
		{
			// In the team builder an injured player opens the heal window instead of an info
			// popup.
			if (cell.TeamBuilder.BuilderType == Builder.BuilderType.Team
				&& problem == CanBeOnFieldProblem.Injury)
			{
				Game.WindowsManager.OpenWindow(PrefabNames.HealPlayerWindow, cell.Player);
				return;
			}

			string desc = string.Empty;
			switch (problem)
			{
				case CanBeOnFieldProblem.Injury:
					desc = "footballer_injured";
					break;
				case CanBeOnFieldProblem.RedCard:
					desc = "footballer_red_card";
					break;
				case CanBeOnFieldProblem.Discqualification:
					desc = "footballer_disqualified";
					break;
				case CanBeOnFieldProblem.Substitution:
					desc = "footballer_substitution_was_in_substitutions";
					break;
				// No problem means nothing to show.
				case CanBeOnFieldProblem.None:
					return;
			}

			UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>(desc, null,
				true, false, ResourceNames.NoSound);
		}

		public static void ShowManagerProfile(bool inMatch = false)
		{
			// Shows the signed-in manager's own profile.
			ShowManagerProfile(Game.DetailedProfile.ProfileId, inMatch);
		}
		
		public static void ShowManagerProfile(long id, bool inMatch = false)
		{
			// The blur preloader stays up until the server answers.
			Game.Preloader.Show(Preloader.PreloaderType.Blur);

			// Declared first and assigned after so the lambda can refer to itself to unsubscribe,
			// making the handler fire once.
			Action<object> GetManagerProfileCallback = null;
			GetManagerProfileCallback = (obj) =>
			{
				Game.Preloader.Hide();
				Game.ServerEventSystem.Remove(ServerEvent.GetManagerProfile, GetManagerProfileCallback);
				// A negative id is requested by its absolute value and forces the window's third
				// argument to true, as inMatch does.
				Game.WindowsManager.OpenWindow(PrefabNames.ManagerInfo, obj, inMatch || id < 0);
			};
			Game.ServerEventSystem.Add(ServerEvent.GetManagerProfile, GetManagerProfileCallback);
			Game.ServerEventSystem.Request(ServerEvent.GetManagerProfile, 
				Game.ServerEventSystem.Protocol.GetInt64Value(Math.Abs(id)));
		}

		public static void ShowShopWindow(ShopTabType tabType)
		{
			// An open shop only switches tabs; otherwise a new shop opens on that tab. The
			// ResourceType overload follows the same pattern.
			var shopWindow = Game.WindowsManager.GetActiveWindow<Shop.ShopWindow>(PrefabNames.Shop);
			if (shopWindow != null)
			{
				shopWindow.SelectTab(tabType);
			}
			else
			{
				Game.WindowsManager.OpenWindow(PrefabNames.Shop, tabType);
			}
		}

		public static void ShowShopWindow(ResourceType resType)
		{
			var shopWindow = Game.WindowsManager.GetActiveWindow<Shop.ShopWindow>(PrefabNames.Shop);
			if (shopWindow != null)
			{
				shopWindow.SelectResourceGroup(resType);
			}
			else
			{
				Game.WindowsManager.OpenWindow(PrefabNames.Shop, resType);
			}
		}

		public static void ShowStarterPacksWindow(StarterPackPromo promo, bool showAllPromos)
		{
			// Expired promos never reach the queue and only show an info popup.
			if (promo.TimeLeft > 0)
			{
				Game.WindowsQueue.AddWindow(PrefabNames.StarterPacksWindow, true, promo, showAllPromos);
			}
			else
			{
				UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("promo_finished_message",
					null, true, false, ResourceNames.NoSound);
			}
		}

		public static void ShowShopPackRewardsQueue(selrizo.ShopPack shopPack)
		{
			// Queue order: pack animation, then resource rewards, then the footballer. The kicker
			// must already be in the team, because it is looked up by Id.
			Game.WindowsQueue.AddWindow(PrefabNames.PackOpenAnimationWindow, true, shopPack);
			ShowResourceRewardsQueue(shopPack.ResourceUpdates);
			Game.WindowsQueue.AddWindow(PrefabNames.FootballerAnimationWindow, true,
				Game.State.Team.GetPlayer(shopPack.Kicker.Id));
		}

		public static void ShowResourceRewardsQueue(ResourceUpdateList resourceUpdates)
		{
			// Each type yields at most one window, and only for a positive delta.
			ShowResourceReward(resourceUpdates, ResourceType.Money);
			ShowResourceReward(resourceUpdates, ResourceType.ProPoints);
			ShowResourceReward(resourceUpdates, ResourceType.Xp);
			ShowResourceReward(resourceUpdates, ResourceType.Boosters);
			// Contract rewards for rare players come between boosters and manager experience in
			// the queue order.
			foreach (PlayersProgress.RarePlayer rarePlayer in Game.Parameters.PlayersProgress.Progress.RarePlayers)
			{
				if (rarePlayer.ResourceType != ResourceType.UndefinedResourceType)
				{
					ShowResourceReward(resourceUpdates, rarePlayer.ResourceType);
				}
			}
			ShowResourceReward(resourceUpdates, ResourceType.ManagerXp);
			// Subscribed on every call; the handler removes itself when the queue completes.
			Game.WindowsQueue.OnQueueCompleted += OnWindowsQueueCompleted;
		}

		public static void ShowResourceAndFootballerRewardsQueue(ResourceUpdateList resourceUpdates,
			RepeatedField<Kicker> kickers, InAppPackParam inAppPack)
		{
			// Each kicker is added to the team as it is queued, after the pack animation and the
			// resource rewards.
			Game.WindowsQueue.AddWindow(PrefabNames.PackOpenAnimationWindow, true, inAppPack);
			ShowResourceRewardsQueue(resourceUpdates);
			for (var i = 0; i < kickers.Count; i++)
			{
				AddKickerReward(kickers[i], kickers.Count == 1, i == kickers.Count - 1);
			}
		}
		
		public static void ShowResourceAndFootballerRewardsQueue(ResourceUpdateList resourceUpdates,
			RepeatedField<selrizo.ShopPack> packs)
		{
			// Same as the in-app overload but without a pack animation; each pack contributes its
			// Kicker.
			ShowResourceRewardsQueue(resourceUpdates);
			for (var i = 0; i < packs.Count; i++)
			{
				AddKickerReward(packs[i].Kicker, packs.Count == 1, i == packs.Count - 1);
			}
		}

		private static void ShowResourceReward(ResourceUpdateList resourceUpdates, ResourceType resType)
		{
			// Takes the first update of the type; missing, zero or negative deltas add nothing.
			var resUpdate = resourceUpdates.ResourceUpdates.Find(x => x.Type == resType);
			if (resUpdate != null && resUpdate.Delta > 0)
			{
				Game.WindowsQueue.AddWindow(PrefabNames.ResourcePackRewardWindow, true, resUpdate);
			}
		}

		private static void AddKickerReward(Kicker kicker, bool oneInList, bool lastInList)
		{
			// The player joins the team here, before its window is shown, with the new-player
			// indicator cleared.
			Player player = new Player(kicker);
			Game.State.Team.AddPlayer(player);
			NewPlayerIndicatorController.SetNewPlayerIndicatorState(player, false);
			// A lone kicker uses the window's default button; in a series every window shows
			// CONTINUE except the last, which shows OK.
			if (oneInList)
			{
				Game.WindowsQueue.AddWindow(PrefabNames.FootballerAnimationWindow, true, player);
			}
			else
			{
				Game.WindowsQueue.AddWindow(PrefabNames.FootballerAnimationWindow, true, player,
					lastInList ? FootballerAnimBtn.OK : FootballerAnimBtn.CONTINUE);
			}
		}

		private static void OnWindowsQueueCompleted()
		{
			// Unsubscribing first makes each subscription fire once.
			Game.WindowsQueue.OnQueueCompleted -= OnWindowsQueueCompleted;
			Game.WindowsManager.HUD.UpdateBlocked = false;
		}

		public static Sprite GetFlagSprite(int flagID)
		{
			// Flag files are named "flag_" followed by the id.
			return Game.AssetsManager.GetResource<Sprite>(ResourceNames.FlagsFolder,
				"flag_" + flagID + ".png");
		}

		/// <summary>
		/// Languages missing here have no entry, so lookups need ContainsKey or TryGetValue to
		/// avoid a KeyNotFoundException.
		/// </summary>
		public static readonly Dictionary<SystemLanguage, int> LanguageFlagID = new Dictionary<SystemLanguage, int>
		{
			{SystemLanguage.English, 999},
			{SystemLanguage.Russian, 129},
			{SystemLanguage.German, 57},
			{SystemLanguage.French, 53},
			{SystemLanguage.Spanish, 144},
			{SystemLanguage.Italian, 73},
			{SystemLanguage.Portuguese, 997},
			{SystemLanguage.ChineseTraditional, 998},
			{SystemLanguage.ChineseSimplified, 34},
			{SystemLanguage.Turkish, 160}
		};

		public static readonly Dictionary<int, string> PassesStyleAliases = new Dictionary<int, string>
		{
			{200, "short_passes"},
			{300, "middle_passes"},
			{400, "long_passes"}
		};

		public static readonly Dictionary<int, string> TacticStyleAliases = new Dictionary<int, string>
		{
			{600, "combo_style"},
			{700, "shoot_style"},
			{500, "tech_style"}
		};

		public static string FormatInAppPrice(float price, string currencyCode)
		{
			// Two decimals then the code, e.g. 4.5 with "USD" gives "4.50 USD"; the decimal
			// separator follows the current culture.
			return string.Format("{0:F2} {1}", price, currencyCode);
		}

		public static float GetInAppPrice(InAppPackParam packParam, out string currencyCode)
		{
			// Store metadata is used only if present, with a non-empty description that does not
			// contain "fake" in any case. Otherwise the pack's own default price and currency are
			// returned.
			ProductMetadata metaData = Game.PaymentManager.GetProductMetadata(packParam.ProductId);
			if (metaData != null && !(string.IsNullOrEmpty(metaData.localizedDescription)
			                          || metaData.localizedDescription.ToLower().Contains("fake")))
			{
				currencyCode = metaData.isoCurrencyCode;
				return (float) metaData.localizedPrice;
			}
			currencyCode = packParam.CurrencyCode;
			return packParam.DefaultPrice;
		}

		public static int GetSponsorPackID(int packRarity)
		{
			// Rarity is offset by SPONSOR_PACK_FIRST_ID, so rarity 0 maps to id 4.
			return packRarity + SPONSOR_PACK_FIRST_ID;
		}

		public static void DestroyAllObjectsByThisTag(this string tag)
		{
			var objectsArray = GameObject.FindGameObjectsWithTag(tag);
			foreach (GameObject openItem in objectsArray)
			{

				// Unity destroys these at the end of the frame, so they are still found until
				// then.
				UnityEngine.Object.Destroy(openItem);
			}
		}

		public static Tshirt GetGKTShirt(bool isOpponent = false)
		{
			if (isOpponent)
			{
				return new Tshirt() {Type = 0, PrimaryColor = 31, SecondaryColor = 31};
			}
			return new Tshirt() {Type = 0, PrimaryColor = 30, SecondaryColor = 30};
		}

		public static TournamentPlayerStatus GetCurrentTournamentPlayerStatus()
		{
			// An active PvP tournament takes precedence; otherwise the world tournament's status
			// is returned.
			if (Game.State.PvPTournamentManager.IsInTournament)
			{
				return Game.State.PvPTournamentManager.CurrentPlayerStatus;
			}
			return Game.State.WorldTournamentManager.CurrentPlayerStatus;
		}

		public static bool GetTurnamentStageRewarded(int stage, bool isPvPTournament)
		{
			if (isPvPTournament)
			{
				return Game.State.PvPTournamentManager.GetStageRewarded(stage);
			}
			return Game.State.WorldTournamentManager.GetStageRewarded(stage);
		}

		public static string FormatEventTime(byte minute, TimeNumber timeNumber)
		{
			string stringTime;
			// Minutes past the end of the current period are shown as stoppage time: minute 47 in
			// the first half gives "45`+2`", while minute 30 gives "30`".
			var startMinute = FullTimeForTimeNumber(timeNumber);
			var extraMinute = minute - startMinute;
			if (extraMinute > 0)
			{
				stringTime = string.Format("{0}`+{1}`", startMinute, extraMinute);
			}
			else
			{
				stringTime = minute + "`";
			}
			return stringTime;
		}

		private const int TIME_LENGTH = 45;
		private const int EXTRA_TIME_LENGTH = 15;

		public static int FullTimeForTimeNumber(TimeNumber timeNumber)
		{
			switch (timeNumber)
			{
				case TimeNumber.FIRST_TIME:
					return TIME_LENGTH;
				case TimeNumber.SECOND_TIME:
					return TIME_LENGTH * 2;
				case TimeNumber.EXTRA_TIME:
				case TimeNumber.PENALTY_SHOOTOUT:
					// Extra time and the shootout after it share the full 120-minute mark.
					return TIME_LENGTH * 2 + EXTRA_TIME_LENGTH * 2;
				default:
					return 0;
			}
		}

		public static PlayerList GetBest11(RepeatedField<Kicker> Kickers, bool? pro = null)
		{
			return GetBest11(new PlayerList(Kickers), pro);
		}

		public static PlayerList GetBest11(PlayerList playerList = null, bool? pro = null)
		{
			if (playerList == null)
			{
				playerList = Game.State.Team.TeamList;
			}

			PlayerList best11;
			// An explicit pro argument overrides the current match's mode.
			if (pro ?? Game.State.Match.IsPROMode)
			{
				best11 = playerList.SortedList(PlayersPro11Compare);
			}
			else
			{
				best11 = playerList.SortedList(PlayersTop11Compare);
			}

			// Copied before outfield players are separated out, so this list holds the goalkeepers
			// in sorted order.
			PlayerList best11GK = new PlayerList(best11);
			best11.RemoveAll(a => a.Position == Positions.GK);
			best11GK.RemoveAll(a => a.Position != Positions.GK);
			// Only the top goalkeeper is kept, at index 0. The list needs at least one goalkeeper
			// and at least 11 players in total, or the index or RemoveRange call throws.
			best11.Insert(0, best11GK[0]);
			best11.RemoveRange(11, best11.Count - 11);

			return best11;
		}
		public static bool ContainInBest11(int id, PlayerList playerList = null, bool? pro = null)
		{
			// Rebuilds the full selection on every call.
			return (Utils.GetBest11(playerList, pro).Find(a => id == a.PlayerId) != null);
		}

		public static bool IsWTUnlock()
		{
			var mcLock = Game.Parameters.GlobalParams.MatchCenterWindowLock;
			// Unlocked once the building named in the global lock reaches the required level; the
			// PvP tournament check below works the same way.
			return Game.State.BuildingsManager.GetBuildingByID(mcLock.Id).Level >= mcLock.Level;
		}

		public static bool IsPvPLeagueUnlock()
		{
			return true;
		}

		public static bool IsPvPTournamentUnlock()
		{
			var ptLock = Game.Parameters.PvPTournamentParameters.Options.PvPTournamentsLock;
			return Game.State.BuildingsManager.GetBuildingByID(ptLock.Id).Level >= ptLock.Level;
		}

		public static bool IsChampionshipUnlock()
		{
			return true;
		}

		public static bool IsOpponentEvent(TeamType initiator, bool opponentIsGuest)
		{
			// False when a HOME-initiated event meets a guest opponent, or a GUEST-initiated one
			// meets a host opponent. Every other combination returns true.
			return !((initiator == TeamType.HOME) && opponentIsGuest)
					&& !((initiator == TeamType.GUEST) && !opponentIsGuest);
		}

		public static bool IsResourceTypeIsContract(ResourceType resourceType)
		{
			// A resource counts as a contract when some player rarity is tied to it.
			return Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(resourceType) != null;
		}

		public static void CountWonTournament(MapField<int, int> mapField, ref SelravexUIText completedPvPTier1,
			ref SelravexUIText completedPvPTier2, ref SelravexUIText completedPvPTier3)
		{
			int wins1 = 0;
			int wins2 = 0;
			int wins3 = 0;
			// Counts map entries by value 1, 2 or 3 into the three tiers; other values are
			// ignored.
			foreach (KeyValuePair<int, int> item in mapField)
			{
				switch (item.Value)
				{
					case 1:
						wins1++;
						break;
					case 2:
						wins2++;
						break;
					case 3:
						wins3++;
						break;
				}
			}

			completedPvPTier1.text = wins1.ToString();
			completedPvPTier2.text = wins2.ToString();
			completedPvPTier3.text = wins3.ToString();
		}

		public static SkipPopup ShowBuildingSkipPopup(string headerAlias, string uiAlias, string lButtonAlias, string rButtonAlias, string timerAlias)
		{
			// Opens the popup and fills its image and texts; wiring the buttons and the timer is
			// left to the caller.
			SkipPopup popup = Game.WindowsManager.OpenWindow<SkipPopup>(PrefabNames.SkipPopup);

			popup.HeaderImg = Game.AssetsManager.GetResource<Sprite>(ResourceNames.QuestImages, "build.png");
			popup.PopupHeader.Alias = headerAlias;
			popup.UiText.Alias = uiAlias;
			popup.LeftButtonText.Alias = lButtonAlias;
			popup.RightButtonText.Alias = rButtonAlias;
			popup.TimerLbl.Alias = timerAlias;

			return popup;
		}
	}
}
