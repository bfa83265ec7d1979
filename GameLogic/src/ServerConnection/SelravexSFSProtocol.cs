/*
 * Builds outgoing SmartFox request payloads for game actions: each method fills a protobuf message
 * from its arguments or from game state, hands it with a new SFSObject to the inherited PackData,
 * and returns that SFSObject. A few methods return bare protobuf messages instead, such as
 * UpdatedKicker, TeamRoles, TransferKicker, DetailedProfile, ClubInfo and AllianceEmblem.
 * GetNewGuildInfo, GetDetailedProfileRequest and GetFinishResult build their payloads by calling
 * some of these helpers. Simple payloads travel in protobuf well-known wrappers such as
 * Int32Value, StringValue, EnumValue and Empty. The class declares no fields, so calls need no
 * particular order and each call yields a new object; GetCurrentCommonInfo alone reads the static
 * Game profile and team.
 */
using Google.Protobuf.WellKnownTypes;
using GameLogic;
using Library11x11;
using selrizo;
using Newtonsoft.Json;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Quests;
using common;
using Random = System.Random;
using UnityEngine.Networking;
using EnumValue = Google.Protobuf.WellKnownTypes.EnumValue;
using Match = selrizo.Match;


namespace ServerConnection
{
    /// <summary>
    /// Derives from SFSProtocol for PackData, the base member every packing method here relies on.
    /// </summary>
    public class SelravexSFSProtocol : SFSProtocol
    {
        public SelravexSFSProtocol() { }

        /// <summary>
        /// The index travels as a bare Int32Value with no field name, so its meaning comes only
        /// from the request it is sent under.
        /// </summary>
        public SFSObject GetTransferBuyRequest(int idx)
        {
            SFSObject objOut = new SFSObject();

            Int32Value transfer = new Int32Value { Value = idx };

            PackData(objOut, transfer);

            return objOut;
        }

        /// <summary>
        /// Boosters is the only field set on the GenerateTransfer message.
        /// </summary>
        public SFSObject GetTransferGenerateData(bool boosters)
        {
            SFSObject objOut = new SFSObject();

            GenerateTransfer transfer = new GenerateTransfer { Boosters = boosters };

            PackData(objOut, transfer);

            return objOut;
        }

        /// <summary>
        /// Copies id, disqualification, injury and both positions into an UpdatedKicker. The enums
        /// are cast by their underlying number, so the client position values must line up
        /// numerically with selrizo.Position. GetUpdatedKicker builds the same message without the
        /// two positions.
        /// </summary>
        public UpdatedKicker GetUpdatedKickerFromState(Player player)
        {
            UpdatedKicker kicker = new UpdatedKicker()
            {
                KickerId = player.PlayerId,
                Disqual = (int)player.DisqualificationFlag,
                Injury = player.Injury,
                Position = (selrizo.Position)player.Position,
                CurrentPosition = (selrizo.Position)player.CurrentPositionOnField
            };

            return kicker;
        }

