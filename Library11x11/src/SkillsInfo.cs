/*
 * Turns a team's raw skill levels into blended, penalised values. The constructor copies the
 * levels and spreads a level penalty over them when the team order asks for a top eleven. Each
 * remaining skill is then blended with the others. getCurrentSkill returns a blended value plus
 * any timed modifier from the SkillsMods built from the raw list.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
	public partial class Generator
	{
		private class SkillsInfo
		{
			#region Fields

			private const double SKILL_WEIGHT = 0.8;
			private const double TACKLING_WEIGHT = 0.6;

			private List<Pair<Skill, double>> _skills;
			private SkillsMods _mods;
			private double _summarySkill;
			private double _averageSkill;

			#endregion

			#region Properties

			public SkillsMods Mods
			{
				get { return _mods; }
			}

			public double SummarySkill
			{
				get { return _summarySkill; }
			}

			public double AverageSkill
			{
				get { return _averageSkill; }
			}

			#endregion

			#region Constructor

			public SkillsInfo(List<Pair<Skill, int>> skills, Order teamOrder)
			{
				_mods = new SkillsMods(skills);

				//_summarySkill содержит общую сумму пересчетных скиллов [Mod(Skill, Perk)]
				_summarySkill = 0;
				_skills = new List<Pair<Skill, double> >();

				List<Pair<Skill, int>> requiredSkills = getRequiredSkills(skills, teamOrder);

				foreach (Pair<Skill, int> skill in requiredSkills)
				{
					// Every entry of the penalised list is blended, so a skill listed twice is
					// stored twice.
					double modSkill = getSkillValue(skill.First, requiredSkills);
					_summarySkill += modSkill;
					_skills.Add(new Pair<Skill, double>(skill.First, modSkill));
				}

				//_averageSkill содержит среднее арифметическое для этой команды
				_averageSkill = _summarySkill / skills.Count;
			}

			#endregion

			#region getRequiredSkills

			private List<Pair<Skill, int>> getRequiredSkills(List<Pair<Skill, int>> skills, Order teamOrder)
			{
				List<Pair<Skill, int>> requiredSkills = new List<Pair<Skill, int>>();
				// New pairs are created so the penalty never changes the caller's levels.
				skills.ForEach(s => requiredSkills.Add(new Pair<Skill, int>(s.First, s.Second)));

				if (teamOrder.RequiredTopEleven > 0)
				{
					int toDown = teamOrder.FirstTeamLevel - teamOrder.RequiredTopEleven;

					// Shares the level shortfall times three across the first team. For example, a
					// shortfall of 6 with 11 players gives a payback of about 1.64.
					double payback = toDown * 3.0 / teamOrder.FirstTeam.Count;

					//2 - если уровень игрока стал ниже 1 -  вычитываем из зачета оставшуюся рухлядь;
					while (GMath.Greater(payback, 0))
					{
						List<Pair<Skill, int>> toDownSkills = requiredSkills.FindAll(s => s.Second > 1);
						
						if (toDownSkills.Count == 0)
						{
							break;
						}

						// With payback 1.64 and 5 reducible skills, no skill loses a whole level
						// and one skill loses a single remainder level. The fraction left over is
						// dropped, so the loop ends.
						int lossPerSkill = (int)(payback / toDownSkills.Count);
						int remainderLoss = (int)(payback % toDownSkills.Count);

						payback = 0;

						foreach (Pair<Skill, int> skill in toDownSkills)
						{
							int downLevel = skill.Second - lossPerSkill;

							if (downLevel > 1)
							{
								if (remainderLoss > 0)
								{
									downLevel--;
									remainderLoss--;
								}
								skill.Second = downLevel;
							}
							else
							{
								// A skill that would reach 1 or below is held at 1. The unused
								// part of its loss goes back into payback for the next round.
								payback -= downLevel - 1;
								skill.Second = 1;
							}
						}

						// Remainder levels that were not spent carry into the next round, which
						// covers only the skills still above 1.
						payback += remainderLoss;
					}
				}

				return requiredSkills;

			}

			#endregion

			#region getSkillValue
			/// <summary>
			/// The skill's own level counts at 0.8 and the other skills share 0.2 equally (0.6 and
			/// 0.4 for tackling). For example, levels A = 10, B = 5 and C = 5 give A a value of 8 +
			/// 0.1 * 5 + 0.1 * 5 = 9.
			/// </summary>
			private double getSkillValue(Skill skill, List<Pair<Skill, int>> skills)
			{
				double modSkill = 0;
				for (int i = 0; i < skills.Count; i++)
				{
					if (skills[i].First == skill)
					{
						if (skill == Skill.TACKLING)
						{
							modSkill += TACKLING_WEIGHT * skills[i].Second;
						}
						else
						{
							//добавляется относящийся к этому методу скилл с коэффициентом 0.8
							modSkill += SKILL_WEIGHT * skills[i].Second;
						}
					}
					else
					{
						if (skill == Skill.TACKLING)
						{
							modSkill += (1 - TACKLING_WEIGHT) / (skills.Count - 1) * skills[i].Second;
						}
						else
						{
							//добавляется остальные скиллы с коэффициентом 0.2
							modSkill += (1 - SKILL_WEIGHT) / (skills.Count - 1) * skills[i].Second;
						}
					}

				}
				return modSkill;
			}
			#endregion

			#region getCurrentSkill

			internal double getCurrentSkill(Skill skill)
			{
				// The timed modifier is added only when the skill is found; the average fallback
				// gets none.
				Pair<Skill, double> currentSkill = _skills.Find(s => s.First == skill);

				//если скилл найден, возвращаем его иначе возвращаем средне арифметическое
				if (currentSkill != null)
					return currentSkill.Second + _mods.getMod(skill);
				else
					return _averageSkill;
			}

			#endregion
		}
	}
}
