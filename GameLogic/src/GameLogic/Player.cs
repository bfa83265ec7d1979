/*
 * Represents one squad member backed by a Kicker protocol message. Almost every property reads or
 * writes that message, and UpdateFromKicker installs a new message and copies its skills into the
 * Footballer base through SetSkill, which writes each value to both sides. Training, master-class
 * and injury states come from end dates turned into remaining time by
 * Utils.GetTimeToServerEndTime, with -1 meaning no such process; a non-null Kicker.MasterClass
 * marks a pending master class. Level bonuses, caps and costs are looked up in Game.Parameters
 * tables indexed by rarity, perk level, talent or manager level. SetInjury, UpdateInjury and
 * ValidateInjury change the injury and keep a flag saying whether it has been validated.
 */
using Google.Protobuf.Collections;
using Library11x11;
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;

using Perk = Library11x11.Perk;
using Skill = Library11x11.Skill;

namespace GameLogic
{
	public class Player : Footballer
	{
		/// <summary>
		/// A positive RedCards value makes CanBeOnField refuse the player.
		/// </summary>
		public int RedCards;
		public int YellowCards;
		/// <summary>
		/// Starts true; SetInjury clears it when validation is required, and ValidateInjury, or
		/// UpdateInjury with no injury, sets it again.
		/// </summary>
		private bool _isInjuryValidated = true;

		public Player(Kicker kicker) : base()
		{
			// Kicker is set there before anything reads it, since nearly every property
			// dereferences it.
			UpdateFromKicker(kicker);
		}
		/// <summary>
		/// Данные об игроке.
		/// </summary>
		public Kicker Kicker { get; private set; }

		public override int Number
		{
			get
			{
				return Kicker.Number;
			}
			set
			{
				Kicker.Number = value;
			}
		}

		public override Positions Position
		{
			get
			{
				// The protocol enum is cast straight to Positions, so the two enums must share
				// numeric values.
				return (Positions)Kicker.Position;
			}
		}

		/// <summary>
		/// Positions.NONE means no combination; any other value adds one level through
		/// AdditionalLevelForCombination.
		/// </summary>
		public override Positions CombinationPosition
		{
			get
			{
				return (Positions)Kicker.Combination;
			}
			set
			{
				Kicker.Combination = (selrizo.Position)value;
			}
		}

		public string FirstNameRus
		{
			get
			{
				return Kicker.FirstNameRu;
			}
		}

		public string LastNameRus
		{
			get
			{
				return Kicker.LastNameRu;
			}
		}

		public string FirstNameEng
		{
			get
			{
				return Kicker.FirstNameEn;
			}
		}

		public string LastNameEng
		{
			get
			{
				return Kicker.LastNameEn;
			}
		}

		/// <summary>
		/// Уровень.
		/// </summary>
		public int Level
		{
			get
			{
				return Kicker.Level;
			}
		}

		/// <summary>
		/// Редкость. От 0 до 4.
		/// </summary>
		public int RarityId
		{
			get
			{
				return Kicker.Rarity;
			}
		}

		/// <summary>
		/// Id страны.
		/// </summary>
		public int CountryID
		{
			get
			{
				return Kicker.CountryId;
			}
		}

		public int PlayerId
		{
			get
			{
				return Kicker.Id;
			}
		}

		/// <summary>
		/// Опыт для повышения.
		/// </summary>
		public int SkillPoints
		{
			get
			{
				return Kicker.SkillPoints;
			}
		}

		public int Talent
		{
			get
			{
				return Kicker.Talent;
			}
		}

		public int PerksCount
		{
			get
			{
				return Kicker.Perks.Count;
			}
		}

		/// <summary>
		/// Тип травмы игрока.
		/// </summary>
		public InjuryType Injury
		{
			get
			{
				return Kicker.Injury;
			}
			set
			{
				Kicker.Injury = value;
			}
		}

		public MasterClassType MasterClassType
		{
			get
			{
				// Without a pending master class this returns UndefinedMasterClassType rather than
				// a real type.
				return IsMasterClassRewardPending ? Kicker.MasterClass.MasterClassType : MasterClassType.UndefinedMasterClassType;
			}
		}