        /// <summary>
        /// Pairs a user id with the Role to assign to that user.
        /// </summary>
        public SFSObject GetChangeRoleRequest(int userID, Role role)
        {
            SFSObject objOut = new SFSObject();

            AssignRoleRequest request = new AssignRoleRequest {PlayerId = userID, Role = role};

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Copies the positions into the repeated Positions field in list order, casting each one
        /// by number. For example, [A, B] becomes Positions[0] = A and Positions[1] = B. An empty
        /// list sends the schema type with no positions.
        /// </summary>
        public ISFSObject GeArrangement(int schema_type, List<Positions> positions)
        {
            SFSObject objOut = new SFSObject();
            Arrangement arrangement = new Arrangement {SchemaType = schema_type};

            for (int i = 0; i < positions.Count; i++)
            {
                arrangement.Positions.Add((selrizo.Position)positions[i]);
            }

            PackData(objOut, arrangement);

            return objOut;
        }

        /// <summary>
        /// divCurrency is stored in Currency, and curr is stored in Type.
        /// </summary>
        public ISFSObject GetExchangeData(ResourceType curr, int divCurrency)
        {
            var objOut = new SFSObject();

            // Type is rebuilt by formatting curr as its name and parsing that name back. For a
            // named member this yields curr itself. A value without a name formats as its number,
            // which Enum.Parse also accepts.
            var request = new ExchangeBoosters { Currency = divCurrency, Type = (ResourceType)System.Enum.Parse(typeof(ResourceType), curr.ToString()) };

            PackData(objOut, request);

            return objOut;
        }

        public ISFSObject GetNewGuildInfo(string title, string slogan, int managerLvl, bool approval, AllianceEmblem emblem, Language language)
        {
            var objOut = new SFSObject();
            // Slogan is stored as Motto and managerLvl as MinManagerLevel. The emblem passes
            // through GetEmblem, so only its Type reaches the message, and emblem must not be
            // null.
            var message = new AllianceShort
            {
                Title = title,
                Motto = slogan,
                MinManagerLevel = managerLvl,
                Approval = approval,
                Emblem = GetEmblem(emblem),
                Language = language
            };

            PackData(objOut, message);

            return objOut;
        }

        public selrizo.Quest QuestFromState(Quests.Quest qst)
        {
            selrizo.Quest quest = new selrizo.Quest
            {
                Type = (selrizo.QuestType)1,
                Id = 1,
                Complete = true,
                Reward = new selrizo.Reward {},
            };

            return quest;
        }

        /// <summary>
        /// Identifies the player to level up by PlayerId alone, wrapped in an Int32Value.
        /// </summary>
        public ISFSObject PlayerLevelUpRequest(Player player)
        {
            var request = new Int32Value { Value = player.PlayerId };
            
            var objOut = new SFSObject();

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Starts a master class of the given training type for the player's kicker id.
        /// </summary>
        public ISFSObject MasterClassTrainingRequest(Player player, MasterClassType trainingType)
        {
            var request = new MasterClassStartRequest { KickerId = player.PlayerId, Type = trainingType };

            var objOut = new SFSObject();

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// The fields are chosen by player.MasterClassType, not by an argument. Position training
        /// sends CombinationPosition, perk training sends the perk, and any other type sends only
        /// the kicker id.
        /// </summary>
        public ISFSObject MasterClassCompleteRequest(Player player, Pair<Library11x11.Perk, int> perk = null)
        {
            var request = new MasterClassComplete();

            request.KickerId = player.PlayerId;
            if (player.MasterClassType == MasterClassType.PositionTraining)
            {
                request.Combination = (selrizo.Position)player.CombinationPosition;
            }
            else if (player.MasterClassType == MasterClassType.PerkTraining)
            {
                // perk must be non-null on this path, because First and Second are read directly.
                // GameLogic.Utils.GetServerPerkType maps the client perk to the server perk type.
                request.Perk = new selrizo.Perk { Type = GameLogic.Utils.GetServerPerkType(perk.First), Level = perk.Second };
            }

            var objOut = new SFSObject();

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Sets the alliance role of the profile with the given id.
        /// </summary>
        public SFSObject GetProfileRoleUpdate(long profileId, AllianceRole role)
        {
            var objOut = new SFSObject();

            var message = new ProfileAllianceRole { ProfileId = profileId, Role = role };

            PackData(objOut, message);

            return objOut;
        }

        public SFSObject GetShortAlliance()
        {
            var objOut = new SFSObject();

            return objOut;
        }

        /// <summary>
        /// Carries the reply to one player's request to join the alliance.
        /// </summary>
        public SFSObject GetApproveToAlliance(long playerId, ReplyToJoin result)
        {
            var objOut = new SFSObject();

            var message = new ApproveJoiningToAlliance { PlayerId = playerId, Reply = result };

            PackData(objOut, message);

            return objOut;
        }


        public SFSObject GetCurrentTactics(Tactic tactic, Tactic builderTactic)
        {
            var objOut = new SFSObject();

            var message = new UpdateTacticsRequest();

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// Describes the device and the client: region and language come from PreciseLocale, model
        /// and OS from SystemInfo, and the version from Application.version.
        /// </summary>
        public SFSObject GetAccountRequest(AuthType type = AuthType.None)
        {
            var objOut = new SFSObject();

            var message = new AccountRequest
            {
                Country = PreciseLocale.GetRegion(),
                Language = PreciseLocale.GetLanguage(),
                DeviceModel = SystemInfo.deviceModel,
                GameVersion = Application.version,
                OsVersion = SystemInfo.operatingSystem
            };

            // AuthType is assigned only for a real type, so the default None leaves the field
            // unset.
            if(type != AuthType.None)
                message.AuthType = type;

            PackData(objOut, message);

            return objOut;
        }


        /// <summary>
        /// Sends the kicker's current Skill under its PlayerId, so player.Kicker must be set.
        /// </summary>
        public SFSObject GetUpdateKickerRequest(Player player)
        {
            var objOut = new SFSObject();

            var message = new UpdateKickerSkill
            {
                Skill = player.Kicker.Skill,
                KickerId = player.PlayerId
            };

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// Same as GetUpdatedKickerFromState but without Position and CurrentPosition.
        /// </summary>
        public UpdatedKicker GetUpdatedKicker(Player player)
        {
            UpdatedKicker kicker = new UpdatedKicker()
            {
                KickerId = player.PlayerId,
                Disqual = (int)player.DisqualificationFlag,
                Injury = player.Injury
            };

            return kicker;
        }

        /// <summary>
        /// Either formation may be omitted, and a null argument leaves the matching field null. One
        /// call can therefore update the main formation, the team-builder formation, or both.
        /// </summary>
        public SFSObject GetUpdateFormationRequest(Formation formation = null, Formation teamBuilderFormation = null)
        {
            var objOut = new SFSObject();

            var message = new UpdateFormationRequest
            {
                Formation = (formation != null) ? formation.FormationData : null,
                TeamBuilderFormation = (teamBuilderFormation != null) ? teamBuilderFormation.FormationData : null
            };

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// Packs the message returned by GetDetailedProfile.
        /// </summary>
        public SFSObject GetDetailedProfileRequest()
        {
            var objOut = new SFSObject();

            var message = GetDetailedProfile();

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// The chosen account login travels as a StringValue.
        /// </summary>
        public SFSObject ChooseAccount(string accountLogin)
        {
            var objOut = new SFSObject();

            var message = new StringValue { Value = accountLogin};

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// The message type defaults to Common.
        /// </summary>
        public SFSObject GetChatRequest(string message, ChatMessageType type = ChatMessageType.Common)
        {
            var objOut = new SFSObject();

            var request = new ChatRequest
            {
                Message = message,
                Type = type
            };

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Builds the same ExchangeBoosters message as GetExchangeData, but stores the ResourceType
        /// without converting it.
        /// </summary>
        public SFSObject GetNotEnoughResourcesRequest(ResourceType _type, int _currency)
        {
            var objOut = new SFSObject();

            var request = new ExchangeBoosters
            {
                Type = _type,
                Currency = _currency
            };

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Copies the slot's kicker and price into a TransferKicker, so slot must not be null.
        /// </summary>
        public TransferKicker TransferKickerFromState(TransferSlot slot)
        {
            TransferKicker tk = new TransferKicker()
            {
                Kicker = slot.Kicker,
                Price = slot.Price
            };

            return tk;
        }

        /// <summary>
        /// Returns a ClubInfo whose only set field is Language, fixed to Russian.
        /// </summary>
        public ClubInfo GetDbgClubInfo()
        {
            ClubInfo clubInfo = new ClubInfo();
            clubInfo.Language = Language.Russian;

            return clubInfo;
        }

        public DetailedProfile GetDetailedProfile()
        {

            DetailedProfile profile = new DetailedProfile();

            return profile;
        }

        /// <summary>
        /// Builds a partial profile update in which each field is assigned only when its argument
        /// carries a value. For example, GetCommonInfo(countryId: 0) sets only CountryId to 0. The
        /// default -1 skips CountryId, and a null or empty name, a null shirt and a null language
        /// are skipped the same way.
        /// </summary>
        internal ISFSObject GetCommonInfo(string displayName = null, Tshirt tshirt = null, int countryId = -1, Language? language = null)
        {
            var objOut = new SFSObject();

            var message = new UpdateCommonInfo();

            if (!string.IsNullOrEmpty(displayName))
                message.DisplayName = displayName;

            if (tshirt != null)
                message.TShirt = tshirt;

            if (countryId >= 0)
                message.CountryId = countryId;

            if (language.HasValue)
                message.Language = language.GetValueOrDefault();

            PackData(objOut, message);

            return objOut;
        }

        /// <summary>
        /// Resends the name, shirt and country held in Game.DetailedProfile and Game.State.Team. No
        /// language is passed, so Language stays unset.
        /// </summary>
        public ISFSObject GetCurrentCommonInfo()
        {
            return GetCommonInfo(Game.DetailedProfile.DisplayName, Game.State.Team.GetTshirt(), Game.State.Team.CountryID);
        }

        /// <summary>
        /// Page, ItemsPerPage and UseLanguage are always set. An empty or null title is left out,
        /// and ItemsPerPage defaults to 20.
        /// </summary>
        public ISFSObject SearchAllianceListRequest(int page, string title, int itemPerPage = 20, bool useLanguage = false)
        {
            var request = new SearchAlliancesRequest { Page = page };

            if(!string.IsNullOrEmpty(title))
                request.Title = title;
            
            request.ItemsPerPage = itemPerPage;
            request.UseLanguage = useLanguage;

            var objOut = new SFSObject();

            PackData(objOut, request);
            return objOut;
        }

        /// <summary>
        /// Identifies the complex upgrade by its building id and part id.
        /// </summary>
        public ISFSObject GetComplexPartRequest(ComplexPart upgrade)
        {
            var request = new ComplexUpgradeRequest {
                BuildingId = upgrade.BuildingId,
                Id = upgrade.Id };

            SFSObject objOut = new SFSObject();

            PackData(objOut, request);
            return objOut;
        }

        /// <summary>
        /// The match result is already a protobuf message, so it is packed without conversion.
        /// </summary>
        public ISFSObject GetChampionshipTour(ChampionshipMatchResult match)
        {
            SFSObject objOut = new SFSObject();
            PackData(objOut, match);
            return objOut;
        }

        /// <summary>
        /// Returns a new emblem that carries only aemblem's Type; any other field is dropped.
        /// </summary>
        public AllianceEmblem GetEmblem(AllianceEmblem aemblem)
        {
            AllianceEmblem emblem = new AllianceEmblem { Type = aemblem.Type };
            return emblem;
        }

        /// <summary>
        /// Debug payload with one field per cheat. Amounts default to 0 and level arguments to -1,
        /// and all of them are copied as given. sponsorPackLeague and setBuildingResourcePercent
        /// stay null unless the caller passes them.
        /// </summary>
        public SFSObject GetDebugResources(long addMoney = 0, long addXP = 0, long addBoost = 0, int fans = 0,
            long proPoints = 0, int pvpPoints = 0, int rareContracts = 0, int uniqueContracts = 0,
            int legendaryContracts = 0, int superiorContracts = 0, bool reset = false, bool finishWT=false,
            bool delete=false, int vipLevel=-1, int managerLevel=-1, int managerRankLevel=-1, int speed = -1,
            bool resetDailyQuests = false, bool cooldownChampionship = false, bool pvpMulctRest = false,
            bool resetCups = false, int? sponsorPackLeague = null, int actualElo = 0, bool completeDailyUIQuests = false,
            bool updateTransfer = false, int resetDailyQuestsMin = 0, int addMedkits = 0, int refreshMedkitsMin = 0, int? setBuildingResourcePercent = null)
        {
            var objOut = new SFSObject();

            var request = new DebugResources
            {
                ProPoints = proPoints,
                Money = addMoney,
                Xp = addXP,
                Boosters = addBoost,
                RatingPoints = pvpPoints,
                Reset = reset,
                Delete = delete,
                FinishWorldTour = finishWT,
                VipLevel = vipLevel,
                ManagerLvl = managerLevel,
                ResetDailyQuests = resetDailyQuests,
                CooldownChampionship = cooldownChampionship,
                ResetPvpMulct = pvpMulctRest,
                ResetWonTournaments = resetCups,
                SponsorPackLeague = sponsorPackLeague,
                ActualElo = actualElo,
                CompleteDailyUiQuests = completeDailyUIQuests,
                UpdateTransfer = updateTransfer,
                RareContracts = rareContracts,
                UniqueContracts = uniqueContracts,
                LegendaryContracts = legendaryContracts,
                SuperiorContracts = superiorContracts,
                ResetDailyQuestsMinutes = resetDailyQuestsMin,
                Medkit = addMedkits,
                RefreshMedkitMinutes = refreshMedkitsMin,
                SetBuildingResourcePercent = setBuildingResourcePercent
            };

            // Speed is the only guarded field: it is set only for values of 1 or more, so both the
            // default -1 and 0 leave it unset.
            if(speed >= 1)
                request.Speed = speed;

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Sends the tutorial stage name as a StringValue through PackToSFS.
        /// </summary>
        public SFSObject GetUpdateTutorialStage(string name)
        {
            return PackToSFS(new StringValue { Value = name });
        }

        /// <summary>
        /// Wraps a resource type as an EnumValue that holds its integer value; for example, a
        /// member whose value is 2 is sent as Number 2.
        /// </summary>
        public SFSObject WrapIn(ResourceType value)
        {
            SFSObject writeResource = new SFSObject();
            PackData(writeResource, new EnumValue {Number = (int)value});
            return writeResource;
        }

        /// <summary>
        /// Sends the injury type for the kicker whose id is playerId.
        /// </summary>
        public ISFSObject GetInjuryRequest(int playerId, InjuryParm parm, InjuryType type)
        {
            var objOut = new SFSObject();

            var request = new Injuries
            {
                KickerId = playerId,
                Injury = type
            };

            PackData(objOut, request);

            return objOut;
        }

        public SFSObject GetMatchRequest(bool useBot)
        {
            var message = new SFSObject();
            
            return message;
        }
        
        /// <summary>
        /// formation is dereferenced directly and must not be null. botFormation is optional and
        /// sends null when absent. The match id defaults to -1 and the state to FirstTime.
        /// </summary>
        public SFSObject GetTimeInfo(Formation formation, Formation botFormation = null, long match = -1, selrizo.PvPState time = selrizo.PvPState.FirstTime)
        {
            var objOut = new SFSObject();

            var request = new PvPTimeInfo();
            request.Formation = formation.FormationData;
            request.MatchId = match;
            request.State = time;
            request.BotFormation = botFormation != null ? botFormation.FormationData : null;

            PackData(objOut, request);
            
            return objOut;
        }

        /// <summary>
        /// Sends the match id and state with no formation at all, unlike GetTimeInfo.
        /// </summary>
        public SFSObject GetInvalidTimeInfo(long match = -1, selrizo.PvPState time = selrizo.PvPState.FirstTime)
        {
            var objOut = new SFSObject();

            var request = new PvPTimeInfo
            {
                MatchId = match,
                State = time
            };

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Turns each of the five role lists into player ids in their original order. An empty slot
        /// is written as -1, so list positions are kept; for example, [id 7, null, id 3] becomes
        /// [7, -1, 3]. Each element is read as a Player by the foreach.
        /// </summary>
        public TeamRoles GetTeamRoles(List<Footballer> freeKickLeft, List<Footballer> freeKickRight, List<Footballer> cornerLeft, List<Footballer> cornerRight, List<Footballer> penalty)
        {
            TeamRoles roles = new TeamRoles();

            foreach (Player player in freeKickLeft)
            {
                int id = player != null ? player.PlayerId : -1;
                roles.FreeKickLeft.Add(id);
            }

            foreach (Player player in freeKickRight)
            {
                int id = player != null ? player.PlayerId : -1;
                roles.FreeKickRight.Add(id);
            }

            foreach (Player player in cornerLeft)
            {
                int id = player != null ? player.PlayerId : -1;
                roles.CornerLeft.Add(id);
            }

            foreach (Player player in cornerRight)
            {
                int id = player != null ? player.PlayerId : -1;
                roles.CornerRight.Add(id);
            }

            foreach (Player player in penalty)
            {
                int id = player != null ? player.PlayerId : -1;
                roles.PenaltyShooters.Add(id);
            }

            return roles;
        }

        /// <summary>
        /// Packs the PvPTimeResult that GetTimeResult builds for the given match and state.
        /// </summary>
        public SFSObject GetFinishResult(long match = -1, selrizo.PvPState time = selrizo.PvPState.FirstTime)
        {
            var objOut = new SFSObject();

            var request = GetTimeResult(match, time);

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Both TeamScore objects are newly created and are not filled here, so the log line shows
        /// the values those new objects start with.
        /// </summary>
        protected PvPTimeResult GetTimeResult(long match = -1, selrizo.PvPState time = selrizo.PvPState.FirstTime)
        {
            TeamScore hTeamScore = new TeamScore();
            TeamScore gTeamScore = new TeamScore();

            PvPTimeResult result = new PvPTimeResult();
            result.MatchId = match;
            result.FirstTeamScore = hTeamScore;
            result.SecondTeamScore = gTeamScore;
            result.State = time;

            Debug.Log("<color=gray>PvPTimeResult: (HomeScore:" + hTeamScore.Score + "  HomePenalty:" + hTeamScore.Penalty + " ) | ( GuestScore:" + gTeamScore.Score + "  GuestPenalty:" + gTeamScore.Penalty + ")</color>");

            return result;
        }

        /// <summary>
        /// Sends the length of the given state in seconds as TimeLengthSec, together with the match
        /// id.
        /// </summary>
        public SFSObject GetPvPTimeView(long matchID, selrizo.PvPState timeNum, int length)
        {
            SFSObject objOut = new SFSObject();

            PvPTimeView result = new PvPTimeView { MatchId = matchID, State = timeNum, TimeLengthSec = length };

            PackData(objOut, result);

            return objOut;
        }

        /// <summary>
        /// receiverId is stored as OpponentId.
        /// </summary>
        public SFSObject GetPvPMessage(int messageId, long receiverId)
        {
            SFSObject objOut = new SFSObject();

            PvpMessage result = new PvpMessage{MessageId = messageId, OpponentId = receiverId};

            PackData(objOut, result);

            return objOut;
        }

        /// <summary>
        /// The four tournament builders differ only in payload: join and skip cooldown send an
        /// Int32Value id, while leave and list send Empty.
        /// </summary>
        public SFSObject GetPvPTournamenJoinObj(int id)
        {
            SFSObject objOut = new SFSObject();

            Int32Value result = new Int32Value { Value = id };
            
            PackData(objOut, result);
            return objOut;
        }

        public SFSObject GetPvPTournamenLeaveObj()
        {
            SFSObject objOut = new SFSObject();
            
            Empty result = new Empty{};

            PackData(objOut, result);
            return objOut;
        }

        public SFSObject GetPvPTournamenSkipCooldownObj(int id)
        {
            SFSObject objOut = new SFSObject();

            Int32Value result = new Int32Value{Value = id};

            PackData(objOut, result);
            return objOut;
        }

        public SFSObject GetPvPTournamenListObj()
        {
            SFSObject objOut = new SFSObject();

            Empty result = new Empty { };

            PackData(objOut, result);
            return objOut;
        }

        /// <summary>
        /// Adds the Int32Pair entries to Kickers as given, in order.
        /// </summary>
        public SFSObject GetDisqualification(List<Int32Pair> disq)
        {
            var objOut = new SFSObject();
            var request = new UpdateDisqualifications();

            request.Kickers.AddRange(disq);

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Moves count boosters to the alliance member whose id is userId.
        /// </summary>
        public SFSObject GetAllianceTransferBoosters(long userId, int count)
        {
            var objOut = new SFSObject();

            var request = new TransferAllianceBoostersRequest
            {
                Amount = count,
                ToMemberId = userId
            };

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Sets the chip chipId for the country countryId.
        /// </summary>
        public SFSObject GetAllianceChipRequest(int chipId, int countryId)
        {
            var objOut = new SFSObject();

            var request = new SetChipRequest
            {
                ChipId = chipId,
                CountryId = countryId
            };

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Uses the same packing as GetUpdateTutorialStage, but for a tutorial chain name.
        /// </summary>
        public SFSObject GetTutorialUpdateState(string nameChain)
        {
            return PackToSFS(new StringValue { Value = nameChain });
        }
        
        /// <summary>
        /// The client match type is converted with Extensions.TollxllMatch before it is stored.
        /// </summary>
        public SFSObject GetStartMatchRequest(long opponentId, GameLogic.MatchType matchType)
        {
            var request = new StartMatchRequest();
            request.MatchType = Extensions.TollxllMatch(matchType);
            request.OpponentId = opponentId;

            SFSObject objOut = new SFSObject();

            PackData(objOut, request);

            return objOut;
        }

        /// <summary>
        /// Shortcut for the pattern of creating a new SFSObject and calling PackData. The
        /// IMessage&lt;T&gt; constraint limits it to protobuf messages.
        /// </summary>
        public SFSObject PackToSFS<T>(T value) where T: Google.Protobuf.IMessage<T>
        {
            SFSObject message = new SFSObject();
            PackData(message, value);
            return message;
        }

        /// <summary>
        /// Requests a generated team for a country id under the given display name.
        /// </summary>
        public ISFSObject GetGenerateTeamRequest(int countryId, string name)
        {
            var objOut = new SFSObject();
            var request = new GenerateTeamRequest { CountryId = countryId, DisplayName = name };
            
            PackData(objOut, request);

            return objOut;
        }
        
        /// <summary>
        /// Debug request whose only set flag is ResetSuggestedOpponentsTimeout.
        /// </summary>
        public ISFSObject GetResetSuggestedOpponentsTimeoutRequest()
        {
            var objOut = new SFSObject();
            var request = new DebugPvpRequest { ResetSuggestedOpponentsTimeout = true };
            
            PackData(objOut, request);

            return objOut;
        }
    }
}
