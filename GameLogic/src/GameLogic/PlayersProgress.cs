/*
 * Holds the player-progression settings, which arrive as public fields (Progress, SellPrice,
 * Limits and several int lists), and answers lookups over them. The lookups cover stamina recovery
 * prices, perks per position, rarity records, training thresholds and second-position
 * combinations. Positions and perks are stored as strings in the config. They are parsed into
 * Positions and Perk enum values on first access and cached in dictionaries. Those caches are
 * built once and do not change if the source lists change later. The Find-based lookups return
 * null when nothing matches.
 */
using System.Collections.Generic;
using selrizo;
using Library11x11;
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Perk = Library11x11.Perk;


namespace GameLogic
{
	public class PlayersProgress
	{
		public ProgressParam Progress;
		public List<int> LevelsForManagerLvl;
		public List<int> BonusForRarity;
		public List<int> BonusForPerkLevel;
		public List<int> PerksForRarity;
		public SellPriceParem SellPrice;
		public ProgressLimits Limits;
		
		public const int OBMENORarityID = 4;

		/// <summary>
		/// Backing cache for _perksForPositions; it stays null until the first read.
		/// </summary>
		private Dictionary<Positions, List<Perk>> _perksForPos;
		
		/// <summary>
		/// Needs Progress to be set before the first read. Enum.Parse throws ArgumentException for
		/// an unknown perk or position name. Dictionary.Add throws if two PositionPerks entries
		/// name the same position.
		/// </summary>
		protected Dictionary<Positions, List<Perk>> _perksForPositions
		{
			get
			{
				if (_perksForPos == null)
				{
					_perksForPos = new Dictionary<Positions, List<Perk>>();
					
					foreach (PositionParam pos in Progress.PositionPerks)
					{
						var perks = new List<Perk>();
						
						foreach (string perkStr in pos.Perks)
						{
							perks.Add((Perk)Enum.Parse(typeof(Perk), perkStr));
						}
						
						_perksForPos.Add((Positions)Enum.Parse(typeof(Positions), pos.Position), 
							perks);
					}
				}
				return _perksForPos;
			}
			
		}

		/// <summary>
		/// Picks a price tier from the current stamina, treating 100 as full. For example, with
		/// thresholds [30, 70] and prices [50, 30, 10], a stamina of 45 is not below 30 but is
		/// below 70, so the price is 30. Full stamina costs 0. If the config lists are too short,
		/// int.MinValue is returned, so callers must check for it.
		/// </summary>
		public int GetRegenerationPrice(int curStamina)
		{
			if (Progress.StaminaThresholds.Count < 2 || Progress.InstantRecoveryBoosterPrice.Count < 3)
			{
				Debug.LogError("FootbollerStaminaRegeneration Borders.Count < 2 || Prices.Count < 3 ");
				return int.MinValue;
			}
			if (curStamina < Progress.StaminaThresholds[0])
			{
				return Progress.InstantRecoveryBoosterPrice[0];
			}
			if (curStamina < Progress.StaminaThresholds[1])
			{
				return Progress.InstantRecoveryBoosterPrice[1];
			}
			if (curStamina < 100)
			{
				return Progress.InstantRecoveryBoosterPrice[2];
			}
			return 0;
		}
		
		/// <summary>
		/// Returns a copy, so a caller can edit the list without changing the cache. A position
		/// missing from PositionPerks throws KeyNotFoundException.
		/// </summary>
		public List<Perk> PerksForPosition(Positions pos)
		{
			return new List<Perk>(_perksForPositions[pos]);
		}
		
		
		public RarePlayer GetPlayerRarityById(int id)
		{
			return Progress.RarePlayers.Find(r => r.Id == id);
		}
		
		public RarePlayer GetPlayerRarityByContractType(ResourceType contractType)
		{
			return Progress.RarePlayers.Find(r => r.ResourceType == contractType);
		}


		/// <summary>
		/// Matches on RarityGive and returns the first matching contract, or null.
		/// </summary>
		public Contracts GetPlayerRarityForTransferById(int rarityId)
		{
			return SellPrice.Contracts.Find(r => r.RarityGive == rarityId);
		}

		public Threshold GetTrainingThreshold(int level)
		{
			return Progress.Thresholds.Find(ts => ts.Level == level);
		}


		/// <summary>
		/// Treats step as 1-based and clamps it into the range 1 to the number of steps, then uses
		/// it as an index. With 3 steps, step 5 becomes 3 and reads index 2, and step 0 becomes 1
		/// and reads index 0. A position with no entry throws KeyNotFoundException, and an entry
		/// with no steps makes the index out of range.
		/// </summary>
		public List<Positions> GetPossibleCombinations(Positions position, int step)
		{
			if (step < 1)
			{
				step = 1;
			}
			else
			{
				if(step > Progress.PositionCombination.PossibleCombinations[position].Count)
				{
					step = Progress.PositionCombination.PossibleCombinations[position].Count;
				}
			}

			return Progress.PositionCombination.PossibleCombinations[position][step - 1];
		}

		[Serializable]
		public class TalentParam
		{
			public int Talent;
			public int Amount;
		}

		[Serializable]
		public class PlayersProgressInitial
		{
			public int TeamLevel;
			public List<TalentParam> Talents;
		}
		