		public bool IsInjured
		{
			get
			{
				return Injury != InjuryType.None;
			}
		}

		public bool IsUpgradeProcess
		{
			get
			{
				return IsOnTraining || IsOnMasterClass;
			}
		}

		public bool IsOnTraining
		{
			get
			{
				// SkillPoints of 0 means no finished training is waiting; together with positive
				// time left, the training is still running.
				return Kicker.SkillPoints == 0 && TrainingTime > 0f;
			}
		}

		public bool IsOnMasterClass
		{
			get
			{
				return IsMasterClassRewardPending && MasterClassTime > 0f;
			}
		}

		public bool IsTrainingComplete
		{
			get
			{
				// True as soon as SkillPoints is positive, the same condition that makes
				// TrainingTime return -1.
				return Kicker.SkillPoints > 0;
			}
		}

		public bool IsMasterClassComplete
		{
			get
			{
				// Requires negative time, so at exactly 0 the master class is neither running nor
				// complete.
				return IsMasterClassRewardPending && MasterClassTime < 0f;
			}
		}

		public bool IsMasterClassRewardPending
		{
			get
			{
				return Kicker.MasterClass != null;
			}
		}

		/// <summary>
		/// Сколько осталось до окончания тренировки.
		/// </summary>
		public float TrainingTime
		{
			get
			{
				// With SkillPoints above 0 the end date is ignored and -1 is returned.
				return Kicker.SkillPoints == 0 ? Utils.GetTimeToServerEndTime(Kicker.TrainingEndDate) : -1;
			}
		}

		public float MasterClassTime
		{
			get
			{
				return IsMasterClassRewardPending ? Utils.GetTimeToServerEndTime(Kicker.MasterClass.MasterClassEndDate) : -1;
			}
		}

		public float InjuryTime
		{
			get
			{
				// SetInjury resets InjuryUpdateTime to 0, so the time left is computed from that
				// value until UpdateInjury supplies a real one.
				return Injury != InjuryType.None ? Utils.GetTimeToServerEndTime(Kicker.InjuryUpdateTime) : -1;
			}
		}

		public int MaxLevelCurrent
		{
			get
			{
				List<TalentLevelPair> maxLevelForTalent = Game.Parameters.PlayersProgress.Progress.MaxLevelForTalent;
				// Takes the cap for the player's talent and adds the bonus for the manager level,
				// indexed from 0: at manager level 3 the entry at index 2 is added, e.g. cap 20
				// plus bonus 5 gives 25.
				return maxLevelForTalent
					.Find(delegate (TalentLevelPair pair)
					{
						return pair.Talent == Talent;
					})
					.MaxLevel + Game.Parameters.PlayersProgress.LevelsForManagerLvl[Game.ClubInfo.ManagerLevel - 1];
			}
		}

		public bool IsMaxLevelCurrent
		{
			get
			{
				return Level >= MaxLevelCurrent;
			}
		}

		public int MaxTalent
		{
			get
			{
				return Game.Parameters.MasterClassParameters.GetMaxTalent();
			}
		}

		public bool IsMaxTalent
		{
			get
			{
				return Talent >= MaxTalent;
			}
		}

		public int LevelWithBonuses
		{
			get
			{
				// Base level plus rarity and perk bonuses; ProLevel below leaves out the base
				// level but adds talent and combination bonuses.
				return Level + AdditionalLevelForRarity + AdditionalLevelForPerk;
			}
		}

		public int ProLevel
		{
			get
			{
				return AdditionalLevelForRarity + AdditionalLevelForPerk + AdditionalLevelForTalent + AdditionalLevelForCombination;
			}
		}

		public string FullName { get { return string.Format("{0} {1}", FirstName, LastName); } }

		public MatchType DisqualificationFlag
		{
			get
			{
				return (MatchType)Kicker.Disqual;
			}

			set
			{
				Kicker.Disqual = (int)value;
			}
		}

		public bool IsInjuryValidated { get { return _isInjuryValidated; } }

