/*
 * Picks an automatic line-up for the current team by building a greedy player-to-position
 * assignment for each configured position scheme, then filtering the results. PlayerPowers scores
 * every fieldable player on every position, and the extension methods pick players from a pool of
 * these scores and rate a finished assignment. Both public entry points run the same build: each
 * scheme is assigned twice, forwards and backwards, the better pass is kept, and only schemes with
 * the most players on their own positions and a level sum near the best survive. Pro and top modes
 * keep separate lists and rotation indices, which ClearShemes resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Library11x11;
using GameLogic;
public class AutoSchemesCombination
{
    /// <summary>
    /// Scores one player on each position. Equality compares the player reference only, so
    /// List.Remove(new PlayerPowers(p)) finds the pooled entry for p through IEquatable even though
    /// its posPowers differ.
    /// </summary>
    public class PlayerPowers : IEquatable<PlayerPowers>
    {
        public Player player;

        public class PositionPower
        {
            /// <summary>
            /// 500 plus the player's level on the player's Position or CombinationPosition, and 0
            /// on any other position.
            /// </summary>
            public int powerMain;
            /// <summary>
            /// Tie-breaker after powerMain in both pickers; CalcPowerOnPosition leaves it at 0.
            /// </summary>
            public int powerAdd;
        }

        /// <summary>
        /// The pickers index this directly, so querying a position that was never calculated throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<Positions,PositionPower> posPowers = new Dictionary<Positions, PositionPower>();
        
        public PlayerPowers(Player p)
        {
            player = p;
        }

        /// <summary>
        /// Overwrites any earlier entry for pos. Example: LevelWithBonuses 37 in top mode gives
        /// powerMain 537 on the player's own position and 0 everywhere else, so a natural player
        /// outranks every non-natural one unless a level is -500 or lower.
        /// </summary>
        public void CalcPowerOnPosition(Positions pos, bool isProMode)
        {
            if (player == null)
                throw new NullReferenceException("Player not set! Cant calculate power on position " + pos);

            PositionPower pp = new PositionPower();

            if (player.Position == pos || player.CombinationPosition == pos)
            {
                if (isProMode)
                    pp.powerMain = 500 + player.ProLevel;
                else
                    pp.powerMain = 500 + player.LevelWithBonuses;
            }
                         
            posPowers[pos] = pp;
        }

        /// <summary>
        /// Callers pass the full _allPositions list so that every position a picker may query has
        /// an entry.
        /// </summary>
        public void CalcPowerOnPosition(List<Positions> allPositions, bool isProMode)
        {
            foreach (var pos in allPositions) {
                CalcPowerOnPosition(pos, isProMode);
            }
        }

        public bool Equals(PlayerPowers other)
        {
            if (other == null)
                return false;

            return player == other.player;
        }
    }

    /// <summary>
    /// Per-mode scheme lists, where null means the list must be built from the team. The LastIndex
    /// fields hold which surviving scheme AutoSetupTeamScheme applies next in that mode.
    /// </summary>
    private List<Dictionary<Player, Positions>> _fullTopSchemes = null;
    private List<Dictionary<Player, Positions>> _fullProSchemes = null;
    private int _fullTopSchemesLastIndex = 0;
    private int _fullProSchemesLastIndex = 0;

    /// <summary>
    /// Every position a player is scored on; a scheme position missing from here would make the
    /// posPowers lookups in the pickers fail.
    /// </summary>
    private static readonly List<Positions> _allPositions =
    new List<Positions>()
    {
        Positions.GK, Positions.LD, Positions.CD, Positions.RD, Positions.LWD,
        Positions.DM, Positions.RWD, Positions.LM, Positions.CM,
        Positions.RM, Positions.LW, Positions.AM, Positions.RW,
        Positions.LF, Positions.CF, Positions.RF
    };

    /// <summary>
    /// Read from the global parameters on each access. Schemes whose level sum falls more than this
    /// below the best are dropped.
    /// </summary>
    public int MaxTopProDelta
    {
        get { return Game.Parameters.GlobalParams.CurrentDeltaOnField; }
    }

    /// <summary>
    /// Makes the next call in either mode build its list again, and restarts the rotation from the
    /// first scheme.
    /// </summary>
    public void ClearShemes()
    {
        _fullTopSchemes = null;
        _fullProSchemes = null;
        _fullProSchemesLastIndex = 0;
        _fullTopSchemesLastIndex = 0;
    }

    /// <summary>
    /// Builds the candidate schemes when this mode's list is null and returns the level sum of the
    /// best one; the ranking rules are in the build steps below.
    /// </summary>
    public int GetBestSchemePower(Formation formation, bool isProMode)
    {
        var fullSchemes = isProMode ? _fullProSchemes : _fullTopSchemes;
        if (fullSchemes == null)
        {
            fullSchemes = new List<Dictionary<Player, Positions>>();
            var schemesWithoutGK = Game.Parameters.AutoSchemeParams.Schemes;
            var playersPower = new List<PlayerPowers>();
            // Only players for whom CanBeOnField returns true enter the pool.
            foreach (var player in Game.State.Team.TeamList)
            {
                CanBeOnFieldProblem canOnFieldProblem = CanBeOnFieldProblem.None;
                if (player.CanBeOnField(out canOnFieldProblem))
                {
                    var pp = new PlayerPowers(player);
                    pp.CalcPowerOnPosition(_allPositions, isProMode);
                    playersPower.Add(pp);
                }
            }
            for (int i = 0; i < schemesWithoutGK.Count; i++)
            {
                // Each scheme starts from a fresh copy of the pool, so picks made for one scheme
                // never remove players from another.
                var listPlayerPowers = new List<PlayerPowers>(playersPower);
                var positions = schemesWithoutGK[i].EnumPositions;
                var badPlayerPos = new List<Positions>();
                // Placeholder so that index i exists for the assignment at the end of this
                // iteration.
                fullSchemes.Add(new Dictionary<Player, Positions>());
                var scheme1 = new Dictionary<Player, Positions>();
                var scheme2 = new Dictionary<Player, Positions>();
                // First pass, in the scheme's own order: each position takes the best remaining
                // natural player, and positions with none are deferred.
                foreach (var pos in positions)
                {
                    var bestPlayer = listPlayerPowers.GetBestPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme1.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                        // Once a goalkeeper is placed, every other player whose main Position is
                        // GK leaves the pool, so spare keepers are not used on outfield or
                        // deferred positions.
                        if (pos == Positions.GK)
                            listPlayerPowers.RemoveAll((a) => { return a.player.Position == Positions.GK; });
                    }
                    else
                    {
                        badPlayerPos.Add(pos);
                    }
                }
                // Deferred positions are filled from whoever is left. No remaining player is
                // natural to pos here, so every powerMain and powerAdd is 0 and GetWorstPlayer
                // settles on the earliest remaining player with the highest Talent. An empty pool
                // leaves the position unfilled.
                foreach (var pos in badPlayerPos)
                {
                    var bestPlayer = listPlayerPowers.GetWorstPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme1.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                    }
                }
                // The second pass starts again from the full pool and walks the positions from
                // last to first, so a player wanted by two positions goes to the later one; this
                // can change which positions end up deferred.
                listPlayerPowers = new List<PlayerPowers>(playersPower);
                badPlayerPos = new List<Positions>();

                for (int j = positions.Count - 1; j >= 0; j--)
                {
                    var pos = positions[j];
                    var bestPlayer = listPlayerPowers.GetBestPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme2.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                        if (pos == Positions.GK)
                            listPlayerPowers.RemoveAll((a) => { return a.player.Position == Positions.GK; });
                    }
                    else
                    {
                        badPlayerPos.Add(pos);
                    }
                }
                foreach (var pos in badPlayerPos)
                {
                    var bestPlayer = listPlayerPowers.GetWorstPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme2.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                    }
                }
                // Keeps the pass with more players on their own positions; a tie goes to the
                // forward pass.
                fullSchemes[i] = (scheme1.GetCountBestPlayer() >= scheme2.GetCountBestPlayer()) ?
                                   scheme1 :
                                   scheme2;
            }
            int countBestPlayerInBestSchemes = 0; 
            // Orders schemes by natural-player count, highest first, then drops any below the top
            // count. Example: counts 11, 10 and 11 leave the two schemes with 11.
            fullSchemes.Sort((a, b) => { return (a.GetCountBestPlayer() <= b.GetCountBestPlayer()) ? 1 : -1; });
            // With no configured schemes the list is empty, and this index throws
            // ArgumentOutOfRangeException.
            countBestPlayerInBestSchemes = fullSchemes[0].GetCountBestPlayer();
            fullSchemes.RemoveAll((a) => {return a.GetCountBestPlayer() < countBestPlayerInBestSchemes; });
            // Among the survivors, orders by summed level, highest first, and keeps those within
            // MaxTopProDelta of the best. Example: a best sum of 520 with delta 15 keeps every
            // scheme summing to 505 or more.
            fullSchemes.Sort((a, b) => { return (a.GetBest11(isProMode) <= b.GetBest11(isProMode)) ? 1 : -1; });
            var maxTop11 = fullSchemes[0].GetBest11(isProMode);
            fullSchemes.RemoveAll((a) => { return a.GetBest11(isProMode) < (maxTop11 - this.MaxTopProDelta); });
            return maxTop11; 
        }
        // A list that is already built is sorted by level sum, so its first entry is the best.
        return fullSchemes[0].GetBest11(isProMode);
    }

    /// <summary>
    /// Builds the candidate list the same way as GetBestSchemePower when this mode's list is null.
    /// It then places the scheme at the mode's rotation index onto the formation and moves the
    /// index on.
    /// </summary>
    public void AutoSetupTeamScheme(Formation formation, bool isProMode)
    {
        var fullSchemes = isProMode ? _fullProSchemes : _fullTopSchemes;
        int startIndex = isProMode ? _fullProSchemesLastIndex : _fullTopSchemesLastIndex;
        if (fullSchemes == null)
        {
            fullSchemes = new List<Dictionary<Player, Positions>>();
            var schemesWithoutGK = Game.Parameters.AutoSchemeParams.Schemes;
            var playersPower = new List<PlayerPowers>();
            foreach (var player in Game.State.Team.TeamList)
            {
                CanBeOnFieldProblem canOnFieldProblem = CanBeOnFieldProblem.None;
                if (player.CanBeOnField(out canOnFieldProblem))
                {
                    var pp = new PlayerPowers(player);
                    pp.CalcPowerOnPosition(_allPositions, isProMode);
                    playersPower.Add(pp);
                }
            }
            for (int i = 0; i < schemesWithoutGK.Count; i++)
            {
                var listPlayerPowers = new List<PlayerPowers>(playersPower);
                var positions = schemesWithoutGK[i].EnumPositions;
                var badPlayerPos = new List<Positions>();
                fullSchemes.Add(new Dictionary<Player, Positions>());
                var scheme1 = new Dictionary<Player, Positions>();
                var scheme2 = new Dictionary<Player, Positions>();
                foreach (var pos in positions)
                {
                    var bestPlayer = listPlayerPowers.GetBestPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme1.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                        if (pos == Positions.GK)
                            listPlayerPowers.RemoveAll((a) => { return a.player.Position == Positions.GK; });
                    }
                    else
                    {
                        badPlayerPos.Add(pos);
                    }
                }
                foreach (var pos in badPlayerPos)
                {
                    var bestPlayer = listPlayerPowers.GetWorstPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme1.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                    }
                }
                listPlayerPowers = new List<PlayerPowers>(playersPower);
                badPlayerPos = new List<Positions>();

                for (int j = positions.Count - 1; j >= 0; j--)
                {
                    var pos = positions[j];
                    var bestPlayer = listPlayerPowers.GetBestPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme2.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                        if (pos == Positions.GK)
                            listPlayerPowers.RemoveAll((a) => { return a.player.Position == Positions.GK; });
                    }
                    else
                    {
                        badPlayerPos.Add(pos);
                    }
                }
                foreach (var pos in badPlayerPos)
                {
                    var bestPlayer = listPlayerPowers.GetWorstPlayer(pos);
                    if (bestPlayer != null)
                    {
                        scheme2.Add(bestPlayer, pos);
                        listPlayerPowers.Remove(new PlayerPowers(bestPlayer));
                    }
                }
                fullSchemes[i] = (scheme1.GetCountBestPlayer() >= scheme2.GetCountBestPlayer()) ?
                                   scheme1 :
                                   scheme2;
            }
            int countBestPlayerInBestSchemes = 0; 
            fullSchemes.Sort((a, b) => { return (a.GetCountBestPlayer() <= b.GetCountBestPlayer()) ? 1 : -1; });
            countBestPlayerInBestSchemes = fullSchemes[0].GetCountBestPlayer();
            fullSchemes.RemoveAll((a) => {return a.GetCountBestPlayer() < countBestPlayerInBestSchemes; });
            fullSchemes.Sort((a, b) => { return (a.GetBest11(isProMode) <= b.GetBest11(isProMode)) ? 1 : -1; });
            var maxTop11 = fullSchemes[0].GetBest11(isProMode);
            fullSchemes.RemoveAll((a) => { return a.GetBest11(isProMode) < (maxTop11 - this.MaxTopProDelta); });
        }
        // Clamps an index left over from a longer list to the last scheme.
        if (startIndex > fullSchemes.Count - 1)
            startIndex = fullSchemes.Count - 1;
        // Splits shared centre positions into indexed variants before they are copied onto the
        // formation.
        fullSchemes[startIndex].SetPositionsWithIndex();
        // Cleared first so that only this scheme's players end up on the field.
        formation.PlayersOnField.Clear();
        foreach (var kv in fullSchemes[startIndex])
        {
            formation.AddPlayerOnField(kv.Key.PlayerId, (selrizo.Position)kv.Value);
        }
        // Wraps around the list. Example: with 3 schemes, index 2 is applied on this call and the
        // next call uses 0.
        startIndex++;
        if (startIndex == fullSchemes.Count)
            startIndex = 0;
        if (isProMode)
            _fullProSchemesLastIndex = startIndex;
        else
            _fullTopSchemesLastIndex = startIndex;
    }
}

public static class AutoSchemesCombineExtensions
{
    /// <summary>
    /// Among players natural to pos through Position or CombinationPosition, returns the one with
    /// the highest powerMain, then powerAdd, then Talent; on a full tie the earlier entry stays.
    /// Find seeds the search with the first natural entry, which the loop then skips by reference.
    /// Returns null when nobody in the list is natural to pos.
    /// </summary>
    public static Player GetBestPlayer(this List<AutoSchemesCombination.PlayerPowers> playerPowers, Positions pos)
    {
        var bestPP = playerPowers.Find((a) => { return (a.player.Position == pos || a.player.CombinationPosition == pos); });
        for (int i = 0; i < playerPowers.Count; i++)
        {
            if (playerPowers[i].player.Position == pos || playerPowers[i].player.CombinationPosition == pos)
            {
                if (bestPP == null)
                {
                    bestPP = playerPowers[i];
                    continue;
                }
                if (bestPP == playerPowers[i])
                    continue;
                if (bestPP.posPowers[pos].powerMain < playerPowers[i].posPowers[pos].powerMain)
                {
                    bestPP = playerPowers[i];
                    continue;
                }
                if (bestPP.posPowers[pos].powerMain == playerPowers[i].posPowers[pos].powerMain)
                {
                    if (bestPP.posPowers[pos].powerAdd < playerPowers[i].posPowers[pos].powerAdd)
                    {
                        bestPP = playerPowers[i];
                        continue;
                    }
                    if (bestPP.posPowers[pos].powerAdd == playerPowers[i].posPowers[pos].powerAdd)
                    {
                        bestPP = bestPP.player.Talent >= playerPowers[i].player.Talent ? bestPP : playerPowers[i];
                    }
                }
            }
        }
        if (bestPP == null)
            return null;
        return bestPP.player;
    }

    /// <summary>
    /// Compares every entry, natural to pos or not, in the same order as GetBestPlayer: higher
    /// powerMain, then powerAdd, then Talent wins, and the earlier entry keeps a full tie. Returns
    /// null only for an empty list.
    /// </summary>
    public static Player GetWorstPlayer(this List<AutoSchemesCombination.PlayerPowers> playerPowers, Positions pos)
    {
        if (playerPowers.Count == 0)
            return null;
        var bestPP = playerPowers[0];
        for (int i = 1; i < playerPowers.Count; i++)
        {
            
            if (bestPP.posPowers[pos].powerMain < playerPowers[i].posPowers[pos].powerMain)
            {
                bestPP = playerPowers[i];
                continue;
            }
            if (bestPP.posPowers[pos].powerMain == playerPowers[i].posPowers[pos].powerMain)
            {
                if (bestPP.posPowers[pos].powerAdd < playerPowers[i].posPowers[pos].powerAdd)
                {
                    bestPP = playerPowers[i];
                    continue;
                }
                if (bestPP.posPowers[pos].powerAdd == playerPowers[i].posPowers[pos].powerAdd)
                {
                    bestPP = bestPP.player.Talent >= playerPowers[i].player.Talent ? bestPP : playerPowers[i];
                }
            }
        }
        if (bestPP == null)
            return null;
        return bestPP.player;
    }

    /// <summary>
    /// Sums each placed player's ProLevel or LevelWithBonuses. The position a player holds does not
    /// change the sum, so schemes differ here only in which players they include.
    /// </summary>
    public static int GetBest11(this Dictionary<Player, Positions> shem, bool isProMode)
    {
        int summMaxMainPow = 0;
        foreach (var pl in shem)
        {
            if (isProMode)
                summMaxMainPow += pl.Key.ProLevel;
            else
                summMaxMainPow += pl.Key.LevelWithBonuses;
        }
        return summMaxMainPow;
    }

    /// <summary>
    /// Counts the players placed on their own Position or CombinationPosition.
    /// </summary>
    public static int GetCountBestPlayer(this Dictionary<Player, Positions> shem)
    { 
        int countBest = 0;
        foreach (var pl in shem)
        {
            if (pl.Key.Position == pl.Value || pl.Key.CombinationPosition == pl.Value)
                countBest++;
        }
        return countBest;       
    }

    /// <summary>
    /// Positions that several players can hold in one scheme, which then need numbering.
    /// </summary>
    private static readonly List<Positions> centerPositions =
    new List<Positions>()
    {
        Positions.CF, Positions.AM, Positions.CM, Positions.DM, Positions.CD 
    };

    /// <summary>
    /// For each centre position held by two or more players, rewrites each holder's position to
    /// Position.Generate(centre, index, count), with index counting from 1 in dictionary order; a
    /// single holder keeps the plain position. Holders are gathered into playersOnPos first, so the
    /// dictionary is written only after its enumeration ends.
    /// </summary>
    public static void SetPositionsWithIndex(this Dictionary<Player,Positions> shem)
    {
        var playersOnPos = new List<Player>();
        foreach (var centerPos in centerPositions)
        {
            playersOnPos.Clear();
            foreach (var p in shem)
            {
                if (p.Value == centerPos)
                    playersOnPos.Add(p.Key);
            }
            if (playersOnPos.Count > 1)
            {
                for (int i = 0; i < playersOnPos.Count; i++)
                {
                    shem[playersOnPos[i]] = Position.Generate(centerPos, i+1, playersOnPos.Count);
                }
            }
        }
    }
}
