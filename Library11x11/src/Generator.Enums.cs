/*
 * Declares private delegate and enum types nested in the Generator partial class, for use only by
 * Generator's own code.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace Library11x11
{
    public partial class Generator
    {
        /// <summary>
        /// The params array lets callers pass zero or more MultFunctionParameters after the
        /// TriggersMultsManager.
        /// </summary>
        private delegate void function(TriggersMultsManager scriptManager, params MultFunctionParameters[] args);
        /// <summary>
        /// Takes an untyped params object array, so the callee must cast each element itself.
        /// </summary>
        private delegate void TimeEventDelegate(params object[] objects);

        /// <summary>
        /// The values are numbered from 0 in declaration order, so NONE is both 0 and the default
        /// value. Inserting or reordering members shifts the numbers of every later member, which
        /// matters wherever these values are stored or compared as integers.
        /// </summary>
        private enum MultFunctionsEnum
        {
            NONE,
            FOOT,
            HAND,
            HEAD,
            DIRECT,
            CURVE_BY_DIRECTION,
            BALL,
            COORDS,
            ATTACK,
            DEFEND,
            START,
            GOALKICK_POSITIONS,
            INTERCEPT_COORDS,
            COVER_COORDS,
            FIDGETY,
            UP,
            DOWN,
            RANDOM,
            GoalkeeperAttack,
            GoalkeeperDefend,
            CaptainAttack,
            CaptainDefend,
            CornerPlayer,
            StandartsPlayer,
            PenaltyPlayer,
            TacklingPlayer,
            Forward,
            PlayerWithBall,
            NearestToBallAttack,
            SecondNearestToBallAttack,
            NearestToBallDefend,
            SecondNearestToBallDefend,
            OthersAttack,
            OthersDefend,
            Referee,
            ScoredPlayer,
            NextOtherAttackFootballer,
            NextOtherDefendFootballer,
            NextOtherAttackFootballerFromForward,
            NextOtherDefendFootballerFromForward,
            NextOtherHomeFootballer,
            NextOtherGuestFootballer,
            NextOtherAttackDefender,
            NextOtherDefendDefender,
            NextOtherAttackForward,
            NextOtherDefendForward,
            StartGame,
            StartTime,
            EndTime,
            EndGeneration,
            RunMatch,
            SuspendMatch,
            PlaySound,
            Goal,
            PenaltyGoal,
            PenaltyFail,
            SeriousInjury,
            MinorInjury,
            YellowCard,
            SecondYellowCard,
            RedCard,
            FreeKick,
            Penalty,
            StoredBallCoords,
            AutoSubstitution,
            UnderTribune,
            Shot,
            ShotOnGoal,
            PenaltyShootoutGoal,
            PenaltyShootoutFail,
            Corner,
            Foul,
            StartSlowmode,
            EndSlowmode,
            Perk,
            WalkoverAttack,
            WalkoverDefend,
            BallLoss,
            BallHitsCrossbar,
            BallHitsFootballer,
            EndFirstExtra,
            StartSecondExtra,
            StartPenaltyShootout,
            EndPenaltyShootout,
            VeryDangerousMoment,
            DangerousMoment,
            MissedGoodChance,
            MissedChance,
            Cross
        }

        #region enums

        /// <summary>
        /// ON_FOOT is value 0, so it is what an unassigned RunningType field holds.
        /// </summary>
        private enum RunningType
        {
            ON_FOOT, JOGGING, WITH_BALL, AVERAGE, REFEREE_SPEED, MAX_SPEED
        }

        /// <summary>
        /// ATTACKING is value 0 and therefore the default StateType.
        /// </summary>
        private enum StateType
        {
            ATTACKING, DEFENDING, DEFENDING_GATE, REFEREE_STATE, SCRIPTED_STATE, INTERCEPT_BALL_STATE
        }

        /// <summary>
        /// PASSIVE is value 0 and therefore the default OpeningType.
        /// </summary>
        private enum OpeningType
        {
            PASSIVE, NORMAL, ACTIVE, COMRADE_HELP
        }

        /// <summary>
        /// Has only two values, AND (0) and OR (1), so the default is AND.
        /// </summary>
        private enum OperatorType
        {
            AND, OR
        }

        #endregion
    }
}