		public override TeamType TeamType
		{
			set
			{
				base.TeamType = value;
				// Home players keep PlayerId and every other team type gets its negation, e.g. 42
				// becomes -42.
				FootballerId = (value == TeamType.HOME) ? PlayerId : -PlayerId;
			}
		}

		public string FirstName
		{
			// Russian names when the interface language is Russian, English names for every other
			// language.
			get { return Localization.Language == SystemLanguage.Russian ? FirstNameRus : FirstNameEng; }
		}

		public string LastName
		{
			get { return Localization.Language == SystemLanguage.Russian ? LastNameRus : LastNameEng; }
		}

		public int AdditionalLevelForRarity
		{
			// RarityId indexes the bonus table directly.
			get { return Game.Parameters.PlayersProgress.BonusForRarity[RarityId]; }
		}

		public int AdditionalLevelForPerk
		{
			get
			{
				int additionalLevel = 0;
				foreach (var perks in _perks)
				{
					// Perk levels start at 1, so each level minus one indexes the bonus table:
					// perks at levels 1 and 3 add entries 0 and 2.
					additionalLevel += Game.Parameters.PlayersProgress.BonusForPerkLevel[perks.Second - 1];
				}

				return additionalLevel;
			}
		}

		public int AdditionalLevelForTalent
		{
			// Rounds up: talent 1 to 5 gives 1, talent 6 gives 2, talent 0 gives 0.
			get { return Mathf.CeilToInt(Talent / 5f); }
		}

		public int AdditionalLevelForCombination
		{
			get { return (CombinationPosition != Positions.NONE) ? 1 : 0; }
		}

		public int MaxPerksCount
		{
			get
			{
				var maxPerksCounterData = Game.Parameters.PlayersProgress.PerksForRarity;
				// A rarity past the end of the table uses its last entry, e.g. rarity 4 with three
				// entries reads entry 2.
				if (RarityId >= maxPerksCounterData.Count)
					return maxPerksCounterData[maxPerksCounterData.Count - 1];
				else
					return maxPerksCounterData[RarityId];
			}
		}

		public int PerkMinLevel
		{
			get
			{
				// Returns int.MaxValue when the player has no perks.
				var minLevel = int.MaxValue;
				foreach (var perks in _perks)
				{
					if (minLevel > perks.Second)
					{
						minLevel = perks.Second;
					}
				}

				return minLevel;
			}
		}

		/// <summary>
		/// Sum of the levels of all perks; 0 with no perks.
		/// </summary>
		public int SummaryPerksLevel
		{
			get
			{
				var level = 0;
				foreach (var perks in _perks)
				{
					level += perks.Second;
				}

				return level;
			}
		}

		/// <summary>
		/// Filled by SetMasterClassResult when the result carries perks, and cleared by
		/// EndMasterClassTraining after perk training.
		/// </summary>
		public List<Pair<Perk, int>> MasterClassPerks { get; set; }

		public int FinishMasterClassTrainCost
		{
			get
			{
				// MasterClassType selects the skip multiplier; without a pending master class it
				// is UndefinedMasterClassType.
				return Game.State.GetPlayerBoostCost(MasterClassTime, Game.Parameters.MasterClassParameters.TrainingParams[MasterClassType].SkipMultiplier);
			}
		}


		/// <summary>
		/// Обновить информацию об игроке из протокола.
		/// </summary>
		/// <param name="kicker">Данные по игроку, пришедшие с сервера.</param>
		public void UpdateFromKicker(Kicker kicker)
		{
            // Kicker must be assigned first, because Position reads it and SetSkill writes back
            // into Kicker.Skill.
            Kicker = kicker;
            // Goalkeepers load the four goalkeeping skills, everyone else the four field skills;
            // athleticism is loaded for both.
            if (Position == Positions.GK)
			{
				SetSkill(Skill.ONE_ON_ONE, kicker.Skill.OneOnOne);
				SetSkill(Skill.REACTION, kicker.Skill.Reaction);
				SetSkill(Skill.GK_TECHNICAL, kicker.Skill.GkTechnical); 
				SetSkill(Skill.POSITIONING, kicker.Skill.Positioning);
			}
			else
			{
				SetSkill(Skill.TACKLING, kicker.Skill.Tackling);
				SetSkill(Skill.PASSING, kicker.Skill.Passing);
				SetSkill(Skill.SHOOTING, kicker.Skill.Shooting);
				SetSkill(Skill.TECHNICAL, kicker.Skill.Dribbling);
			}
			SetSkill(Skill.ATHLETICISM, kicker.Skill.Athleticism); 

			// Perks are rebuilt from the new message, replacing the previous list.
			Perks = Kicker.Perks.PerksForGenerator();
		}