		/// <summary>
		/// One row per training level; GetTrainingThreshold selects it by Level.
		/// </summary>
		[Serializable]
		public class Threshold
		{
			public int Level;
			public int Experience;
			public int Bonus;
			public int TrainingTime;
			public int ManagerLevel;
		}
		
		[Serializable]
		public class ParametersWeight
		{
			public string Position;
			public int OneOnOne;
			public int Reaction;
			public int GkTechnical;
			public int Positioning;
			public int Athleticism;
			/// <summary>
			/// These four weights are nullable, so unlike the first five they can be left unset.
			/// </summary>
			public int? Shooting;
			public int? Passing;
			public int? Dribbling;
			public int? Tackling;
		}
		
		
		[Serializable]
		public class SecondPositionsParam
		{
			public int Step;
			public List<string> Positions;
		}

		[Serializable]
		public class AllowedPosition
		{
			public string MainPosition;
			public List<SecondPositionsParam> SecondPositions;
		}
		
		[Serializable]
		public class PositionCombination
		{
			public int MinTalent;
			public int MinTalentToChoose;
			public double Probability;
			public int MinLevel;
			public List<AllowedPosition> AllowedPositions;

			/// <summary>
			/// Cache filled on the first read of PossibleCombinations.
			/// </summary>
			private Dictionary<Positions, List<List<Positions>>> _possibleCombinations;

			/// <summary>
			/// Builds, for each main position, one list of parsed positions per SecondPositions
			/// entry. The list order decides which entry a step number selects; the Step field is
			/// not read. Duplicate main positions make Dictionary.Add throw.
			/// </summary>
			public Dictionary<Positions, List<List<Positions>>> PossibleCombinations
			{
				get
				{
						if (_possibleCombinations == null)
					{
						_possibleCombinations = new Dictionary<Positions, List<List<Positions>>>();
						
						foreach (AllowedPosition pos in AllowedPositions)
						{
							var comb = new List<List<Positions>>();

							for (int i = 0; i < pos.SecondPositions.Count; i++)
							{
								// Adds the new inner list first; the loop below fills it through
								// the last index.
								comb.Add(new List<Positions>());
								foreach (string resStep in pos.SecondPositions[i].Positions)
								{
									comb[comb.Count - 1].Add((Positions)Enum.Parse(typeof(Positions), 
																													resStep));
								}
							}
							
							_possibleCombinations.Add((Positions)Enum.Parse(typeof(Positions), pos.MainPosition), 
								 comb);
						}
					}
					
					return _possibleCombinations;
				}
			}
		}
		
		[Serializable]
		public class Skills
		{
			public int MinTalentToCustomDistribute;
		}

		[Serializable]
		public class PositionParam
		{
			public string Position;
			public List<string> Perks;
		}
		
		[Serializable]
		public class SkillsNumber
		{
			public int Amount;
			public int Min;
			public int Weight;
		}
		
		[Serializable]
		public class RarePlayer
		{
			public string Name;
			public int Id;
			public string Resource;
			public string Alias;
			public int ExtraPoints;
			public List<SkillsNumber> SkillsNumber;

			private ResourceType? _resourceType;
			public ResourceType ResourceType
			{
				get
				{
					// Parsed once. An empty or null Resource maps to ResourceType.UndefinedResourceType
					// instead of throwing.
					if (!_resourceType.HasValue)
					{
						_resourceType = string.IsNullOrEmpty(Resource) 
										? ResourceType.UndefinedResourceType : (ResourceType) Enum.Parse(typeof(ResourceType), Resource);
					}

					return _resourceType.Value;
				}
			}
		}
		
		[Serializable]
		public class ProgressParam
		{			
			public float TrainDiscountForTalent;
			public List<TalentLevelPair> MaxLevelForTalent;
			public int SecondsForOneStaminaRecovery;
			public List<int> InstantRecoveryBoosterPrice;
			public List<int> StaminaThresholds;
			public List<Threshold> Thresholds;
			public List<ParametersWeight> ParametersWeights;
			public PositionCombination PositionCombination;
			public Skills Skills;
			public List<int> RefreshStaminaPrices;
			public List<PositionParam> PositionPerks;
			public List<RarePlayer> RarePlayers;
		}
		
		[Serializable]
		public class Interval
		{
			public int IntervalStartLevel;
			public List<float> IntervalBounds;
		}
		

		[Serializable]
		public class SellPriceCoefParam
		{
			public float SellPenaltyCoef;
			public List<int> StartLevel;
			public List<Interval> Intervals;
		}

		[Serializable]
		public class ProgressLimits
		{
			public int MaxLevel;
			public int MaxPlayers;
			public int MaxTalent;
			public int MaxPerks;
			public int MaxPerkLevel;
			public int MaxRarity;
			public int BestRarity;
			public int MaxPvpDivisions;
			public int MaxPvpDivisionPositions;
		}
		
		[Serializable]
		public class MeanParam
		{
			public int ManagerLevel;
			public int Level;
			public int Talent;
			public int Rarity;
			public float Perk;
		}
	}

	/// <summary>
	/// Declared outside PlayersProgress; ProgressParam.MaxLevelForTalent holds a list of these
	/// talent-to-level pairs.
	/// </summary>
	[Serializable]
	public class TalentLevelPair
	{
		public int Talent;
		public int MaxLevel;
	}
}
