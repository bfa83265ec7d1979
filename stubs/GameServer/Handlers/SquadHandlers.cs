// Game server stand-in: the squad's commands, by the client's tables (SquadTables).
// "update_formation" keeps the line-ups that the team builder saves (the pre-match one and the builder's
// own), each of the club's own players only.
// "training" takes the level's experience and a training slot (a training, for the quests); when the
// level's training time is up, or at once for boosters ("boost_training"), the player rises a level with
// the level's skill points and "kicker_lvl_change" is pushed; "update_kicker" takes the skills he spent
// them on.
// "mc_start" takes a master class's pro points and a master class slot; when its time is up, or at once
// for boosters ("mc_boost"), the slot is free and "mc_time_end" is pushed. "mc_result" offers the perks
// (of his position, new ones while his rarity allows more, and his own to raise) that a perk master class
// lets him choose from; "mc_complete" gives the chosen perk, the chosen combination position, the next
// talent or the next rarity (a rarity master class is paid in contracts instead of pro points).
// "heal_kicker_injury" heals for medkits, the missing ones paid in boosters; an injury not healed ends when
// its time is up, and "update_injury" is pushed. "sell_kicker" gives the rarity's contracts and the
// talent's pro points; "purchase_nickname" renames the club (free the first time); "change_kicker_number"
// gives a player a shirt number, swapped with whoever wore it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class SquadHandlers
    {
        const string KickerLvlChangeCmd = "kicker_lvl_change";
        const string McTimeEndCmd = "mc_time_end";
        const string UpdateInjuryCmd = "update_injury";

        /// <summary>The perks offered to each profile's players at the end of a perk master class.</summary>
        static readonly Dictionary<(long, int), MasterClassResult> _offers = new Dictionary<(long, int), MasterClassResult>();

        static readonly Random _random = new Random();

        [Command("update_formation")]
        static IMessage UpdateFormation(UpdateFormationRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            foreach (var formation in new[] { request.Formation, request.TeamBuilderFormation }.Where(f => f != null))
            {
                var roles = formation.Roles ?? new TeamRoles();
                var ids = formation.PlayersOnField.Keys.Concat(formation.PlayersInReserve).Concat(roles.CornerLeft).Concat(roles.CornerRight)
                    .Concat(roles.FreeKickLeft).Concat(roles.FreeKickRight).Concat(roles.PenaltyShooters);
                if (ids.Any(id => detailed.Kickers.All(k => k.Id != id)))
                {
                    throw new CommandError(Server.BadRequest, "Not a player of the club");
                }
            }
            if (request.Formation != null)
            {
                detailed.ClubInfo.Formation = request.Formation;
            }
            if (request.TeamBuilderFormation != null)
            {
                detailed.ClubInfo.TeamBuilderFormation = request.TeamBuilderFormation;
            }
            return null;
        }

        [Command("training")]
        static TrainKickerResult Training(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.Value);
            Free(kicker);
            if (kicker.SkillPoints > 0)
            {
                throw Error(TrainingError.FreeSkillPoints);
            }
            if (detailed.FreeTrainingSlots <= 0)
            {
                throw Error(TrainingError.NotEnoughCoaches);
            }
            var threshold = SquadTables.Players.Progress.Thresholds.FirstOrDefault(t => t.Level == kicker.Level);
            if (threshold == null || kicker.Level >= SquadTables.MaxLevel(kicker, detailed.ClubInfo.ManagerLevel))
            {
                throw Error(TrainingError.KickerMaxLevelReached);
            }

            var xp = Club.Pay(detailed.ClubInfo, ResourceType.Xp, SquadTables.TrainingPrice(threshold, kicker), CommonError.LowXp);
            detailed.FreeTrainingSlots--;
            long end = Club.Now + threshold.TrainingTime * 1000L;
            kicker.TrainingEndDate = end;
            QuestHandlers.Advance(profile, "TEAM", 1);
            profile.At(end, () =>
            {
                if (kicker.TrainingEndDate == end)
                {
                    FinishTraining(profile, kicker, null);
                }
            });
            return new TrainKickerResult { Id = kicker.Id, EndTime = end, ResourceUpdate = xp };
        }

        [Command("boost_training")]
        static IMessage BoostTraining(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.Value);
            if (!OnTraining(kicker))
            {
                throw Error(TrainingError.KickerTrainingNotInProgress);
            }
            FinishTraining(profile, kicker, Club.Pay(detailed.ClubInfo, ResourceType.Boosters, Club.BoostCost(kicker.TrainingEndDate), CommonError.NotEnoughBoosters));
            return null;
        }

        /// <summary>The player rises a level with its skill points, and his coach is free again.</summary>
        static void FinishTraining(Profile profile, Kicker kicker, ResourceUpdate boosters)
        {
            var detailed = profile.Data.DetailedProfile;
            kicker.SkillPoints += SquadTables.Players.Progress.Thresholds.First(t => t.Level == kicker.Level).Bonus;
            kicker.Level++;
            kicker.TrainingEndDate = 0;
            detailed.FreeTrainingSlots++;
            profile.Push(KickerLvlChangeCmd, new TrainingCompleteResult { Kicker = kicker.Clone(), FreeTrainingSlots = detailed.FreeTrainingSlots, ResourceUpdate = boosters });
        }

        [Command("update_kicker")]
        static Int32Value UpdateKicker(UpdateKickerSkill request, Profile profile)
        {
            var kicker = Kicker(profile.Data.DetailedProfile, request.KickerId);
            var before = Values(kicker.Skill);
            var after = Values(request.Skill ?? new Skill());
            int spent = after.Zip(before, (a, b) => a - b).Sum();
            if (after.Zip(before, (a, b) => a - b).Any(d => d < 0) || spent != kicker.SkillPoints)
            {
                throw Error(TrainingError.NotEnoughSkillPoints);
            }
            kicker.Skill = request.Skill;
            kicker.SkillPoints = 0;
            return new Int32Value { Value = kicker.Id };
        }

        [Command("mc_start")]
        static MasterClassStartResponse McStart(MasterClassStartRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.KickerId);
            Free(kicker);
            if (kicker.MasterClass != null)
            {
                throw Error(TrainingError.NotYetFinishedMasterClass);
            }
            if (detailed.FreeMasterClassSlots <= 0)
            {
                throw Error(TrainingError.NotEnoughCoaches);
            }
            Available(detailed, kicker, request.Type);

            var price = Club.Pay(detailed.ClubInfo, SquadTables.MasterClassResource(request.Type, kicker), SquadTables.MasterClassPrice(request.Type, kicker), CommonError.UndefinedCommonError);
            detailed.FreeMasterClassSlots--;
            long end = Club.Now + SquadTables.MasterClassTime(request.Type, kicker) * 1000L;
            kicker.MasterClass = new MasterClass { MasterClassType = request.Type, MasterClassEndDate = end };
            var masterClass = kicker.MasterClass;
            profile.At(end, () =>
            {
                if (kicker.MasterClass == masterClass && masterClass.MasterClassEndDate == end)
                {
                    EndMasterClassTime(profile, kicker, null);
                }
            });
            return new MasterClassStartResponse { KickerId = kicker.Id, Type = request.Type, EndTime = end, ResourceUpdate = price, FreeMasterClassSlots = detailed.FreeMasterClassSlots };
        }

        [Command("mc_boost")]
        static IMessage McBoost(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.Value);
            if (kicker.MasterClass == null || kicker.MasterClass.MasterClassEndDate <= Club.Now)
            {
                throw Error(TrainingError.KickerTrainingNotInProgress);
            }
            float skip = SquadTables.MasterClass.Of(kicker.MasterClass.MasterClassType).SkipMultiplier;
            long seconds = SquadTables.SecondsLeft(kicker.MasterClass.MasterClassEndDate);
            int price = seconds <= Tables.FreeCooldownSeconds ? 0 : (int)Math.Floor(skip * (1 + seconds / 600f));
            EndMasterClassTime(profile, kicker, Club.Pay(detailed.ClubInfo, ResourceType.Boosters, price, CommonError.NotEnoughBoosters));
            return null;
        }

        /// <summary>The master class's time is up: its reward waits for the player, and its coach is free again.</summary>
        static void EndMasterClassTime(Profile profile, Kicker kicker, ResourceUpdate boosters)
        {
            var detailed = profile.Data.DetailedProfile;
            kicker.MasterClass.MasterClassEndDate = Club.Now;
            detailed.FreeMasterClassSlots++;
            profile.Push(McTimeEndCmd, new MasterClassTimeEndResult { KickerId = kicker.Id, FreeMasterClassSlots = detailed.FreeMasterClassSlots, ResourceUpdate = boosters });
        }

        [Command("mc_result")]
        static MasterClassResult McResult(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Finished(detailed, request.Value);
            MasterClassResult offer;
            if (_offers.TryGetValue((profile.Id, kicker.Id), out offer))
            {
                return offer;
            }
            offer = new MasterClassResult { KickerId = kicker.Id };
            if (kicker.MasterClass.MasterClassType != MasterClassType.PerkTraining)
            {
                return offer;
            }

            var limits = SquadTables.Players.Limits;
            var perks = kicker.Perks.Where(p => p.Level < limits.MaxPerkLevel).Select(p => new Perk { Type = p.Type, Level = p.Level + 1 }).ToList();
            if (kicker.Perks.Count < Math.Min(limits.MaxPerks, SquadTables.Players.PerksForRarity[kicker.Rarity]))
            {
                string position = OriginalName(kicker.Position);
                perks.AddRange(SquadTables.Players.Progress.PositionPerks.First(p => p.Position == position).Perks
                    .Select(Named<PerkType>).Where(type => kicker.Perks.All(p => p.Type != type)).Select(type => new Perk { Type = type, Level = 1 }));
            }
            offer.Perks.AddRange(perks.OrderBy(p => _random.Next()).Take(3));
            _offers[(profile.Id, kicker.Id)] = offer;
            return offer;
        }

        [Command("mc_complete")]
        static Kicker McComplete(MasterClassComplete request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Finished(detailed, request.KickerId);
            switch (kicker.MasterClass.MasterClassType)
            {
                case MasterClassType.PerkTraining:
                    MasterClassResult offer;
                    if (request.Perk == null || !_offers.TryGetValue((profile.Id, kicker.Id), out offer) || !offer.Perks.Contains(request.Perk))
                    {
                        throw Error(TrainingError.NotMasterClassForCompletion);
                    }
                    _offers.Remove((profile.Id, kicker.Id));
                    var owned = kicker.Perks.FirstOrDefault(p => p.Type == request.Perk.Type);
                    if (owned != null)
                    {
                        owned.Level = request.Perk.Level;
                    }
                    else
                    {
                        kicker.Perks.Add(request.Perk.Clone());
                    }
                    break;
                case MasterClassType.PositionTraining:
                    if (!Combinations(detailed, kicker).Contains(request.Combination))
                    {
                        throw Error(TrainingError.NotAllowedCombination);
                    }
                    kicker.Combination = request.Combination;
                    break;
                case MasterClassType.TalentTraining:
                    kicker.Talent++;
                    break;
                case MasterClassType.RarityTraining:
                    kicker.Rarity = SquadTables.RarityRow(kicker).NewRarity;
                    break;
            }
            kicker.MasterClass = null;
            return kicker.Clone();
        }

        [Command("heal_kicker_injury")]
        static HealInjuryResponse HealKickerInjury(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.Value);
            if (kicker.Injury == InjuryType.None)
            {
                throw new CommandError(Server.BadRequest, "The player is not injured");
            }

            // As the client prices it: at least one medkit, more the longer the injury has to run.
            long seconds = Math.Max(0, SquadTables.SecondsLeft(kicker.InjuryUpdateTime));
            int medkits = (int)Math.Floor(1f + SquadTables.MedkitCoefficient(SquadTables.LevelWithBonuses(kicker)) * (float)Math.Pow(seconds / 60f, 0.6f));
            var club = detailed.ClubInfo;
            var response = new HealInjuryResponse { KickerId = kicker.Id, ResourceUpdates = new ResourceUpdateList() };
            int missing = Math.Max(0, medkits - club.Medkit.Count);
            if (missing > 0)
            {
                int boosters = Math.Max(1, (int)Math.Floor(Tables.Prices.BoostersForOneMedkit.For(Club.League(detailed)) * missing));
                response.ResourceUpdates.ResourceUpdates.Add(Club.Pay(club, ResourceType.Boosters, boosters, CommonError.NotEnoughBoosters));
            }
            response.ResourceUpdates.ResourceUpdates.Add(Club.Pay(club, ResourceType.Medkit, medkits - missing, CommonError.UndefinedCommonError));
            kicker.Injury = InjuryType.None;
            kicker.InjuryUpdateTime = 0;
            return response;
        }

        /// <summary>
        /// Arms the end of the player's injury: when its time is up he is fit again, unless he was healed
        /// or hurt anew before, and "update_injury" is pushed.
        /// </summary>
        internal static void HealAt(Profile profile, Kicker kicker)
        {
            long end = kicker.InjuryUpdateTime;
            profile.At(end, () =>
            {
                if (kicker.Injury != InjuryType.None && kicker.InjuryUpdateTime == end && profile.Data.DetailedProfile.Kickers.Contains(kicker))
                {
                    kicker.Injury = InjuryType.None;
                    kicker.InjuryUpdateTime = 0;
                    profile.Push(UpdateInjuryCmd, new InjuryKicker { KickerId = kicker.Id, Injury = InjuryType.None });
                }
            });
        }

        [Command("sell_kicker")]
        static SellKickerResponse SellKicker(SellKickerRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.KickerId);
            if (kicker.Position == Position.Gk && detailed.Kickers.Count(k => k.Position == Position.Gk) < 2
                || detailed.Kickers.Count <= SquadTables.Global.MinCountKickers || kicker.Injury != InjuryType.None)
            {
                throw new CommandError(Server.BadRequest, "The player cannot be sold");
            }

            var players = SquadTables.Players;
            var contracts = players.SellPrice.Contracts.First(c => c.RarityGive == kicker.Rarity);
            var contractType = Named<ResourceType>(players.Progress.RarePlayers.First(r => r.Id == contracts.RarityGet).Resource);
            var points = players.SellPrice.ProPoints.TalentPrice.FirstOrDefault(t => t.Talent == kicker.Talent);
            var multiplier = players.SellPrice.ProPoints.RarityMultiplier.FirstOrDefault(r => r.Rarity == kicker.Rarity);
            int proPoints = (int)Math.Ceiling((points == null ? 0 : points.Points) * (multiplier == null ? 1f : multiplier.Multiplier));

            var response = new SellKickerResponse { KickerId = kicker.Id, ResourceUpdates = new ResourceUpdateList() };
            if (contracts.Amount > 0)
            {
                response.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, contractType, contracts.Amount));
            }
            if (proPoints > 0)
            {
                response.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, ResourceType.ProPoints, proPoints));
            }
            detailed.Kickers.Remove(kicker);
            foreach (var formation in new[] { detailed.ClubInfo.Formation, detailed.ClubInfo.TeamBuilderFormation }.Where(f => f != null))
            {
                Leave(formation, kicker.Id);
            }
            return response;
        }

        [Command("purchase_nickname")]
        static UpdateCommonInfo PurchaseNickname(UpdateCommonInfo request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            string name = request.DisplayName == null ? string.Empty : request.DisplayName.Trim();
            if (name.Length == 0)
            {
                throw new CommandError((int)CommonError.TooShortString, "Empty name");
            }
            var prices = SquadTables.Global.NickRenamePrices;
            Club.Pay(detailed.ClubInfo, ResourceType.Boosters, prices[Math.Min(detailed.ClubInfo.NicknameCount, prices.Count - 1)], CommonError.NotEnoughBoosters);
            detailed.ClubInfo.NicknameCount++;
            detailed.DisplayName = name;
            if (request.CountryId != null)
            {
                detailed.ClubInfo.CountryId = request.CountryId.Value;
            }
            return new UpdateCommonInfo { DisplayName = name, CountryId = detailed.ClubInfo.CountryId };
        }

        [Command("change_kicker_number")]
        static ChangeKickerNumberResponse ChangeKickerNumber(ChangeKickerNumber request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var kicker = Kicker(detailed, request.KickerId);
            if (request.NewKickerNumber < 1 || request.NewKickerNumber > 99)
            {
                throw new CommandError(Server.BadRequest, "No such shirt number");
            }
            var response = new ChangeKickerNumberResponse();
            var wearer = detailed.Kickers.FirstOrDefault(k => k.Number == request.NewKickerNumber && k != kicker);
            if (wearer != null)
            {
                wearer.Number = kicker.Number;
                response.UpdatedKickerNumbers.Add(wearer.Id, wearer.Number);
            }
            kicker.Number = request.NewKickerNumber;
            response.UpdatedKickerNumbers.Add(kicker.Id, kicker.Number);
            return response;
        }

        /// <summary>The club's player with the id; an unknown one is refused.</summary>
        static Kicker Kicker(DetailedProfile detailed, int id)
        {
            var kicker = detailed.Kickers.FirstOrDefault(k => k.Id == id);
            if (kicker == null)
            {
                throw Error(TrainingError.UnknownKicker);
            }
            return kicker;
        }

        static bool OnTraining(Kicker kicker)
        {
            return kicker.SkillPoints == 0 && kicker.TrainingEndDate > Club.Now;
        }

        /// <summary>Refuses a player who is injured, training or in a master class.</summary>
        static void Free(Kicker kicker)
        {
            if (kicker.Injury != InjuryType.None || OnTraining(kicker) || kicker.MasterClass != null && kicker.MasterClass.MasterClassEndDate > Club.Now)
            {
                throw Error(TrainingError.KickerAlreadyInTraining);
            }
        }

        /// <summary>The player whose master class's time is up and whose reward waits.</summary>
        static Kicker Finished(DetailedProfile detailed, int id)
        {
            var kicker = Kicker(detailed, id);
            if (kicker.MasterClass == null)
            {
                throw Error(TrainingError.NotMasterClassForCompletion);
            }
            if (kicker.MasterClass.MasterClassEndDate > Club.Now)
            {
                throw Error(TrainingError.NotYetFinishedMasterClass);
            }
            return kicker;
        }

        /// <summary>Refuses a master class that the player is past or the club's buildings do not yet give.</summary>
        static void Available(DetailedProfile detailed, Kicker kicker, MasterClassType type)
        {
            var limits = SquadTables.Players.Limits;
            switch (type)
            {
                case MasterClassType.PositionTraining:
                    if (kicker.Position == Position.Gk || kicker.Combination != Position.UndefinedPosition)
                    {
                        throw Error(TrainingError.AlreadyHasCombination);
                    }
                    if (SquadTables.BuildingBonus(detailed, "CombinationStep") == 0)
                    {
                        throw new CommandError((int)CommonError.NotEnoughBuildingLevel, "No combination step yet");
                    }
                    break;
                case MasterClassType.TalentTraining:
                    if (SquadTables.MasterClass.BaseTalentPrices.All(p => p.Lvl != kicker.Talent + 1))
                    {
                        throw Error(TrainingError.ReachedMaxTalent);
                    }
                    if (kicker.Talent >= SquadTables.BuildingBonus(detailed, "MaxTalent"))
                    {
                        throw new CommandError((int)CommonError.NotEnoughBuildingLevel, "Talent capped by the buildings");
                    }
                    break;
                case MasterClassType.PerkTraining:
                    bool raisable = kicker.Perks.Any(p => p.Level < limits.MaxPerkLevel);
                    bool room = kicker.Perks.Count < Math.Min(limits.MaxPerks, SquadTables.Players.PerksForRarity[kicker.Rarity]);
                    if (!raisable && !room)
                    {
                        throw Error(TrainingError.ReachedMaxPerksCnt);
                    }
                    if (SquadTables.BuildingBonus(detailed, "ChoicePerkCount") == 0)
                    {
                        throw new CommandError((int)CommonError.NotEnoughBuildingLevel, "No perk choice yet");
                    }
                    break;
                case MasterClassType.RarityTraining:
                    if (kicker.Rarity >= limits.BestRarity || SquadTables.RarityRow(kicker) == null)
                    {
                        throw Error(TrainingError.ReachedMaxRarity);
                    }
                    if (kicker.Rarity >= SquadTables.BuildingBonus(detailed, "MaxRarity"))
                    {
                        throw new CommandError((int)CommonError.NotEnoughBuildingLevel, "Rarity capped by the buildings");
                    }
                    break;
                default:
                    throw new CommandError(Server.BadRequest, "No master class " + type);
            }
        }

        /// <summary>The combination positions the player may learn at the club's combination step.</summary>
        static IEnumerable<Position> Combinations(DetailedProfile detailed, Kicker kicker)
        {
            string main = OriginalName(kicker.Position);
            var allowed = SquadTables.Players.Progress.PositionCombination.AllowedPositions.FirstOrDefault(p => p.MainPosition == main);
            if (allowed == null)
            {
                return Enumerable.Empty<Position>();
            }
            int step = Math.Min(Math.Max(1, SquadTables.BuildingBonus(detailed, "CombinationStep")), allowed.SecondPositions.Count);
            return allowed.SecondPositions[step - 1].Positions.Select(Named<Position>);
        }

        /// <summary>Takes the player off a line-up: the field, the reserve and the set pieces.</summary>
        static void Leave(Formation formation, int id)
        {
            formation.PlayersOnField.Remove(id);
            formation.PlayersInReserve.Remove(id);
            if (formation.Roles != null)
            {
                foreach (var takers in new[] { formation.Roles.CornerLeft, formation.Roles.CornerRight, formation.Roles.FreeKickLeft, formation.Roles.FreeKickRight, formation.Roles.PenaltyShooters })
                {
                    takers.Remove(id);
                }
            }
        }

        static IEnumerable<int> Values(Skill skill)
        {
            return new[] { skill.OneOnOne, skill.Reaction, skill.GkTechnical, skill.Positioning, skill.Shooting, skill.Passing, skill.Dribbling, skill.Tackling, skill.Athleticism };
        }

        static CommandError Error(TrainingError error)
        {
            return new CommandError((int)error, error.ToString());
        }

        /// <summary>The protocol's value of the enum that the tables name as the protocol does (PENALTIST, LD, RareContract).</summary>
        static T Named<T>(string name) where T : struct
        {
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var original = field.GetCustomAttribute<OriginalNameAttribute>();
                if (field.Name == name || original != null && original.Name == name)
                {
                    return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("No " + typeof(T).Name + " " + name);
        }

        static string OriginalName<T>(T value) where T : struct
        {
            var original = typeof(T).GetField(value.ToString()).GetCustomAttribute<OriginalNameAttribute>();
            return original == null ? value.ToString() : original.Name;
        }
    }
}
