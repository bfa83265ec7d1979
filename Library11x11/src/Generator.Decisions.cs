/*
 * Represents what a footballer holding the ball can do, and picks one of those choices. Each
 * Decision subtype carries a DecisionType and a rating. A pass takes its rating from a PassPoint
 * describing the target spot, the speed and the receiver, while cross and knock-away decisions
 * keep the default rating of 0. FootballerDecisionsSystem refreshes the enemy Voronoi edges,
 * computes pass, shot and dribbling candidates, then applies a fixed priority: header crosses,
 * then plain crosses when nothing rates highly, then knocking the ball away when everything rates
 * poorly and the distance to the field end is large, otherwise the strictly best of shot and pass,
 * with dribbling as the fallback.
 */
using System;
using Core;
using CoreLibrary;
using VoronoiLib;
using VoronoiLib.Structures;
using Library11x11.TeamLogic;
using Library11x11.BalanceLogic;

using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
		/// <summary>
		/// Subclasses set _type in their constructors; _rating stays 0 unless a subclass assigns
		/// it.
		/// </summary>
		private abstract class Decision
		{
			protected DecisionType _type;
			protected double _rating;
			internal DecisionType Type { get { return _type; } }
			internal virtual double Rating { get { return _rating; } }
		}

		/// <summary>
		/// Rating is read live from the PassPoint object, so a later change to its rating field
		/// changes this decision's rating too.
		/// </summary>
		private class PassDecision : Decision
		{
			protected PassPoint _passPoint;
			internal PassDecision( PassPoint passPoint )
			{
				_type = DecisionType.PASS;
				_passPoint = passPoint;
			}
			internal FootballerOnField ComradeToPass { get { return _passPoint.comradeToPass; } }
			internal PassPoint PassPoint { get { return _passPoint; } }
			internal override double Rating { get { return _passPoint.rating; } }
		}

		private class PassPoint
		{
			internal int potentialInterceptors = 0;
			internal Coords coords;
			internal double angle;
			internal double distance;
			internal double distanceToGate;
			internal double passSpeed;
			internal double realAverageSpeed;
			internal double rating;
			internal FootballerOnField comradeToPass;
			internal bool passByAir = false;
			internal double distX = 0;

			/// <summary>
			/// Rating-only point; coords, receiver and speeds stay at their defaults.
			/// </summary>
			internal PassPoint( double rating_ )
			{
				rating = rating_;
			}

			internal PassPoint( Coords ballCoords, Coords passCoords, FootballerOnField comradeToPass_, CurrentStateOnField currentState )
			{
				coords = passCoords;
				angle = GMath.Atan2( passCoords.Y - ballCoords.Y, passCoords.X - ballCoords.X );
				distance = Geometry.calcDistance( ballCoords, passCoords );
				distanceToGate = Geometry.getDistanceToDefendingGate( coords, currentState );
				comradeToPass = comradeToPass_;
				// Pass speed is chosen from the distance between the receiver and the ball, not
				// from the distance to the pass point.
				passSpeed = Configuration.getPassSpeedByDistance( Geometry.calcDistance( comradeToPass_.coords, ballCoords ) );
				// Splits the pass into whole steps: distance 20 at pass speed 6 gives 20/6 = 3.33,
				// truncated to 3, plus one makes 4 steps, so 5 per step; for positive values the
				// result is always below passSpeed.
				realAverageSpeed = distance / (GMath.Truncate( distance / passSpeed ) + 1);

				// Signed X distance from ball to target, then adjusted in place by
				// currentState.inverseX.
				distX = passCoords.X - ballCoords.X;
				currentState.inverseX( ref distX );
			}

			/// <summary>
			/// Same as above, but with a distance supplied by the caller instead of measured, which
			/// also feeds realAverageSpeed.
			/// </summary>
			internal PassPoint( Coords ballCoords, Coords passCoords, FootballerOnField comradeToPass_, double distance_, CurrentStateOnField currentState )
			{
				coords = passCoords;
				angle = GMath.Atan2( passCoords.Y - ballCoords.Y, passCoords.X - ballCoords.X );
				distance = distance_;
				distanceToGate = Geometry.getDistanceToDefendingGate( coords, currentState );
				comradeToPass = comradeToPass_;
				passSpeed = Configuration.getPassSpeedByDistance( Geometry.calcDistance( comradeToPass_.coords, ballCoords ) );
				realAverageSpeed = distance / (GMath.Truncate( distance / passSpeed ) + 1);

				distX = passCoords.X - ballCoords.X;
				currentState.inverseX( ref distX );
			}
		}

		private partial class FootballerDecisionsSystem
		{
			private TimeGenerator _generator;
			private Voronoi2.Voronoi _voronoi;

			/// <summary>
			/// Overwritten on every path of getDecisionWithBall that returns a decision.
			/// </summary>
			public Decision lastDecision;
			public Pair<Coords, double> bestScatter;

			private const double EVALUATING_X1 = 0.25;
			private const double EVALUATING_X2 = 0.50;
			private const double EVALUATING_X3 = 0.85;
			private const double EVALUATING_K1 = 0.20;
			private const double EVALUATING_K2 = 0.40;
			private const double EVALUATING_K3 = 0.60;
			private const double EVALUATING_MAX = 0.80;

			private const double LOW_RATING = 0.25;
			private const double GOOD_RATING = 0.80;

			private const double FORBIDDEN_RADIUS_TO_OPENING = 6;
			private const double GOALKEEPER_PASS_PENALTY = 0.5;

			private const double MIN_DISTANCE_TO_ENDFIELD_TO_KNOCK_BALL = 78; // 90 - 12

			public FootballerDecisionsSystem( TimeGenerator generator )
			{
				_generator = generator;
				_voronoi = new Voronoi2.Voronoi();
			}


			public Decision getDecisionWithBall( Random random, FootballerOnField footballer, int dribblingDuration )
			{
				// Enemy Voronoi edges are recomputed and stored on the attacking team's logic
				// before any of the candidate ratings is calculated.
				_generator.CurrentState.teamAttack.teamLogic.voronoiEdges = calcVoronoiForAllField( _generator.CurrentState.teamAttack.enemyTeam.footballersOnField );

				PassDecision passDecision = calcPassDecision( random, footballer );
				// In debug frames the three ratings are recorded; the cast relies on every frame
				// with IsDebug set being a DebugFrame.
				if( _generator.CurrentFrame.IsDebug )
					( _generator.CurrentFrame as DebugFrame ).passRate = passDecision.Rating;

				ShotDecision shotDecision = calcShotDecision( random, footballer );
				if( _generator.CurrentFrame.IsDebug )
					( _generator.CurrentFrame as DebugFrame ).shotRate = shotDecision.Rating;

				DribblingDecision dribblingDecision = calcDribblingDecision( footballer, dribblingDuration );
				if( _generator.CurrentFrame.IsDebug )
					( _generator.CurrentFrame as DebugFrame ).dribblingRate = dribblingDecision.Rating;

				// A header cross is taken unconditionally; a plain cross only when none of
				// dribbling, pass and shot rates above GOOD_RATING 0.8, so e.g. a pass at 0.85
				// stops a plain cross.
				CrossDecision crossDecision = calcCrossDecision( footballer );
				if( crossDecision != null )
				{
                    if( crossDecision.Type == DecisionType.CROSS_HEADER ||
                        ( GMath.LessOrEqual( dribblingDecision.Rating, GOOD_RATING ) &&
                          GMath.LessOrEqual( passDecision.Rating, GOOD_RATING ) &&
                          GMath.LessOrEqual( shotDecision.Rating, GOOD_RATING ) ) )
                    {
                        lastDecision = crossDecision;
                        return lastDecision;
                    }
				}

				// When all three ratings are at most LOW_RATING 0.25, the ball is knocked away
				// only if the distance to the field end exceeds the constant; otherwise selection
				// falls through to the comparison below.
				if( GMath.LessOrEqual( passDecision.Rating, LOW_RATING ) &&
                    GMath.LessOrEqual( dribblingDecision.Rating, LOW_RATING ) &&
                    GMath.LessOrEqual( shotDecision.Rating, LOW_RATING ) )
				{
                    if (GMath.Greater(Geometry.getDistanceToFieldEnd(footballer.coords, _generator.CurrentState), MIN_DISTANCE_TO_ENDFIELD_TO_KNOCK_BALL))
                    {
                        lastDecision = new KnockBallDecision();
                        return lastDecision;
                    }
				}

				// A shot must be strictly above both others and above 0.25, and a pass strictly
				// above both others; ties and every other case fall to dribbling, e.g. pass 0.5,
				// shot 0.5, dribbling 0.3 yields dribbling.
				if( GMath.Greater( shotDecision.Rating, dribblingDecision.Rating ) &&
                    GMath.Greater( shotDecision.Rating, passDecision.Rating ) &&
                    GMath.Greater( shotDecision.Rating, LOW_RATING ) )
					lastDecision = shotDecision;
				else if( GMath.Greater( passDecision.Rating, shotDecision.Rating ) &&
                         GMath.Greater( passDecision.Rating, dribblingDecision.Rating ) )
					lastDecision = passDecision;
				else
					lastDecision = dribblingDecision;

				return lastDecision;
			}

			/// <summary>
			/// Returns null unless the footballer canCross and at least one teammate qualifies.
			/// </summary>
			private CrossDecision calcCrossDecision( FootballerOnField footballer )
			{
				if (footballer.canCross())
				{
					List<FootballerOnField> comrades = new List<FootballerOnField>();
					List<FootballerOnField> comradesHeaders = new List<FootballerOnField>();
					foreach( FootballerOnField footballerOnField in footballer.team.footballersOnField )
					{
						// Skips the crosser and any teammate standing at offside coordinates.
						if( footballerOnField == footballer ||
                            _generator.CurrentState.isCoordsInOffside( footballerOnField.coords ) )
							continue;

                        // Ball speed comes from this teammate's distance to the ball and sets the
                        // pass zone built for the reach tests.
                        double ballAverageSpeed = Configuration.getPassSpeedByDistance(Geometry.calcDistance(footballerOnField.coords, _generator.CurrentState.ball.coords.Coords2d));
						Circle passZone = getPassZoneForComrade( _generator.CurrentState.ball.coords.Coords2d, footballerOnField, ballAverageSpeed, true );
						// Squared once per teammate and passed to both zone tests.
						double squaredRadius = passZone.r * passZone.r;

						// HEADER-perk teammates are tried against the header zone first; those
						// that qualify go only to the header list, and the rest still get the
						// ordinary cross test.
						if( footballerOnField.perkMods.ContainsPerk( Perk.HEADER ) )
						{
							if( canCrossToFootballerInZone( footballerOnField, Configuration.CrossHeaderZone, passZone, squaredRadius ) )
							{
								comradesHeaders.Add( footballerOnField );
								continue;
							}
						}
						if( canCrossToFootballerInZone( footballerOnField, Configuration.CrossZone, passZone, squaredRadius ) )
						{
							comrades.Add( footballerOnField );
						}
					}
					// Any header candidate makes the whole decision a header cross, and the
					// ordinary candidates are then dropped.
					if( comradesHeaders.Count > 0 )
						return new CrossDecision( comradesHeaders, true );
					if( comrades.Count > 0 )
						return new CrossDecision( comrades, false );
				}
				return null;
			}
		}

		private class ShotDecision : Decision
		{
			internal ShotDecision( FootballerOnField footballer, double rating )
			{
				// An active TERRIBLE_SHOT perk changes the type and raises the rating by a tenth,
				// e.g. 0.5 becomes 0.55, which makes the shot win the comparison in
				// getDecisionWithBall more often.
				bool isTerribleShot = footballer.perkMods.isPerkActive( Perk.TERRIBLE_SHOT );
				_type = isTerribleShot ?
					DecisionType.TERRIBLE_SHOT : DecisionType.SHOT;
				_rating = rating;
				if( isTerribleShot )
					_rating += _rating * 0.1;
			}
		}

		private class KnockBallDecision : Decision
		{
			internal KnockBallDecision()
			{
				_type = DecisionType.KNOCK_BALL_AWAY;
			}
		}

		private class CrossDecision : Decision
		{
			private List<FootballerOnField> _footballers;
			internal List<FootballerOnField> Footballers { get { return _footballers; } }
			/// <summary>
			/// Keeps the caller's list reference as is; the rating stays 0.
			/// </summary>
			internal CrossDecision( List<FootballerOnField> footballers, bool isHeader )
			{
				_footballers = footballers;
				_type = isHeader ? DecisionType.CROSS_HEADER : DecisionType.CROSS;
			}
		}

		private class DribblingDecision : Decision
		{
			protected Coords _coordsToDribbling;
			internal DribblingDecision( Coords coordsToDribbling, double rating )
			{
				_type = DecisionType.DRIBBLING;
				_coordsToDribbling = coordsToDribbling;
				_rating = rating;
			}
			internal Coords CoordsToDribbling { get { return _coordsToDribbling; } }
		}
    }
}
