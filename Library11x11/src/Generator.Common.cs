/*
 * Static entry points that turn a MatchOrder into generated match periods. init registers the
 * formula functions and builds the shared Configuration once. Each generate method then creates a
 * TimeGenerator over the order and asks it for a time, a balance time, a full playoff match or the
 * frames for a mult text. Footballer stamina is carried between periods on the order itself:
 * refreshFootballersStaminaBeforeGenerating resets or tops it up before a time, and
 * updateFootballersAccordingTimeRecord copies the final stamina of the accepted record's last
 * frame back onto the footballers. The tutorial methods regenerate a time until its score meets
 * the wanted outcome, and the file also holds field dimensions and ball-flight helpers.
 */
using System;
using System.IO;
using Core;

using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
		public const int VERSION = 1;
		private const double MAX_ITERATIONS = 2000;
		/// <summary>
		/// Guards init so the parser tables and the configuration are built only on the first call;
		/// later calls are ignored even when they pass different texts.
		/// </summary>
		private static bool _inited = false;
		private static Configuration _config;

		/// <summary>
		/// Registers the formula functions with RpnParser before the Configuration is built from
		/// the config, trigger and mult texts, and only then sets the flag.
		/// </summary>
		public static void init( string configText, string triggersText, List<Pair<string, string>> multsTexts )
		{
			if( !_inited )
			{
				initRpnParser();
				_config = new Configuration( configText, triggersText, multsTexts );
				_inited = true;
			}
		}

		/// <summary>
		/// Refreshes stamina once, then generates ten candidate times from one generator and lets
		/// Autobalance pick one of them; only the chosen record's last frame is copied back onto
		/// the footballers.
		/// </summary>
		public static TimeRecord generateAutobalancedTime( MatchOrder matchOrder, TimeNumber timeNumber, Statistics stats = null, bool debug = false )
		{
			// A null stats is replaced here, so the ten generate calls and Autobalance all receive
			// the same Statistics object.
			stats = stats ?? new Statistics();
			refreshFootballersStaminaBeforeGenerating( matchOrder, timeNumber );
			TimeGenerator generator = new TimeGenerator( matchOrder );
			List<TimeRecord> serializableTimeRecords = new List<TimeRecord>( 10 );

			for( int i = 0; i < 10; i++ )
			{
				TimeRecord candidate = generator.generate( new GenerationParameters( matchOrder.MatchType, timeNumber, debug, false ), stats );
				serializableTimeRecords.Add( candidate );
			}

			// One draw in [0,1) from the order's own Random, handed to Autobalance to choose among
			// the candidates.
			double randomGoalValue = matchOrder.Random.NextDouble();
			TimeRecord timeRecord = Autobalance.getBestTimeRecord( serializableTimeRecords, matchOrder, randomGoalValue, stats );
			updateFootballersAccordingTimeRecord( timeRecord );
			return timeRecord;
		}

        /// <summary>
        /// A single generation with no stamina refresh, no stamina write-back and null statistics,
        /// so footballers keep whatever stamina they had before the call.
        /// </summary>
        public static TimeRecord generateCommonTime(MatchOrder matchOrder, TimeNumber timeNumber, bool debug)
        {
            TimeGenerator generator = new TimeGenerator(matchOrder);
            return generator.generate(new GenerationParameters(matchOrder.MatchType, timeNumber, debug, false), null);
        }

		public static BalanceTimeRecord generateBalanceTime( MatchOrder matchOrder, TimeNumber timeNumber = TimeNumber.FIRST_TIME, Statistics stats = null, BalanceStatistics balanceStats = null )
		{
			// Only for the first time, the side that starts on the left is picked by a coin flip
			// from the order's Random; for other times LeftTeam is left as it is.
			if( timeNumber == TimeNumber.FIRST_TIME )
				matchOrder.LeftTeam = matchOrder.Random.NextBool() ? TeamType.HOME : TeamType.GUEST;

			TimeGenerator generator = new TimeGenerator( matchOrder );
			return generator.generateBalanceTime( matchOrder, timeNumber, stats, balanceStats );
		}

        /////////////////////////////////////////////////////////

		public static int KeyFramesByRealSecond { get { return 8; } }

		/////////////////////////////////////////////////////////

		#region Tutorial

		public static TimeRecord generateTutorialTimeWithWinner( MatchOrder matchOrder, TimeNumber timeNumber, bool teamHomeWin, Statistics stats = null, bool debug = false )
		{
			TimeRecord timeRecord        = null;
			TimeRecord closestTimeRecord = null;
			int        diffClosest       = int.MaxValue;

			refreshFootballersStaminaBeforeGenerating( matchOrder, timeNumber );

			TimeGenerator generator = new TimeGenerator( matchOrder );
			bool win = false;
			do
			{
				timeRecord = generator.generate( new GenerationParameters( matchOrder.MatchType, timeNumber, debug, true ), stats );

				// With teamHomeWin true the home side must lead, otherwise the guest side must
				// lead; a draw never counts as a win.
				win = teamHomeWin && timeRecord.Stats.Scores.Home      > timeRecord.Stats.Scores.Guest
				   || !teamHomeWin && timeRecord.Stats.Scores.Home < timeRecord.Stats.Scores.Guest;

				// Absolute goal margin, e.g. a 2–3 score gives 1.
				int diff = GMath.Abs( timeRecord.Stats.Scores.Home - timeRecord.Stats.Scores.Guest );

				// In the first time a level score (margin 0) is also accepted, so a first time
				// ending 1–1 returns at once even though neither side leads.
				if( win || timeNumber == TimeNumber.FIRST_TIME && diff <= 0 )
				{
					updateFootballersAccordingTimeRecord( timeRecord );
					return timeRecord;
				}
				else if( diff < diffClosest )
				{
					// Keeps the record with the smallest margin seen so far, e.g. margins 3 and
					// then 1 keep the second record.
					diffClosest = diff;
					closestTimeRecord = timeRecord;
				}
			}
			while( !win );

			updateFootballersAccordingTimeRecord( closestTimeRecord );
			return closestTimeRecord;
		}

		/// <summary>
		/// Repeats generation with the tutorial flag set until home and guest scores are equal,
		/// e.g. 0–0 or 2–2, with no attempt limit; stamina is refreshed once before the loop and
		/// copied back only from the accepted record.
		/// </summary>
		public static TimeRecord generateTutorialTimeWithDraw( MatchOrder matchOrder, TimeNumber timeNumber, Statistics stats = null, bool debug = false )
		{
			TimeRecord timeRecord = null;

			refreshFootballersStaminaBeforeGenerating( matchOrder, timeNumber );
			TimeGenerator generator = new TimeGenerator( matchOrder );

			while( true )
			{
				timeRecord = generator.generate( new GenerationParameters( matchOrder.MatchType, timeNumber, debug, true ), stats );
				bool draw = timeRecord.Stats.Scores.Home == timeRecord.Stats.Scores.Guest;
				if( draw )

				{
					updateFootballersAccordingTimeRecord( timeRecord );
					return timeRecord;
				}
			}
		}

		#endregion

		/// <summary>
		/// Builds a new MatchOrder whose footballers are new Footballer instances constructed from
		/// the originals; the tactic, RequiredTopEleven and seed are carried over, and the match
		/// type is set to PLAYOFF whatever the input's type.
		/// </summary>
		public static MatchOrder getSerializableMatchOrder( MatchOrder matchOrder )
		{
			Order order_home = new Order( TeamType.HOME );
			order_home.RequiredTopEleven = matchOrder.OrderHome.RequiredTopEleven;
			Order order_guest = new Order( TeamType.GUEST );
			order_guest.RequiredTopEleven = matchOrder.OrderGuest.RequiredTopEleven;

			foreach( Footballer f in matchOrder.OrderHome.FirstTeam )
				order_home.FirstTeam.Add( new Footballer( f ) );
			foreach( Footballer f in matchOrder.OrderHome.Substitutes )
				order_home.Substitutes.Add( new Footballer( f ) );
			order_home.Tactic = matchOrder.OrderHome.Tactic;

			// Role lists are rebuilt only after FirstTeam is filled because each role is looked up
			// by Number among the new first-team copies, so the roles point at those copies and
			// not at the originals; a role whose number is not in the first team is dropped.
			addSerializableRoles( order_home.FirstTeam, order_home.RightCornerList, matchOrder.OrderHome.RightCornerList );
			addSerializableRoles( order_home.FirstTeam, order_home.LeftCornerList, matchOrder.OrderHome.LeftCornerList );
			addSerializableRoles( order_home.FirstTeam, order_home.RightFreekickList, matchOrder.OrderHome.RightFreekickList );
			addSerializableRoles( order_home.FirstTeam, order_home.LeftFreekickList, matchOrder.OrderHome.LeftFreekickList );
			addSerializableRoles( order_home.FirstTeam, order_home.PenaltyList, matchOrder.OrderHome.PenaltyList );


			// Guest side mirrors the home side step for step, again filling the first team before
			// remapping its roles.
			foreach( Footballer f in matchOrder.OrderGuest.FirstTeam )
				order_guest.FirstTeam.Add( new Footballer( f ) );
			foreach( Footballer f in matchOrder.OrderGuest.Substitutes )
				order_guest.Substitutes.Add( new Footballer( f ) );
			order_guest.Tactic = matchOrder.OrderGuest.Tactic;

			addSerializableRoles( order_guest.FirstTeam, order_guest.RightCornerList, matchOrder.OrderGuest.RightCornerList );
			addSerializableRoles( order_guest.FirstTeam, order_guest.LeftCornerList, matchOrder.OrderGuest.LeftCornerList );
			addSerializableRoles( order_guest.FirstTeam, order_guest.RightFreekickList, matchOrder.OrderGuest.RightFreekickList );
			addSerializableRoles( order_guest.FirstTeam, order_guest.LeftFreekickList, matchOrder.OrderGuest.LeftFreekickList );
			addSerializableRoles( order_guest.FirstTeam, order_guest.PenaltyList, matchOrder.OrderGuest.PenaltyList );

			return new MatchOrder( order_home, order_guest, matchOrder.Seed, MatchType.PLAYOFF );
		}

		/// <summary>
		/// Returns the team member whose Number equals the role's, or null when the role is null or
		/// no number matches.
		/// </summary>
		private static Footballer getSerializableRole( List<Footballer> serializableTeam, Footballer role )
		{
			if( role != null )
				return serializableTeam.Find( f => f.Number == role.Number );
			return null;
		}

		/// <summary>
		/// Keeps the order of the source role list; Find returns the first member with a matching
		/// Number, so a team with repeated numbers maps every role to the earliest one.
		/// </summary>
		private static void addSerializableRoles( List<Footballer> serializableTeam, List<Footballer> serializableRoles, List<Footballer> roles )
		{
			foreach( Footballer f in roles )
			{
				Footballer serialFootballer = serializableTeam.Find( sf => sf.Number == f.Number );
				if( serialFootballer != null )
					serializableRoles.Add( serialFootballer );
			}
		}

		/// <summary>
		/// For the first time, every footballer of both orders, substitutes included, starts at
		/// stamina 1.
		/// </summary>
		private static void refreshFootballersStaminaBeforeGenerating( MatchOrder matchOrder, TimeNumber timeNumber )
		{
			if( timeNumber == TimeNumber.FIRST_TIME )
			{
				matchOrder.OrderHome.FirstTeam.ForEach( f => f.Stamina = 1 );
				matchOrder.OrderHome.Substitutes.ForEach( f => f.Stamina = 1 );
				matchOrder.OrderGuest.FirstTeam.ForEach( f => f.Stamina = 1 );
				matchOrder.OrderGuest.Substitutes.ForEach( f => f.Stamina = 1 );
			}
			else
			{
                // Later times add 0.1 to whatever stamina the footballers carry, e.g. 0.65 left
                // from the previous time becomes 0.75.
                matchOrder.OrderHome.FirstTeam.ForEach(f => f.Stamina += 0.1);
                matchOrder.OrderHome.Substitutes.ForEach(f => f.Stamina += 0.1);
                matchOrder.OrderGuest.FirstTeam.ForEach(f => f.Stamina += 0.1);
                matchOrder.OrderGuest.Substitutes.ForEach(f => f.Stamina += 0.1);
            }
		}

		/// <summary>
		/// Writes each footballer's stamina from the record's last frame onto the Footballer key
		/// itself, so the next period's refresh starts from end-of-time values; only footballers
		/// listed in that frame's FootballersInfo are updated.
		/// </summary>
		private static void updateFootballersAccordingTimeRecord( TimeRecord timeRecord )
		{
			Frame lastFrame = timeRecord.GetLastFrame();
			foreach( KeyValuePair<Footballer, UnitInfo> kvp in lastFrame.FootballersInfo )
				kvp.Key.Stamina = kvp.Value.Stamina;
		}

		private MatchRecord generatePlayoffMatchWithWinner( MatchOrder matchOrder, bool teamHomeWin, bool updateFootballersAfterGeneration = true, bool debug = false )
		{
			MatchRecord matchRecord = null;
			int iterCount = 0;
			// The pre-increment lets iterCount run from 1 to 9, so at most nine matches are
			// generated; if none fits, the ninth is returned.
			while( ( iterCount += 1 ) < 10 )
			{
				matchRecord = generatePlayoffMatch( matchOrder, debug );
				// Parses as teamHomeWin == (home > guest), so with teamHomeWin false any result
				// where home does not lead, a draw included, is accepted.
				if( teamHomeWin == matchRecord.Stats.Scores.Home > matchRecord.Stats.Scores.Guest )
				{
					return matchRecord;
				}
			}

			return matchRecord;
		}

		/// <summary>
		/// One generator serves every period; the first half gets null statistics and each later
		/// period gets the accumulated matchRecord.Stats.
		/// </summary>
		private MatchRecord generatePlayoffMatch( MatchOrder matchOrder, bool debug = false )
		{
			MatchRecord matchRecord = new MatchRecord( matchOrder );

			TimeGenerator generator = new TimeGenerator( matchOrder );
			TimeRecord timeRecord = generator.generate( new GenerationParameters( MatchType.PLAYOFF, TimeNumber.FIRST_TIME, debug, false ), null );
			matchRecord.addTime( TimeNumber.FIRST_TIME, timeRecord );

			timeRecord = generator.generate( new GenerationParameters( MatchType.PLAYOFF, TimeNumber.SECOND_TIME, debug, false ), matchRecord.Stats );
			matchRecord.addTime( TimeNumber.SECOND_TIME, timeRecord );

			// Extra time is generated only when the two halves end level.
			if( matchRecord.Stats.Scores.Home != matchRecord.Stats.Scores.Guest )
				return matchRecord;

			timeRecord = generator.generate( new GenerationParameters( MatchType.PLAYOFF, TimeNumber.EXTRA_TIME, debug, false ), matchRecord.Stats );
			matchRecord.addTime( TimeNumber.EXTRA_TIME, timeRecord );

			// A penalty shootout follows only when extra time also ends level.
			if( matchRecord.Stats.Scores.Home == matchRecord.Stats.Scores.Guest )
			{
				timeRecord = generator.generatePenaltyShootout( matchRecord.Stats, debug );
				matchRecord.addTime( TimeNumber.PENALTY_SHOOTOUT, timeRecord );
			}

			return matchRecord;
		}

		/// <summary>
		/// True when any event in the frame has type GOAL.
		/// </summary>
		private static bool containsGoalEventInFrame( Frame frame )
		{
			AbstractGameEvent ge = frame.GameEvents.Find( gameEvent => gameEvent.EventType == GameEventType.GOAL );
			if( ge != null )
				return true;
			return false;
		}

		/// <summary>
		/// Registers CurrentStateOnField accessors under the names that formula text refers to; the
		/// keys are matched case-sensitively, and a repeated name would make Dictionary.Add throw.
		/// </summary>
		private static void initRpnParser()
		{
			Dictionary<string, RpnParser.ObjectDelegate> objFunctions = new Dictionary<string, RpnParser.ObjectDelegate>();
			objFunctions.Add( "ShotOnGoal", CurrentStateOnField.getShotOnGoalRank );
			objFunctions.Add( "GoalProbability", CurrentStateOnField.getGoalProbability );
			objFunctions.Add( "DistanceToGoal", CurrentStateOnField.getDistanceToDefendGoal );
			objFunctions.Add( "GoalkeeperDefendCanSave", CurrentStateOnField.getDefendGoalkeeperCanSave );
			objFunctions.Add( "DefenderCanSave", CurrentStateOnField.getDefenderCanSave );
			objFunctions.Add( "IsBallInHand", CurrentStateOnField.getIsBallInHand );
			objFunctions.Add( "IsOwnGoal", CurrentStateOnField.getIsOwnGoal );
			objFunctions.Add( "IsBallInFoot", CurrentStateOnField.getIsBallInFoot );
			objFunctions.Add( "IsTeammateToLastPass", CurrentStateOnField.getIsTeammateToLastPass );
			objFunctions.Add( "PreviousBallPositionZ", CurrentStateOnField.getPreviousBallPositionZ );
			objFunctions.Add( "ScoresDifference", CurrentStateOnField.getScoresDifference );
			objFunctions.Add( "CurrentMinute", CurrentStateOnField.getCurrentMinute );
			objFunctions.Add( "IsLastAttemptSuccess", CurrentStateOnField.getIsLastAttemptSuccess );
			objFunctions.Add( "TeamAttackPlayersCount", CurrentStateOnField.getTeamAttackPlayersCount );
			objFunctions.Add( "TeamDefendPlayersCount", CurrentStateOnField.getTeamDefendPlayersCount );
			objFunctions.Add( "TeamAttackSubstitutionsRemains", CurrentStateOnField.getTeamAttackSubstitutionsRemains );
            objFunctions.Add("EnemySaveGoalProbability", CurrentStateOnField.getEnemySaveGoalProbability);
            objFunctions.Add("GoalkeeperSaveGoalProbability", CurrentStateOnField.getGoalkeeperSaveGoalProbability);
            objFunctions.Add( "TacklingStyle", CurrentStateOnField.getTacklingStyle );
            objFunctions.Add( "IsOneOnOne", CurrentStateOnField.getIsOneOnOne );
            objFunctions.Add( "IsTutorialTime", CurrentStateOnField.getIsTutorialTime );
            objFunctions.Add( "DistanceToNearestComrade", CurrentStateOnField.getDistanceToNearestComrade );
            objFunctions.Add( "DefendTeamAverageMasterySkill", CurrentStateOnField.getDefendTeamAverageMasterySkill );
            objFunctions.Add( "DistanceToEndField", CurrentStateOnField.getDistanceToEndField );
            objFunctions.Add( "InjuredFootballersInDefendTeamCount", CurrentStateOnField.getInjuredFootballersInDefendTeamCount );
            objFunctions.Add( "FieldWidth", CurrentStateOnField.getFieldWidth );
			objFunctions.Add( "PlayerWithBall", CurrentStateOnField.getPlayerWithBall );
			objFunctions.Add( "TacklingPlayer", CurrentStateOnField.getTacklingPlayer );
			objFunctions.Add( "GoalkeeperAttack", CurrentStateOnField.getGoalkeeperAttack );
			objFunctions.Add( "GoalkeeperDefend", CurrentStateOnField.getGoalkeeperDefend );
			objFunctions.Add( "NearestToBallAttack", CurrentStateOnField.getNearestToBallAttack );
			objFunctions.Add( "NearestToBallDefend", CurrentStateOnField.getNearestToBallDefend );
			objFunctions.Add( "ScoredPlayer", CurrentStateOnField.getScoredPlayer );
			objFunctions.Add( "CornerPlayer", CurrentStateOnField.getCornerPlayer );
			objFunctions.Add( "StandartsPlayer", CurrentStateOnField.getStandartsPlayer );
			objFunctions.Add( "PenaltyArea", CurrentStateOnField.getPenaltyArea );
			objFunctions.Add( "EndField", CurrentStateOnField.getEndFieldArea );
			objFunctions.Add( "FreekickWithWallArea", CurrentStateOnField.getFreekickWithWallArea );
			objFunctions.Add( "FreekickShotArea", CurrentStateOnField.getFreekickShotArea );

			// Second table, of ParameterDelegate entries, handed to RpnParser.init separately from
			// the object table.
			Dictionary<string, RpnParser.ParameterDelegate> paramFunctions = new Dictionary<string, RpnParser.ParameterDelegate>();
			paramFunctions.Add( "Shooting", CurrentStateOnField.getShootingParameter );
			paramFunctions.Add( "Passing", CurrentStateOnField.getPassingParameter );
			paramFunctions.Add( "Technical", CurrentStateOnField.getTechnicalParameter );
			paramFunctions.Add( "Tackling", CurrentStateOnField.getTacklingParameter );
			paramFunctions.Add( "Athleticism", CurrentStateOnField.getAthleticParameter );
			paramFunctions.Add( "OneOnOne", CurrentStateOnField.getOneOnOneParameter );
			paramFunctions.Add( "TechnicalGk", CurrentStateOnField.getTechnicalGkParameter );
			paramFunctions.Add( "Reaction", CurrentStateOnField.getReactionParameter );
			paramFunctions.Add( "Positioning", CurrentStateOnField.getPositioningParameter );
			paramFunctions.Add( "Mastery", CurrentStateOnField.getMasteryParameter );
			paramFunctions.Add( "SummarySkill", CurrentStateOnField.getSummarySkill );
			paramFunctions.Add( "IsWarned", CurrentStateOnField.getIsWarned );
			paramFunctions.Add( "IsInjured", CurrentStateOnField.getIsInjured );
			paramFunctions.Add( "IsStoredBallCoordsIn", CurrentStateOnField.getIsStoredBallCoordsIn );
			paramFunctions.Add( "IsBallIn", CurrentStateOnField.getIsBallIn );
			paramFunctions.Add( "IsOpenTeammateIn", CurrentStateOnField.getIsOpenTeammateIn );
			paramFunctions.Add( "IsTeammateIn", CurrentStateOnField.getIsTeammateIn );
			paramFunctions.Add( "IsEnemyIn", CurrentStateOnField.getIsEnemyIn );
			paramFunctions.Add( "DistanceToBall", CurrentStateOnField.getDistanceToBall );
			paramFunctions.Add( "CompareFootballers", CurrentStateOnField.getCompareFootballers );
			paramFunctions.Add( "HasFootballerPerk", CurrentStateOnField.hasFootballerPerk );
			paramFunctions.Add( "PerkLevel", CurrentStateOnField.getPerkLevel );
			paramFunctions.Add( "IsTimeNumber", CurrentStateOnField.getIsTimeNumber );
			paramFunctions.Add( "MagicProbabilityFormula", CurrentStateOnField.getMagicProbabilityFormula );
			paramFunctions.Add( "InjuryWeightByStamina", CurrentStateOnField.getInjuryWeightByStamina );

			RpnParser.init( objFunctions, paramFunctions );
		}

		/// <summary>
		/// Generates frames for one mult text with a fresh generator, debug enabled and FIRST_TIME
		/// as the period.
		/// </summary>
		public static List<Frame> generateMultFrames( MatchOrder matchOrder, string multText )
		{
			TimeGenerator generator = new TimeGenerator( matchOrder );
			return generator.generateMultFrames( new GenerationParameters( matchOrder.MatchType, TimeNumber.FIRST_TIME, true, false ), multText );
		}

		/// <summary>
		/// Field is 90 by 60, and 9.15 is the radius of the central circle.
		/// </summary>
		public static double FieldWidth { get { return 90.0; } }
		public static double FieldHeight { get { return 60.0; } }
		public static double CentralRingRadius { get { return 9.15; } }

		/// <summary>
		/// Spin is perpendicular to the velocity and its length is fixed at 1 / radius², so a fast
		/// and a slow ball get the same spin size and only its direction follows the speed.
		/// </summary>
		public static Coords3d getBallSpinBySpeed( Coords3d speed )
		{
			Coords3d norm = Geometry.getPerpendicularVector( speed );
			double magnitudeNormal = ( 1 / ( Ball.radius * Ball.radius ) );
			return Geometry.vectorNormalize( norm, magnitudeNormal );
		}

		/// <summary>
		/// The ball's flight from startCoords to endCoords over the given key frames, three points a
		/// key frame (the last of them the key frame's own): straight over the ground, rising and falling
		/// under the ball's gravity, touching the ground between its bounces.
		/// </summary>
		public static List<Coords3d> getBallTrajectory( Coords3d startCoords, Coords3d endCoords, int iterations, int bounces = 0 )
		{
			List<Coords3d> trajectory = new List<Coords3d>();
			// Three points per key frame, so 4 iterations give 12 points; the start point itself
			// is not included, and the first point lies at t = 1/12.
			int steps = iterations * 3;
			// Each bounce adds an arc; arcFrames is how many key frames one arc spans, e.g. 4
			// frames and 1 bounce give two arcs of 2 frames each.
			int arcs = bounces + 1;
			double arcFrames = (double)iterations / arcs;
			for( int i = 1; i <= steps; i++ )
			{
				double t = (double)i / steps;
				// Min keeps the last point, where t = 1 and t*arcs equals arcs, in the final arc
				// instead of an arc past the end.
				int arc = Math.Min( (int)( t * arcs ), arcs - 1 );
				// u is the position 0..1 within the current arc; with 2 arcs, t = 0.5 gives arc 1
				// and u = 0, which is the bounce point.
				double u = t * arcs - arc;
				// Only the first arc starts at the start height and only the last ends at the end
				// height; inner arc ends sit on the ground at 0.
				double z0 = arc == 0 ? startCoords.Z : 0;
				double z1 = arc == arcs - 1 ? endCoords.Z : 0;
				// Straight interpolation between the arc's end heights minus a parabolic term that
				// is zero at both ends; with arcFrames 2 and u 0.5 the term is gravity*0.5*1*1, so
				// z = (z0+z1)/2 - gravity/2.
				double z = z0 + ( z1 - z0 ) * u - Ball.gravity * 0.5 * ( u * arcFrames ) * ( ( 1 - u ) * arcFrames );
				// X and Y move linearly across the whole flight, unaffected by bounces.
				trajectory.Add( new Coords3d( startCoords.X + ( endCoords.X - startCoords.X ) * t, startCoords.Y + ( endCoords.Y - startCoords.Y ) * t, z ) );
			}
			return trajectory;
		}

		/// <summary>
		/// Public forwarder to the CurrentStateOnField formula with the same arguments and result.
		/// </summary>
		public static double calcMagicProbabilityFormula( double p0, double p_magic, double p_minus_magic, double value1, double value2 )
		{
			return CurrentStateOnField.calcMagicProbabilityFormula( p0, p_magic, p_minus_magic, value1, value2 );
		}
	}
}