		public void SetInjury(InjuryType injuryType, bool validationRequired = true)
		{
			// Zeroing InjuryUpdateTime leaves the remaining injury time undefined until
			// UpdateInjury supplies the real value.
			Injury = injuryType;
			Kicker.InjuryUpdateTime = 0;
			_isInjuryValidated = !validationRequired;
		}

		public void ValidateInjury(InjuryKicker kicker)
		{
			// Marks the injury validated even when the updated injury is still active.
			UpdateInjury(kicker);

			_isInjuryValidated = true;
		}

		public void UpdateInjury(InjuryKicker kicker)
		{
			Injury = kicker.Injury;
			Kicker.InjuryUpdateTime = kicker.InjuryUpdateTime;
			// Only a cleared injury sets the flag; an active one leaves it unchanged.
			if (kicker.Injury == InjuryType.None)
			{
				_isInjuryValidated = true;
			}
		}

		public void SetSkill(Skill s, int l)
		{
			// Every skill goes to the base; the switch mirrors the nine known skills into
			// Kicker.Skill, and any other skill reaches only the base.
			base.setSkill(s, l);
			switch (s)
			{
				case Skill.SHOOTING:
					Kicker.Skill.Shooting = l; break;

				case Skill.PASSING:
					Kicker.Skill.Passing = l; break;

				case Skill.TECHNICAL:
					Kicker.Skill.Dribbling = l; break;

				case Skill.TACKLING:
					Kicker.Skill.Tackling = l; break;

				case Skill.ATHLETICISM:
					Kicker.Skill.Athleticism = l; break;

				case Skill.ONE_ON_ONE:
					Kicker.Skill.OneOnOne = l; break;

				case Skill.REACTION:
					Kicker.Skill.Reaction = l; break;

				case Skill.GK_TECHNICAL:
					Kicker.Skill.GkTechnical = l; break;

				case Skill.POSITIONING:
					Kicker.Skill.Positioning = l; break;
			}
		}

		public int GetExtraSkill(Skill skill)
		{
			return Kicker.ExtraSkill.SkillFromProto(skill);
		}

		/// <summary>
		/// Получить стоимость тренировки игрока.
		/// </summary>
		/// <returns>Стоимость тренировки игрока.</returns>
		public int GetTrainCost()
		{
			// Cost is the threshold's experience times the talent discount raised to Talent - 1,
			// rounded down by Utils.RoundDownToFirstDigits with 3: experience 1000, discount 0.9
			// and talent 3 give 810. A level without a threshold costs 0.
			var threshold = Game.Parameters.PlayersProgress.GetTrainingThreshold(Level);
			if (threshold != null)
			{
				var realCost = (float)threshold.Experience * Mathf.Pow(Game.Parameters.PlayersProgress.Progress.TrainDiscountForTalent, Talent - 1);
				var finalCost = Utils.RoundDownToFirstDigits(realCost, 3);

				return finalCost;
			}

			return 0;
		}

		/// <summary>
		/// Начать тренировку.
		/// </summary>
		/// <param name="data">Данные с сервера.</param>
		public void StartTraining(TrainKickerResult data)
		{
			// A reply for another player id is only logged and leaves this player unchanged.
			if (Kicker.Id == data.Id)
			{
				Kicker.TrainingEndDate = data.EndTime;
			}
			else
			{
				Debug.Log("StartTraining Kicker.Id != data.Id");
			}
		}

