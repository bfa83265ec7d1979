/*
 * Runs one football match against a remote player or bot: each period (first half, second half,
 * extra time, penalty shootout) is generated on this device from a seeded order of both teams'
 * formations, then handed to a viewer for playback. CreateMatch asks the server to start, and
 * PvpOpponentReceived stores the opponent, match id and seed. StartPvPTime sends the player's
 * formation, and PvPOpponentReady generates the next period once a viewer is attached. The viewer
 * callbacks report each finished period to the server and lead either to the half-time builder or
 * to OnMatchEnd and the reward windows. RestoreMatch rebuilds an interrupted match by regenerating
 * its recorded periods and rewinding the viewer. Most steps register a one-shot handler on
 * Game.ServerEventSystem before sending a request; the handler removes itself when the reply
 * arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;

using Animations;

using selrizo;

using Library11x11;
using UnityEngine;


namespace GameLogic
{

    /// <summary>
    /// The shared instance is reached as Game.State.Match. The same object is reused from match to
    /// match, and ClearAll returns it to an empty state between matches.
    /// </summary>
    public class Match
    {
        /// <summary>
        /// Comes from the start-match reply or the restore snapshot and is sent with every
        /// per-period request. ClearAll sets it back to 0.
        /// </summary>
        public long CurrentMatchId;
        /// <summary>
        /// The Type setter replaces this with a fresh object whenever a real match type is set. The
        /// result, rewards and opponent then build up here for the statistics and reward windows.
        /// </summary>
        public LastMatchInfo LastMatchInfo = new LastMatchInfo();
        /// <summary>
        /// Set by the restore paths and read once in OnViewerReadyToGenerate, which resets it to
        /// None. While it is not None, OnViewerReadyToShowMatch does not take the normal reporting
        /// branch.
        /// </summary>
        public RestoreType Restoring;
        /// <summary>
        /// Holds a server timestamp (TimeoutEnd, StartViewTime or the prepare-team timestamp), or
        /// local time after a restored report. A restore into a running period uses it to work out
        /// how far to rewind.
        /// </summary>
        public long MatchStartTime;
        /// <summary>
        /// Copied from the last regenerated restore state. When it is true,
        /// OnViewerReadyToShowMatch sends the ready-to-view report once and then clears this flag.
        /// </summary>
        private bool _needSendRequestInRestore;
        /// <summary>
        /// True when the restored period's opponent has not yet sent its request. The viewer is
        /// then held paused at the start of that period until PvpStartViewEvent arrives.
        /// </summary>
        private bool _needWaitOpponentInRestore;
        private Viewer.ViewerController _viewer;
        /// <summary>
        /// Derived in the Type setter. EXPOSITION makes NeedGenerateTime refuse extra time, so
        /// those matches end after the second half.
        /// </summary>
        private Library11x11.MatchType _matchType;

        /// <summary>
        /// The period generated most recently. It selects the record used for statistics, the score
        /// report, the formation updates and the match result.
        /// </summary>
        private TimeNumber _currentTimeNumber;
        private MatchType _opponentType;

        /// <summary>
        /// Set when the statistics window closes before MatchFinished has delivered rewards, so
        /// MatchFinished shows the result window itself.
        /// </summary>
        private bool _needToShowPvPMatchResult;

        /// <summary>
        /// Replaced by a PVPTeam on each server reply that carries team data. IsGuest decides which
        /// side is home: the player is home exactly when this team is the guest.
        /// </summary>
        public OpponentTeam OpponentTeam;
        /// <summary>
        /// Set from the server for each period and cast to int when the MatchOrder is built.
        /// </summary>
        public long Seed;

        public Match()
        {
            // All four periods start keyed with null, and null means "not generated yet".
            // NextTimeNumber and the restore replay walk these entries expecting them in this
            // insertion order.
            _matchTimes = new Dictionary<TimeNumber, TimeRecord>
            {
                {TimeNumber.FIRST_TIME, null},
                {TimeNumber.SECOND_TIME, null},
                {TimeNumber.EXTRA_TIME, null},
                {TimeNumber.PENALTY_SHOOTOUT, null}
            };
        }

        /// <summary>
        /// Write-only. When no viewer is attached it logs instead of throwing, and it skips the
        /// write when the viewer already has the requested state.
        /// </summary>
        public bool Pause
        {
            set
            {
                if (_viewer == null)
                {
                    Debug.Log(new NullReferenceException("_viewer"));
                    return;
                }

                if (_viewer.Pause == value)
                {
                    return;
                }
                _viewer.Pause = value;
            }
        }

        public bool IsPROMode
        {
            // Passed into every GetOrder call, so tournament and championship matches build their
            // orders in PRO mode.
            get { return _opponentType == MatchType.PvPTournament || _opponentType == MatchType.PvEChampionship; }
        }

        public Library11x11.MatchType TypeMatch => _matchType;

        private MatchOrder _matchOrder;
        private Dictionary<TimeNumber, TimeRecord> _matchTimes;

        public MatchType Type
        {
            get { return _opponentType; }
            // Besides storing the type, this resets LastMatchInfo and picks the library match
            // type. None leaves both LastMatchInfo and _matchType untouched. For PvPLeague the
            // league held at the start is saved, so OnCloseMatchRewards can later compare it with
            // the league that MatchFinished stores.
            private set
            {
                _opponentType = value;
                if (value != MatchType.None)
                {
                    LastMatchInfo = new LastMatchInfo();
                    LastMatchInfo.Type = value;
                }

                switch (value)
                {
                    case MatchType.None:
                        break;
                    case MatchType.PvEWorldTour:
                        LastMatchInfo.MatchStateInfo = Game.State.WorldTournamentManager.PlayerLastStage;
                        _matchType = Library11x11.MatchType.PLAYOFF;
                        break;
                    case MatchType.PvPTournament:
                        LastMatchInfo.MatchStateInfo = Game.State.PvPTournamentManager.PlayerLastStage;
                        _matchType = Library11x11.MatchType.PLAYOFF;
                        break;
                    case MatchType.PvEChampionship:
                        LastMatchInfo.MatchStateInfo = -1;
                        _matchType = Library11x11.MatchType.EXPOSITION;
                        break;
                    case MatchType.PvPLeague:
                        LastMatchInfo.MatchStateInfo = Game.State.LeagueManager.CurrentLeague;
                        _matchType = Library11x11.MatchType.EXPOSITION;
                        break;
                }
            }
        }

        public bool OpponentReady
        {
            // Non-PVP opponents always count as ready. A PVPTeam counts as ready only after
            // PvPOpponentReady or a restore sets ReadyForTime.
            get
            {
                var opponent = OpponentTeam as PVPTeam;

                return opponent == null || opponent.ReadyForTime;
            }
        }

        public PlayerTeam PlayerTeam
        {
            get { return Game.State.Team; }
        }

        public TimeNumber NextTimeNumber
        {
            // Returns the first period with no record. Example: with the first and second halves
            // generated, this gives EXTRA_TIME. When all four are filled it falls back to
            // FIRST_TIME.
            get
            {
                foreach (var time in _matchTimes)
                {
                    if (time.Value == null)
                    {
                        return time.Key;
                    }
                }
                return TimeNumber.FIRST_TIME;
            }
        }

        public TimeRecord CurrentTimeRecord
        {
            // Null until the current period has been generated.
            get { return _matchTimes[_currentTimeNumber]; }
        }

        public IEnumerable<TimeRecord> TimeRecords
        {
            get
            {
                // Skips periods that were never generated, for example extra time in a match
                // decided in regular time.
                return _matchTimes.Values.Where(t => t != null);
            }
        }

        public int CurrentCountFrameInMatch
        {
            get
            {
                // Returns -1 while no viewer is attached.
                var result = -1;
                if (_viewer != null)
                {
                    result = _viewer.CurrentCountFrames;
                }

                return result;
            }
        }

        /// <summary>
        /// The match ends after the penalty shootout, or when the next period would not be
        /// played, for example when a PVP-type match ends after the second half or regular time
        /// ends with a winner.
        /// </summary>
        public bool IsItLastTime
        {
            // Traced cases: in a PLAYOFF match where the second half ends 2-1, NextTimeNumber is
            // EXTRA_TIME and NeedGenerateTime returns false, so this is true. At 1-1 it is false.
            // After the first half, NextTimeNumber is SECOND_TIME, which always needs generating,
            // so this is false.
            get { return _currentTimeNumber == TimeNumber.PENALTY_SHOOTOUT || !NeedGenerateTime(NextTimeNumber); }
        }

        public bool PlayWithBot
        {
            // A negative profile id marks a bot. Bot teams have their formations prepared and
            // updated on this device, while a real opponent's formation arrives from the server.
            get { return OpponentTeam != null && OpponentTeam.ProfileID < 0; }
        }

        public void FindBots()
        {
            // Sends the request without registering a reply handler here.
            Game.ServerEventSystem.Request(ServerEvent.PvpLeagueFindBot, null);
        }

        public void CreateMatch(long opponentId, MatchType type)
        {
            // Type is set first so that LastMatchInfo and _matchType are ready before any reply
            // arrives.
            Type = type;
            if (!Game.TutorController.IsTutorialComplete && opponentId == Tutorial.TutorialController.TUTORIAL_BOT_ID)
            {
                // The tutorial bot uses its own start event, but both branches route the reply to
                // PvpOpponentReceived, which unregisters itself from both events.
                Game.ServerEventSystem.Add(ServerEvent.PvpLeagueStartTutorialMatch, PvpOpponentReceived, ServerConnection.ServerEventPriority.High);
                Game.ServerEventSystem.Request(ServerEvent.PvpLeagueStartTutorialMatch, Game.ServerEventSystem.Protocol.GetNullDTO());
            }
            else
            {
                Game.ServerEventSystem.Add(ServerEvent.StartMatch, PvpOpponentReceived, ServerConnection.ServerEventPriority.High);
                Game.ServerEventSystem.Request(ServerEvent.StartMatch, Game.ServerEventSystem.Protocol.GetStartMatchRequest(opponentId, type));
            }

            // The tech-win handler stays registered for the whole match, until ClearAllEvents
            // removes it.
            Game.ServerEventSystem.Add(ServerEvent.PvpTechWin, OnPvpTechWinEvent, ServerConnection.ServerEventPriority.High);
            
        }

        public void LeaveBotMatch()
        {
            Game.ServerEventSystem.Request(ServerEvent.PvpLeagueLeaveBotMatch, Game.ServerEventSystem.Protocol.GetNullDTO());
        }


        public void StartPvPTime()
        {
            // Both calls use NextTimeNumber, the period about to be played. A bot's formation is
            // prepared locally; a remote opponent's formation is sent as null here.
            PlayerTeam.PrepareForTime(NextTimeNumber);

            if (PlayWithBot)
                OpponentTeam.PrepareForTime(NextTimeNumber);

            ISFSObject timeInfo =
                Game.ServerEventSystem.Protocol.GetTimeInfo(PlayerTeam.HalfTimeFormation,
                    PlayWithBot ? OpponentTeam.HalfTimeFormation : null,
                    Game.State.Match.CurrentMatchId, NextTimeNumber.ToPvPState());

            if (_viewer != null)
            {
                _viewer.OnTimeStart();
            }

            // The ready handler is registered before the request is sent, so the reply cannot
            // arrive unhandled. PvPOpponentReady then generates the period.
            Game.ServerEventSystem.Add(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady, ServerConnection.ServerEventPriority.High);
            
            Game.ServerEventSystem.Request(ServerEvent.StartPvpTime, timeInfo);
        }

        private PlayerMatchResult GetMatchResult()
        {
            // Scores are running totals across periods, as the subtraction in GetTimeResult shows,
            // so the current period holds the final score. Example: if the opponent is the guest,
            // the player is home, and 2-1 gives Victory.
            var scores = _matchTimes[_currentTimeNumber].Stats.Scores;
            if (scores.Home > scores.Guest)
            {
                return OpponentTeam.IsGuest ? PlayerMatchResult.Victory : PlayerMatchResult.Defeat;
            }

            if (scores.Home < scores.Guest)
            {
                return OpponentTeam.IsGuest ? PlayerMatchResult.Defeat : PlayerMatchResult.Victory;
            }

            return PlayerMatchResult.Draw;
        }

        /// <summary>
        /// Builds the seeded order for a period. The home side gets the HOME order and the guest side
        /// the GUEST order; the player is home when the opponent is the guest. Both sides see the
        /// previous period's statistics.
        /// </summary>
        private void GenerateMatchOrder(TimeNumber time)
        {
            // Teams are prepared for the requested period before GetOrder is called. A remote
            // opponent's formation comes from FormationReceived instead.
            PlayerTeam.PrepareForTime(time);
            if (PlayWithBot)
                OpponentTeam.PrepareForTime(time);

            Order homeOrder;
            Order guestOrder;
            // Both orders get the previous period's statistics, which are null for the first half.
            homeOrder = OpponentTeam.IsGuest
                ? PlayerTeam.GetOrder(TeamType.HOME, GetPrevStatistic(time), IsPROMode)
                : OpponentTeam.GetOrder(TeamType.HOME, GetPrevStatistic(time), IsPROMode);

            guestOrder = OpponentTeam.IsGuest
                ? OpponentTeam.GetOrder(TeamType.GUEST, GetPrevStatistic(time), IsPROMode)
                : PlayerTeam.GetOrder(TeamType.GUEST, GetPrevStatistic(time), IsPROMode);


            // The library match type is always PLAYOFF here, whatever _matchType is.
            _matchOrder = new MatchOrder(homeOrder, guestOrder, (int) Seed, Library11x11.MatchType.PLAYOFF);

            // Editor only: the serialized order is written to a MatchOrderSaves folder next to the
            // Assets folder, one file per period, for example MatchOrderSaves/SECOND_TIME.order.
            if (Application.isEditor)
            {
                // dataPath ends in "/Assets". Removing "Assets" and the trailing slash leaves the
                // project root.
                var path = string.Format("{0}/{1}", Application.dataPath.Replace("Assets", string.Empty).TrimEnd('/'), "MatchOrderSaves");

                var pathOrder = path + "/" + time + ".order";

                // The previous file is kept with an ".old" suffix. Any older .old file is deleted
                // first because File.Move throws when the destination already exists.
                if (File.Exists(pathOrder))
                {
                    var oldPathOrder = pathOrder + ".old";
                    if (File.Exists(oldPathOrder))
                        File.Delete(oldPathOrder);
                    File.Move(pathOrder, oldPathOrder);
                }
                Directory.CreateDirectory(path);
                

                var fs = File.Create(pathOrder);
                var bf = new BinaryFormatter();
                bf.Serialize(fs, Generator.getSerializableMatchOrder(_matchOrder));
                fs.Close();
            }
        }

        private void GenerateTime(TimeNumber time)
        {
            // Does nothing for a period that already exists, so repeated calls from
            // PvPOpponentReady, GetTime or the restore replay never regenerate it.
            if (_matchTimes[time] == null)
            {
                GenerateMatchOrder(time);

                var stat = GetPrevStatistic(time);
                var debug = Type.ToString() + " before generation: time " + time;
                if (stat != null)
                    debug += " stat score " + stat.Scores.Home + " " + stat.Scores.Guest + " frames " +
                             stat.FramesCount + " events " + stat.GameEvents.Count + " linjury " +
                             stat.MinorInjuredFootballers.Count + " hinjury " +
                             stat.SeriousInjuredFootballers.Count + " ycard " +
                             stat.YellowCardFootballers.Count + " rcard " + stat.RedCardFootballers.Count;
                else
                    debug += " stat null";

                Debug.Log("<color=red>" + debug + "</color>"); 
                // A scripted result is used in league level 0 when the player's top value is
                // higher than the opponent's, and in any match while the tutorial is not complete.
                bool isWin = (Type == MatchType.PvPLeague && Game.Profile.DetailedProfile.PvpLeague.LeagueLevel == 0) && 
                PlayerTeam.GetTopAndPro(PlayerTeam.HalfTimeFormation).Key > OpponentTeam.GetTopAndPro(OpponentTeam.HalfTimeFormation).Key;

                if (isWin || !Game.TutorController.IsTutorialComplete)
                {
                    // In scripted matches the first half is forced to a draw. Later periods are
                    // generated with the player winning; OpponentTeam.IsGuest tells the generator
                    // which side is the player.
                    if (time == TimeNumber.FIRST_TIME)
                    {
                        Debug.Log("generate math with draw");
                        _matchTimes[time] = Generator.generateTutorialTimeWithDraw(_matchOrder, time, stat, false);
                    }
                    else
                    {
                        Debug.Log("generate math with player win");
                        _matchTimes[time] = Generator.generateTutorialTimeWithWinner(_matchOrder, time, OpponentTeam.IsGuest, stat, false);
                    }
                }
                else
                {
                    _matchTimes[time] = Generator.generateAutobalancedTime(_matchOrder, time, stat, false);
                }

                // The period becomes current only after its record exists, so CurrentTimeRecord is
                // never null for the current period once generation has happened.
                _currentTimeNumber = time;



                stat = _matchTimes[time].Stats;
                debug = Type.ToString() + " after generation: time " + time;
                if (stat != null)
                    debug += " stat score " + stat.Scores.Home + " " + stat.Scores.Guest + " frames " +
                             stat.FramesCount + " events " + stat.GameEvents.Count + " linjury " +
                             stat.MinorInjuredFootballers.Count + " hinjury " +
                             stat.SeriousInjuredFootballers.Count + " ycard " +
                             stat.YellowCardFootballers.Count + " rcard " + stat.RedCardFootballers.Count;
                else
                    debug += " stat null";

                Debug.Log("<color=red>" + debug + "</color>");

                // Without a viewer the record only waits in _matchTimes; OnViewerReadyToGenerate
                // replays it when a viewer attaches.
                if (_viewer != null)
                {
                    _viewer.ProcessFrames(_matchTimes[time]);
                }
            }
        }

        private List<Footballer> GetRedCardedPlayersThisTime(TimeNumber time)
        {
            // The first half has no earlier statistics, so its whole list counts.
            if (time == TimeNumber.FIRST_TIME)
                return _matchTimes[time].Stats.RedCardFootballers;

            var currentStatistics = _matchTimes[time].Stats;
            var prevStatistics = GetPrevStatistic(time);
            // The card lists are running totals, so the earlier period's entries are removed.
            // Example: previous {A}, current {A, B} gives {B}.
            return currentStatistics.RedCardFootballers.FindAll(f => !prevStatistics.RedCardFootballers.Contains(f));
        }

        private List<Footballer> GetYellowCardedPlayersThisTime(TimeNumber time)
        {
            if (time == TimeNumber.FIRST_TIME)
                return _matchTimes[time].Stats.YellowCardFootballers;
            
            var prevStats = GetPrevStatistic(time);
            var currStats = _matchTimes[time].Stats;
            
            // Same subtraction as for red cards, applied to the running yellow-card list.
            return currStats.YellowCardFootballers.FindAll(f => !prevStats.YellowCardFootballers.Contains(f));
        }

        public HashSet<Player> UpdatePlayersFromStatistics(TimeNumber time, TeamType ourTeamType)
        {
            // Only the player's own changed footballers are collected. GetTimeResult sends them to
            // the server as updated kickers.
            var result = new HashSet<Player>();
            result.UnionWith(UpdateInjuriesFromStatistics(time, ourTeamType));
            result.UnionWith(UpdateCardsFromStatistics(time, ourTeamType));
            return result;
        }

        private HashSet<Player> UpdateInjuriesFromStatistics(TimeNumber time, TeamType ourTeamType)
        {
            var statistics = _matchTimes[time].Stats;
            var changedPlayer =  new HashSet<Player>();
            // Serious injuries are applied to every listed footballer on either team, but only the
            // player's own are reported as changed.
            foreach (Footballer foot in statistics.SeriousInjuredFootballers)
            {
                var player = (Player) foot;
                player.SetInjury(InjuryType.Heavy, true);
                if (PlayerTeam.TeamList.Contains(player))
                {
                    changedPlayer.Add(player);
                }

            }

            foreach (Footballer foot in statistics.MinorInjuredFootballers)
            {
                var player = (Player)foot;
                if (PlayerTeam.TeamList.Contains(player))
                {
                    // LightInjuredPlayers.Add returns false for a footballer already recorded, so
                    // a minor injury repeated in the running list of a later period is applied and
                    // reported only once.
                    if (PlayerTeam.HalfTimeFormation.LightInjuredPlayers.Add(player))
                    {
                        player.SetInjury(InjuryType.Light, true);
                        changedPlayer.Add(player);
                    }
                }
                else if (OpponentTeam.TeamList.Contains(player))
                {
                    // Only a bot's formation records the injury; a remote opponent's injury is
                    // still set on the footballer, with false as the second argument.
                    if (PlayWithBot)
                        OpponentTeam.HalfTimeFormation.LightInjuredPlayers.Add(player);
                    player.SetInjury(InjuryType.Light, false);
                }
            }

            return changedPlayer;
        }

        private HashSet<Player> UpdateCardsFromStatistics(TimeNumber time, TeamType ourTeamType)
        {
            var updatedPlayers = new HashSet<Player>();
            foreach (Footballer foot in GetRedCardedPlayersThisTime(time))
            {
                var player = (Player)foot;
                // Each new red card also sets the disqualification flag for this match type.
                // Yellow cards only raise the counter, and only red-carded own footballers are
                // returned.
                player.RedCards++;
                player.DisqualificationFlag = player.DisqualificationFlag.SetFlag(Type);
                if (PlayerTeam.TeamList.Contains(player))
                {
                    updatedPlayers.Add(player);
                }

            }
            foreach (Footballer foot in GetYellowCardedPlayersThisTime(time))
            {
                var player = (Player)foot;
                player.YellowCards++;
            }
            return updatedPlayers;
        }


        /// <summary>
        /// Relies on the enum order FIRST, SECOND, EXTRA, PENALTY_SHOOTOUT. The first half has no
        /// previous statistics and returns null.
        /// </summary>
        private Statistics GetPrevStatistic(TimeNumber curTime)
        {
            Statistics stat = null;

            // Also returns null when the previous period was never generated. The arithmetic works
            // because the enum values are consecutive.
            if (curTime > TimeNumber.FIRST_TIME && _matchTimes[curTime - 1] != null)
                stat = _matchTimes[curTime - 1].Stats;

            return stat;
        }

        public TimeRecord GetTime(TimeNumber time)
        {
            // For periods that will not be played this returns the null entry. It throws through
            // NeedGenerateTime when extra time or the shootout is asked for before the period
            // before it.
            if (NeedGenerateTime(time))
            {
                GenerateTime(time);
            }
            return _matchTimes[time];
        }

        /// <summary>
        /// Extra time is played only in non-PVP matches, and it and the penalty shootout after it
        /// only when the previous period ended level. The score in its last frame decides. Throws if the previous period was not
        /// generated first.
        /// </summary>
        private bool NeedGenerateTime(TimeNumber time)
        {
            switch (time)
            {
                case TimeNumber.FIRST_TIME:
                case TimeNumber.SECOND_TIME:
                    return true;
                case TimeNumber.EXTRA_TIME:
                    if (_matchType == Library11x11.MatchType.EXPOSITION)
                        return false;
                    if (_matchTimes[TimeNumber.SECOND_TIME] == null)
                        throw new ArgumentException("Need generate SECOND_TIME!!");
                    // The deciding score is read from the last frame of the period. Example: a
                    // second half whose last frame shows 1-1 in a PLAYOFF match needs extra time.
                    var lastKeyFrame = _matchTimes[TimeNumber.SECOND_TIME].Frames[_matchTimes[TimeNumber.SECOND_TIME].Frames.Count - 1].scores;
                    return lastKeyFrame.Guest == lastKeyFrame.Home;
                case TimeNumber.PENALTY_SHOOTOUT:
                    if (_matchTimes[TimeNumber.EXTRA_TIME] == null)
                        throw new ArgumentException("Need generate EXTRA_TIME!!");
                    var lastKeyFrame2 = _matchTimes[TimeNumber.EXTRA_TIME].Frames[_matchTimes[TimeNumber.EXTRA_TIME].Frames.Count - 1].scores;
                    return lastKeyFrame2.Guest == lastKeyFrame2.Home;
                default:
                    return false;
            }
        }

        #region ViewerMessages

        public void OnViewerReadyToGenerate(Viewer.ViewerController viewer)
        {

            // The viewer is stored first so that Pause and GenerateTime can reach it.
            _viewer = viewer;
            if (Restoring != RestoreType.None)
            {
                // Playback seconds are frame counts divided by Generator.KeyFramesByRealSecond.
                // fullSeconds sums the periods before the current one, curSeconds is the current
                // period and allSecond is the total.
                var fullSeconds = 0f;
                
                var curSeconds = 0f;
                var allSecond = 0f;
                foreach (var frame in _matchTimes)
                {
                    if (frame.Value != null)
                    {
                        // Every regenerated period is handed to the new viewer in dictionary order
                        // before rewinding.
                        _viewer.ProcessFrames(frame.Value);
                        if (frame.Key != _currentTimeNumber)
                        {
                            fullSeconds += frame.Value.Frames.Count / Generator.KeyFramesByRealSecond;
                        }
                        else { curSeconds = frame.Value.Frames.Count / Generator.KeyFramesByRealSecond; }

                        allSecond += frame.Value.Frames.Count / Generator.KeyFramesByRealSecond;
                    }
                }

                if (Restoring == RestoreType.InTime)
                {
                    if (_needWaitOpponentInRestore)
                    {
                        // The opponent has not requested the view yet, so playback is rewound to
                        // the start of the current period and paused until StartViewTime unpauses
                        // it.
                        fullSeconds = allSecond - curSeconds;
                        Pause = true;
                        _needWaitOpponentInRestore = false;
                        Game.ServerEventSystem.Add(ServerEvent.PvpStartViewEvent, StartViewTime, ServerConnection.ServerEventPriority.High);
                    }
                    else
                    {
                        // The offset comes from Utils.GetTimeToServerEndTime for MatchStartTime,
                        // and the result is capped to [0, allSecond]. Example: 120 with a total of
                        // 90 rewinds to 90; -5 rewinds to 0.
                        fullSeconds -= Utils.GetTimeToServerEndTime(MatchStartTime);
                        fullSeconds = Mathf.Clamp(Mathf.Min(fullSeconds, allSecond), 0, float.MaxValue);
                        Pause = false;
                    }
                    _viewer.RewindOn(fullSeconds);
                }
                else
                {
                    // For a restore into the half-time builder, playback jumps to the end of every
                    // generated period and stays paused behind the builder.
                    _viewer.RewindOn(fullSeconds + curSeconds);
                    Pause = true;
                }
                // Cleared so that the following periods take the normal generation and reporting
                // paths.
                Restoring = RestoreType.None;
            }
            else
            {
                // If a remote opponent is not ready yet, nothing is generated here;
                // PvPOpponentReady generates the period when it arrives, because the viewer is now
                // set.
                if (OpponentReady)
                {
                    _currentTimeNumber = TimeNumber.FIRST_TIME;
                    GenerateTime(_currentTimeNumber);
                }
                
            }
        }

        public void OnViewerReadyToShowMatch()
        {
            // Player statistics are updated every time the viewer is ready to show a period,
            // whatever branch follows.
            var changedPlayers = UpdatePlayersFromStatistics(_currentTimeNumber, OpponentTeam.IsGuest ? TeamType.HOME : TeamType.GUEST);
                

            if (Restoring == RestoreType.None && OpponentTeam is PVPTeam)
            {
                // Normal PVP flow: the start-view handler is registered before the period result
                // is sent, and the viewer waits for the server's go-ahead.
                Game.ServerEventSystem.Add(ServerEvent.PvpStartViewEvent, StartViewTime, ServerConnection.ServerEventPriority.High);
                Game.ServerEventSystem.Request(ServerEvent.PvpReadyToViewTime, Game.ServerEventSystem.Protocol.PackToSFS(GetTimeResult(changedPlayers)) );

                Debug.Log(_currentTimeNumber + " frames " + _matchTimes[_currentTimeNumber].Frames.Count);

            }
            else if (Restoring != RestoreType.InHalfTimeBuilder)
            {
                // During a restore the report is sent at most once, and MatchStartTime is reset to
                // local time from Utils.GetSelravexTimeMs.
                if (_needSendRequestInRestore)
                {
                    MatchStartTime = Utils.GetSelravexTimeMs();
                    Game.ServerEventSystem.Request(ServerEvent.PvpReadyToViewTime, Game.ServerEventSystem.Protocol.PackToSFS(GetTimeResult(changedPlayers)));
                    _needSendRequestInRestore = false;

                    Debug.Log(_currentTimeNumber + " frames " + _matchTimes[_currentTimeNumber].Frames.Count);
                }

            }

            Debug.Log("[OnViewerReadyToShowMatch] _currentTimeNumber " + _currentTimeNumber);
            Game.TutorController.ViewerReadyShowMatch();
        }


        private PvPTimeView GetTimeResult(ICollection<Player> changedPlayers)
        {
            // The report uses first team for home and second team for guest, matching how GetOrder
            // assigns the sides.
            var result = new selrizo.PvPTimeView();
            var timeResult = new PvPTimeResult();

            result.MatchId = CurrentMatchId;
            result.State = _currentTimeNumber.ToPvPState();
            // The length is in playback seconds, computed in the same way as the rewind in
            // OnViewerReadyToGenerate.
            result.TimeLengthSec = _matchTimes[_currentTimeNumber].Frames.Count / Generator.KeyFramesByRealSecond;

            timeResult.MatchId = CurrentMatchId;
            timeResult.State = _currentTimeNumber.ToPvPState();
            timeResult.MatchPerksCount = 0;

            timeResult.FirstTeamScore = new TeamScore();
            timeResult.SecondTeamScore = new TeamScore();

            var score = new Scores(_matchTimes[_currentTimeNumber].Stats.Scores);
            // A score of -1/-1 marks "no shootout points".
            var pointsExtraTimeScore = new Scores(-1, -1);
            // After the penalty shootout, the shootout goals (total minus the score after extra
            // time) go in the penalty fields. The main score then stays at the score after extra
            // time.
            if (_currentTimeNumber == TimeNumber.PENALTY_SHOOTOUT)
            {
                // Example: 2-2 after extra time and 6-5 after the shootout give penalty fields of
                // 4 and 3, with the main score kept at 2-2.
                pointsExtraTimeScore = new Scores(score.Home - _matchTimes[TimeNumber.EXTRA_TIME].Stats.Scores.Home, score.Guest - _matchTimes[TimeNumber.EXTRA_TIME].Stats.Scores.Guest);
                score = new Scores(_matchTimes[TimeNumber.EXTRA_TIME].Stats.Scores);
            }

            // Tells the server whether the match ends after this period.
            result.FinalTime = IsItLastTime;

            timeResult.FirstTeamScore.Score = score.Home;
            timeResult.SecondTeamScore.Score = score.Guest;
            timeResult.FirstTeamScore.Penalty = pointsExtraTimeScore.Home;
            timeResult.SecondTeamScore.Penalty = pointsExtraTimeScore.Guest;

            // When the opponent is the guest, the player's own profile id goes in the first (home)
            // slot; otherwise the slots are swapped.
            timeResult.FirstTeamScore.ProfileId = OpponentTeam.IsGuest ? Game.Profile.DetailedProfile.ProfileId : OpponentTeam.ProfileID;
            timeResult.SecondTeamScore.ProfileId = OpponentTeam.IsGuest ? OpponentTeam.ProfileID : Game.Profile.DetailedProfile.ProfileId;
            
            result.LastTimeResult = timeResult;
            foreach (var player in changedPlayers)
            {
                result.Kickers.Add(Game.ServerEventSystem.Protocol.GetUpdatedKickerFromState(player));
            }

            // The log prints the player's score first, whichever side the player is on.
            if (OpponentTeam.IsGuest)
            {
                Debug.Log("<color=red> MatchId:" + CurrentMatchId + "   Player:" + timeResult.FirstTeamScore.Score +
                      " ProfileId:" + timeResult.FirstTeamScore.ProfileId + "  Opponent:" + timeResult.SecondTeamScore.Score +
                      " ProfileId:" + timeResult.SecondTeamScore.ProfileId + " FinalTime:" + result.FinalTime + "</color>");
            }
            else
            {
                Debug.Log("<color=red> MatchId:" + CurrentMatchId + "   Player:" + timeResult.SecondTeamScore.Score +
                      " ProfileId:" + timeResult.SecondTeamScore.ProfileId + "  Opponent:" + timeResult.FirstTeamScore.Score +
                      " ProfileId:" + timeResult.FirstTeamScore.ProfileId + " FinalTime:" + result.FinalTime + "</color>");
            }

            return result;
        }

        public void OnViewerTimeEnded()
        {
            // Cleared so that the next period waits for the opponent's ready event again.
            OpponentTeam.ReadyForTime = false;

            // Formations are updated from this period's statistics before the next period or the
            // match end is handled.
            UpdateFormations();

            if (IsItLastTime)
            {
                OnMatchEnd();
                Game.TutorController.OnMatchEnd();
                Debug.Log("OnMatchEnd");
            }
            else
            {
                Game.Preloader.Show(Preloader.PreloaderType.Blur);
                // For a middle period the server is told the view ended. OnPvpPrepareTeam then
                // hides the blur preloader and moves on.
                Game.ServerEventSystem.Request(ServerEvent.EndViewPvpTime,
                    Game.ServerEventSystem.Protocol.GetPvPTimeView(
                        CurrentMatchId,
                        _currentTimeNumber.ToPvPState(), 0));
                
                Game.ServerEventSystem.Add(ServerEvent.PvpPrepareTeam, OnPvpPrepareTeam, ServerConnection.ServerEventPriority.High);
            }
        }

        public void OnMatchEnd()
        {
            // The finish handler is registered before the request, and the reply fills
            // LastMatchInfo.Rewards.
            Game.ServerEventSystem.Add(ServerEvent.PvpMatchFinish, MatchFinished, ServerConnection.ServerEventPriority.Default);
            Game.ServerEventSystem.Request(ServerEvent.PvpMatchFinish, Game.ServerEventSystem.Protocol.GetInt64Value(CurrentMatchId));

            // The result is read before ResetPlayersData and before the handlers for the match
            // start and opponent formation are removed.
            LastMatchInfo.Result = GetMatchResult();

            ShowMatchStatisticAfterTime();

            ResetPlayersData();

            LastMatchInfo.Opponent = OpponentTeam;

            
            Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived);
            Game.WindowsManager.RemoveFromStack("Main", PrefabNames.TeamBuilder);
            // In a tournament the window stack is rebuilt so that leaving the match returns to the
            // tournament schedule.
            if (Type == MatchType.PvPTournament)
            {
                Game.WindowsManager.ClearStack();
                Game.WindowsManager.AddToStack("Main", PrefabNames.TournamentScheduleWindow, true);
            }
        }

        public void ShowMatchStatisticAfterTime()
        {
            Game.WindowsManager.OpenWindow(PrefabNames.MatchStatisticWindow, true);
            if (_viewer)
            {
                _viewer.HideMatchUI();
            }
        }

        public void OnCloseMatchStatistic()
        {
            // In the last period, rewards may still be on their way. If so, a blur preloader is
            // shown and MatchFinished opens the result window once they arrive.
            if (IsItLastTime)
            {
               if (LastMatchInfo.Rewards != null)
                {
                    ShowPvPMatchResult();
                }
                else
                {
                    _needToShowPvPMatchResult = true;
                    Game.Preloader.Show(Preloader.PreloaderType.Blur);
                }
            }
            else
            {
                // Otherwise the half-time builder opens for the next period.
                Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, Builder.BuilderType.HalfTime);
            }
        }

        public void OnCloseMatchRewards()
        {
            // MatchFinished may have changed CurrentLeague since Type stored the starting league;
            // a change opens the league window, and closing that window ends the match through
            // OnCloseLeagueChange.
            if(Type == MatchType.PvPLeague && LastMatchInfo.MatchStateInfo != Game.State.LeagueManager.CurrentLeague)
            {
                Game.WindowsManager.OpenWindow(PrefabNames.LeagueChangeWindow);
            }
            else
            {
                ClearAll();

                // The main scene is loaded only when a viewer is attached.
                if (_viewer != null)
                {
                    Game.SceneLoader.LoadScene("Main", true);
                }
            }
        }

        public void OnCloseLeagueChange()
        {
            ClearAll();
            Game.SceneLoader.LoadScene("Main", true);
        }

        #endregion

        private void MatchFinished(object arg)
        {
            // One-shot: the handler removes itself, then stores the rewards and applies the
            // server's injuries and cards to the player's team.
            Game.ServerEventSystem.Remove(ServerEvent.PvpMatchFinish, MatchFinished);
            MatchFinish completeMatch = arg as MatchFinish;
            LastMatchInfo.Rewards = completeMatch;
            Game.State.Team.UpdatePlayersAfterMatch(completeMatch.KickersInjuries, completeMatch.KickersCards);
            if (LastMatchInfo.Rewards.League != null)
            {
                Game.State.LeagueManager.CurrentLeague = LastMatchInfo.Rewards.League.Value;
            }

            // Covers the case where the statistics window was closed before these rewards arrived.
            if (_needToShowPvPMatchResult)
            {
                Game.Preloader.Hide();
                ShowPvPMatchResult();
            }

            if (completeMatch.WonTournament != null)
            {
                Debug.Log("Won tour: " + completeMatch.WonTournament.Id + "  Tier: " + completeMatch.WonTournament.Tier);
                Game.State.PvPTournamentManager.OnPvpTournamentWin(completeMatch.WonTournament);
            }

            if (Type == MatchType.PvPLeague)
            {
                Game.State.Top100Manager.OnLegueMatchPlayed(LastMatchInfo.Result);
            }
        }

        private void StartViewTime(object obj)
        {
            // One-shot: playback resumes when the server says both sides may view the period.
            Game.ServerEventSystem.Remove(ServerEvent.PvpStartViewEvent, StartViewTime);
            Pause = false;
        }

        public void ClearAll()
        {
            _matchTimes = new Dictionary<TimeNumber, TimeRecord>
            {
                {TimeNumber.FIRST_TIME, null},
                {TimeNumber.SECOND_TIME, null},
                {TimeNumber.EXTRA_TIME, null},
                {TimeNumber.PENALTY_SHOOTOUT, null}
            };
            _matchOrder = null;
            OpponentTeam = null;
            _needToShowPvPMatchResult = false;
            _needSendRequestInRestore = false;
            _needWaitOpponentInRestore = false;
            CurrentMatchId = 0;
            MatchStartTime = 0;
            Seed = 0;
            // Setting None leaves LastMatchInfo and _matchType as they are, so result windows can
            // still read them. _viewer and _currentTimeNumber are not reset here either.
            Type = MatchType.None;
            Restoring = RestoreType.None;
        }

        private void ResetPlayersData()
        {
            // Card counters are cleared only for the player's own footballers.
            foreach (Player player in PlayerTeam.TeamList)
            {
                player.RedCards = 0;
                player.YellowCards = 0;
            }
        }

        private void UpdateFormations()
        {
            // Only the player's team and a bot are updated here, because a remote opponent's
            // formation comes from the server.
            PlayerTeam.UpdateHalfTimeFormation(_matchTimes[_currentTimeNumber].Stats);
            if (PlayWithBot)
                OpponentTeam.UpdateHalfTimeFormation(_matchTimes[_currentTimeNumber].Stats);
        }

        #region ServerResponses

        private void PvpOpponentReceived(object obj)
        {
            // Both start events may have this handler registered, so it is removed from both.
            Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueStartTutorialMatch, PvpOpponentReceived);

            var timeOrder = obj as PvPTimeOrder;
            if (timeOrder == null)
            {
                Debug.LogError("PvPTimeOrder == null");
                return;
            }

            // If the player is the first team, the opponent is the second team and is the guest,
            // which makes the player home.
            if (Game.Profile.DetailedProfile.ProfileId == timeOrder.First.ProfileId)
            {
                OpponentTeam = new PVPTeam(timeOrder.Second, true);
            }
            else
            {
                OpponentTeam = new PVPTeam(timeOrder.First, false);
            }
            MatchStartTime = timeOrder.TimeoutEnd;
            CurrentMatchId = timeOrder.MatchId;
            Seed = (int)timeOrder.TimeSeed;
            // Only tournament matches listen for the opponent's formation before the period
            // starts.
            if (_opponentType == MatchType.PvPTournament)
            {
                Game.ServerEventSystem.Add(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived, ServerConnection.ServerEventPriority.High);
            }
        }


        public void PvPOpponentReady(object obj)
        {
            // The formation listener stops here because the ready event carries the final
            // formation.
            Game.ServerEventSystem.Remove(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady);

            var readyInfo = obj as PvPTimeInfo;

            if (readyInfo.OppTeamSync != null)
            {
                // When the server sends a team sync, the opponent is rebuilt but keeps its home or
                // guest side.
                OpponentTeam = new PVPTeam(readyInfo.OppTeamSync, OpponentTeam.IsGuest);
            }

            OpponentTeam.FormationReceived(readyInfo.Formation);
            OpponentTeam.ReadyForTime = true;
            Seed = readyInfo.TimeSeed;

            // Without a viewer, generation waits for OnViewerReadyToGenerate, which now sees the
            // opponent as ready.
            if (_viewer != null)
            {
                GenerateTime(NextTimeNumber);
            }

        }


        public void PvPOpponentFormationReceived(object obj)
        {
            var opponentFormation = obj as PvPTimeInfo;
            // Can be called many times until PvPOpponentReady or OnMatchEnd removes it.
            OpponentTeam.FormationReceived(opponentFormation.Formation);
        }


        /// <summary>
        /// Before the penalty shootout the period starts right away with no builder. For other
        /// periods the new deadline is stored and the statistics window opens.
        /// </summary>
        public void OnPvpPrepareTeam(object obj)
        {
            // Hides the preloader shown by OnViewerTimeEnded. For periods other than the shootout,
            // the payload is expected to be a common.Timestamp.
            Game.Preloader.Hide();
            if(NextTimeNumber == TimeNumber.PENALTY_SHOOTOUT)
            {
                StartPvPTime();
            }
            else
            {
                var timestamp = obj as common.Timestamp;
                MatchStartTime = timestamp.Value;
                
                ShowMatchStatisticAfterTime();
            }
        }

        public MatchRewardsWindow ShowPvPMatchResult()
        {
            LastMatchInfo.SponsorPack = null;
            // The first reward pack whose IndexInPlayerPacksList is not yet held by the manager is
            // shown as new. This check runs before the manager is given this match's packs.
            if (LastMatchInfo.Rewards.SponsorPacks != null && LastMatchInfo.Rewards.SponsorPacks.Packs != null)
            {
                foreach (var pack in LastMatchInfo.Rewards.SponsorPacks.Packs)
                {
                    if (Game.State.SponsorPacksManager.SponsorPacks.Find(p => p.IndexInPlayerPacksList == pack.IndexInPlayerPacksList) == null)
                    {
                        LastMatchInfo.SponsorPack = pack;
                        break;
                    }
                }
            }
            
            Game.State.SponsorPacksManager.OnMatchResult(LastMatchInfo.Rewards.SponsorPacks);

            var rewardWindow = Game.WindowsManager.OpenWindow<MatchRewardsWindow>(PrefabNames.MatchRewardsWindow, LastMatchInfo);
            rewardWindow.ResetAnimator();
            return rewardWindow;
        }

        #endregion

        public void OnPvpTechWinEvent(object obj = null)
        {
            // The server ends the match as a technical win. Open windows close and the viewer is
            // paused and ended before the result window opens.
            LastMatchInfo.Rewards = obj as MatchFinish;
            Game.WindowsManager.CloseWindows(false);

            if (_viewer != null)
            {
                Pause = true;
                _viewer.OnMatchEnd();
            }

            Game.Preloader.Hide();
            ResetPlayersData();

            LastMatchInfo.Opponent = OpponentTeam;
            LastMatchInfo.Result = PlayerMatchResult.Victory;
            LastMatchInfo.ResultType = MatchResultType.TechWin;
            ShowPvPMatchResult();
            Game.State.Team.UpdatePlayersAfterMatch(LastMatchInfo.Rewards.KickersInjuries, LastMatchInfo.Rewards.KickersCards);
            if (LastMatchInfo.Rewards.WonTournament != null)
            {
                Debug.LogError("Won tour: " + LastMatchInfo.Rewards.WonTournament.Id + "  Tier: " + LastMatchInfo.Rewards.WonTournament.Tier);
                Game.State.PvPTournamentManager.OnPvpTournamentWin(LastMatchInfo.Rewards.WonTournament);
            }

            // Every match handler is removed so that no later replies act on this match.
            ClearAllEvents();
            Game.WindowsManager.RemoveFromStack("Main", PrefabNames.TeamBuilder);
        }

        public void AutoTechLoose()
        {
            // A local technical loss with empty rewards; no request is sent to the server here.
            LastMatchInfo.Opponent = OpponentTeam;
            LastMatchInfo.Result = PlayerMatchResult.Defeat;
            LastMatchInfo.ResultType = MatchResultType.TechLoss;
            LastMatchInfo.Rewards = new MatchFinish();
            var rewardWindow = Game.WindowsManager.OpenWindow<MatchRewardsWindow>(PrefabNames.MatchRewardsWindow, LastMatchInfo);
            rewardWindow.ResetAnimator();
        }

        private void ClearAllEvents()
        {
            Game.ServerEventSystem.Remove(ServerEvent.PvpMatchFinish, MatchFinished);
            Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueStartTutorialMatch, PvpOpponentReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpStartViewEvent, StartViewTime);
            Game.ServerEventSystem.Remove(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived);
            Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady);
            Game.ServerEventSystem.Remove(ServerEvent.PvpTechWin, OnPvpTechWinEvent);
        }

        public string RestoreMatch(MatchRestore restore)
        {
            CurrentMatchId = restore.MatchId;

            // Setting Type resets LastMatchInfo. The window stack for that match type is then
            // rebuilt so that leaving the match goes back to the right screen.
            Type = (MatchType)restore.Type;
            switch (Type)
            {
                case MatchType.None:
                    break;
                case MatchType.PvPLeague:
                    Game.WindowsManager.AddToStack("Main", PrefabNames.PvpLeagueWindow, true);
                    break;
                case MatchType.PvEChampionship:
                    
                    break;
                case MatchType.PvEWorldTour:
                    Game.WindowsManager.AddToStack("Main", PrefabNames.MatchCentre, true);
                    Game.WindowsManager.AddToStack("Main", PrefabNames.WorldTournamentScheduleWindow, true);
                    break;
                case MatchType.PvPTournament:
                    Game.WindowsManager.AddToStack("Main", PrefabNames.MatchCentre, true);
                    Game.WindowsManager.AddToStack("Main", PrefabNames.TournamentScheduleWindow, true);
                    break;
            }

            var playerId = Game.Profile.DetailedProfile.ProfileId;

            // Sides are assigned as in PvpOpponentReceived: if the player is the first team, the
            // opponent is the guest.
            if (playerId == restore.FirstTeam.ProfileId)
            {
                OpponentTeam = new PVPTeam(restore.SecondTeam, true);
            }
            else
            {
                OpponentTeam = new PVPTeam(restore.FirstTeam, false);
            }

            Seed = restore.TimeStates[0].TimeSeed;
            MatchStartTime = restore.StartViewTime;
            Game.ServerEventSystem.Add(ServerEvent.PvpTechWin, OnPvpTechWinEvent, ServerConnection.ServerEventPriority.High);
            // Every path through the loop body returns, so only the last recorded state decides
            // the outcome. An empty list returns an empty string. The return value names the scene
            // to load.
            for (int index = restore.TimeStates.Count - 1; index >= 0; --index)
            {
                if (restore.TimeStates[index].FirstFormation != null && restore.TimeStates[index].SecondFormation != null)
                {
                    // With both formations present: a LineUp state goes back to the pre-match
                    // builder, and any other state replays into the running period with the screen
                    // kept awake.
                    if (restore.TimeStates[index].PvpState == PvPState.LineUp)
                        return RestoreToBeforeMatchBuilder(restore);

                    RestoreToTime(restore);
                    Screen.sleepTimeout = SleepTimeout.NeverSleep;
                    return "Viewer 3D";
                }

                // With a formation missing, the match resumes in the pre-match builder for LineUp,
                // or in the half-time builder for any other state.
                if (restore.TimeStates[index].PvpState == PvPState.LineUp)
                {
                    return RestoreToBeforeMatchBuilder(restore);
                }

                RestoreToHalfTimeBuilder(restore);
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                return "Viewer 3D";
            }
            return String.Empty;
        }

        private void RestoreToTime(MatchRestore restore)
        {
            Restoring = RestoreType.InTime;
            // The opponent is marked ready so that playback of the running period does not wait
            // for a ready event.
            OpponentTeam.ReadyForTime = true;
            GenerateRestoredTimes(restore);
        }

        private void RestoreToHalfTimeBuilder(MatchRestore restore)
        {
            Restoring = RestoreType.InHalfTimeBuilder;
            GenerateRestoredTimes(restore);
            
            var playerId = Game.Profile.DetailedProfile.ProfileId;
            var lastState = restore.TimeStates[restore.TimeStates.Count - 1].PvpState;
            var playerFormation = restore.PlayerFormationForPvPState(lastState, playerId);
            // If the player had already sent a formation for the last state, only the opponent's
            // ready event is awaited. Otherwise the opponent counts as ready if its formation
            // exists, and the half-time builder is stacked over the viewer.
            if (playerFormation != null)
            {
                OpponentTeam.ReadyForTime = false;
                Game.ServerEventSystem.Add(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady, ServerConnection.ServerEventPriority.High);
            }
            else
            {
                OpponentTeam.ReadyForTime = restore.OpponentFormationForPvPState(lastState, playerId) != null;
                Game.WindowsManager.AddToStack("Viewer 3D", PrefabNames.TeamBuilder, true, Builder.BuilderType.HalfTime, true);
            }
        }

        private string RestoreToBeforeMatchBuilder(MatchRestore restore)
        {
            var playerId = Game.Profile.DetailedProfile.ProfileId;
            var opponentFormation = restore.OpponentFormationForPvPState(PvPState.LineUp, playerId);
            var playerFormation = restore.PlayerFormationForPvPState(PvPState.LineUp, playerId);
            // The opponent counts as ready only if the server holds its line-up.
            OpponentTeam.ReadyForTime = opponentFormation != null;
            if (opponentFormation != null)
            {
                OpponentTeam.FormationReceived(opponentFormation);
            }

            // If the player had already submitted, the match resumes in the viewer scene waiting
            // for the opponent. Otherwise the pre-match builder opens in the main scene.
            if (playerFormation != null)
            {
                PlayerTeam.PrepareForTime(NextTimeNumber);
                Game.ServerEventSystem.Add(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived, ServerConnection.ServerEventPriority.High);
                Game.ServerEventSystem.Add(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady, ServerConnection.ServerEventPriority.High);
                return "Viewer 3D";
            }
            else
            {
                Game.ServerEventSystem.Add(ServerEvent.PvpReceiveFormationEvent, PvPOpponentFormationReceived, ServerConnection.ServerEventPriority.High);
                Game.WindowsManager.AddToStack("Main", PrefabNames.TeamBuilder, true, Builder.BuilderType.BeforeMatch, true);
                return "Main";
            }
        }

        private void GenerateRestoredTimes(MatchRestore restore)
        {
            var playerId = Game.Profile.DetailedProfile.ProfileId;
            for (int index = 0; index < restore.TimeStates.Count; index++)
            {
                TimeState state = restore.TimeStates[index];
                // LineUp states and states missing a formation produced no period, so they are
                // skipped.
                if (state.PvpState == PvPState.LineUp || state.FirstFormation == null || state.SecondFormation == null)
                    continue;

                // Formations and the seed are set from each state before that period is
                // regenerated, so each period is rebuilt from its own recorded formations and
                // seed.
                PlayerTeam.UpdateHalfTimeFormation(new Formation(restore.PlayerFormationForPvPState(state.PvpState, playerId)));
                OpponentTeam.FormationReceived(restore.OpponentFormationForPvPState(state.PvpState, playerId));

                Seed = state.TimeSeed;

                // These flags are overwritten on every pass, so the last played state decides
                // them.
                _needSendRequestInRestore = state.NeedSendRequest;
                _needWaitOpponentInRestore = !state.OppenentSentRequest;

                GenerateTime(state.PvpState.FromPvPState());
                // Formations move on after every period except the last one when restoring into a
                // running period. In that case OnViewerTimeEnded updates them once playback of
                // that period finishes.
                if (index < restore.TimeStates.Count - 1 || Restoring == RestoreType.InHalfTimeBuilder)
                {
                    UpdateFormations();
                }
            }
        }
    }
}