		public void StartMasterClassTraining(MasterClassType mcType, long endDate)
		{
			// Creating MasterClass is what makes IsMasterClassRewardPending true.
			Kicker.MasterClass = new MasterClass();
			Kicker.MasterClass.MasterClassType = mcType;
			Kicker.MasterClass.MasterClassEndDate = endDate;
		}

		public void FinishMasterClassTraining()
		{
			// The end date becomes Utils.GetSelravexTime(), so MasterClassTime is measured against
			// that moment instead of the original end date.
			Kicker.MasterClass.MasterClassEndDate = Utils.GetSelravexTime();
		}

		public void SetMasterClassResult(MasterClassResult result)
		{
			// A result without perks leaves any earlier MasterClassPerks in place.
			if (result.Perks.Count > 0)
			{
				MasterClassPerks = result.Perks.PerksForGenerator();
			}
		}

		public void EndMasterClassTraining(Kicker parm)
		{
			Debug.Log("EndMasterClassTraining(selrizo.Kicker parm) with Player " + LastName);
			// Pending master class perks are cleared before the Kicker is replaced, since
			// MasterClassType depends on the current Kicker. None are held when no result with
			// perks came in.
			if (MasterClassType == MasterClassType.PerkTraining && MasterClassPerks != null)
			{
				MasterClassPerks.Clear();
			}
			UpdateFromKicker(parm);
		}

		/// <summary>
		/// Стоимость окончания тренировки.
		/// </summary>
		public int FinishProcessCost
		{
			get
			{
				// Checked in order injury, training, master class: an injured player who is also
				// training pays the medkit cost. Training uses multiplier 1, and a master class
				// uses its type's skip multiplier.
				if (Injury != InjuryType.None)
					return FinishHealingMedkitsCost;

				if (IsOnTraining)
					return Game.State.GetPlayerBoostCost(TrainingTime, 1f);

				if (IsOnMasterClass)
					return FinishMasterClassTrainCost;

				return 0;
			}
		}
		public int FinishHealingMedkitsCost
		{
			get
			{
				// At least 1 medkit; e.g. coefficient 2 with 60 minutes left gives floor(1 + 2 *
				// 60^0.6), about 24. An injury whose time is past or not yet given costs 1.
				return Mathf.FloorToInt(1f + Game.Parameters.MedKitParams.GetCoef(LevelWithBonuses) * Mathf.Pow(Mathf.Max(0f, InjuryTime) / 60f, 0.6f));
			}
		}

		public void ResetSkillPoints()
		{
			// With SkillPoints at 0, IsTrainingComplete turns false and TrainingTime is computed
			// from TrainingEndDate again.
			Kicker.SkillPoints = 0;
		}

		public bool CanBeOnField(out CanBeOnFieldProblem problem, Formation currentF = null)
		{
			problem = CanBeOnFieldProblem.None;
			// Checks stop at the first failure and report it through problem; the substitution
			// check runs only when a formation is passed.
			if (currentF != null && currentF.Substitutions.Find(a => a.WhoId == PlayerId) != null)
			{
				problem = CanBeOnFieldProblem.Substitution;
				return false;
			}
			// A heavy injury always blocks; a light one blocks only while its time has not run out.
			if (Injury == InjuryType.Heavy || (Injury == InjuryType.Light && InjuryTime > 0))
			{
				problem = CanBeOnFieldProblem.Injury;
				return false;
			}
			if (RedCards > 0)
			{
				problem = CanBeOnFieldProblem.RedCard;
				return false;
			}
			// Disqualification is judged against the match currently held in Game.State.
			if (IsDisqualified(Game.State.Match.Type))
			{
				problem = CanBeOnFieldProblem.Discqualification;
				return false;
			}
			return true;
		}

		public bool IsDisqualified(MatchType matchType)
		{
			if (matchType == MatchType.None)
				return false;

			// HasFlag is true only when every bit of matchType is set in the stored flag;
			// MatchType.None never disqualifies.
			return DisqualificationFlag.HasFlag(matchType);
		}

		public Pair<Perk, int> GetPerk(Perk perk)
		{
			// Returns the first pair for the perk, or null when the player lacks it.
			return _perks.Find(a => a.First == perk);
		}
	}
}
