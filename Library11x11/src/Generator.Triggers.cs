/*
 * Runs scripted match episodes as a chain of triggers: each trigger may carry a mult (a list of
 * script functions) and picks its successor either from its child triggers, by their conditions
 * and random weights, or by a name looked up in Configuration.Triggers. TriggersMultsManager
 * drives the chain on each call of iterate: it starts the current trigger's mult, steps it, and
 * moves on to the next trigger once the mult has ended. A mult runs its functions in order until
 * one of them sets a wait in SleepConditions. Later iterations test that wait (a tick count, a
 * unit stopping, all units stopping, the ball stopping, being touched or leaving scripting) and
 * resume from the saved function index. MultIEnumerators hands out footballers in a cycle for
 * starred role names, while the manager keeps per-mult state (remaining attackers and defenders,
 * named figures, user roles) that mult functions read and change through it.
 */
namespace Library11x11
{
	using System;
	using System.Collections.Generic;
	
	
    /// <summary>
    /// Генератор
    /// </summary>
    public partial class Generator
    {
		#region Inner Classes

		/// <summary>
		/// One node of the trigger chain: an optional mult to play, a weight and conditions that
		/// decide whether a parent may choose it, and either child triggers or a successor name
		/// that decides what runs after it.
		/// </summary>
		class Trigger
		{
			#region Private Fields

			private Mult _mult = null;
			private string _name = "";
			private RpnParser.Formula _weight = null;
			/// <summary>
			/// Read only when the trigger has no child triggers; the name is looked up in
			/// Configuration.Triggers.
			/// </summary>
			private string _nextTrigger = "";
			/// <summary>
			/// Compared in TriggersMultsManager.startTrigger: a running trigger with a strictly
			/// higher priority keeps running over a new one.
			/// </summary>
			private int _priority = 1;
			/// <summary>
			/// Starts as an empty AND list, which always evaluates to true, so a trigger with no
			/// conditions can always be chosen.
			/// </summary>
			private Conditions _conditions = new Conditions();
			private List<Trigger> _childTriggers = new List<Trigger>();

			#endregion


			#region Public Methods

			public Trigger(string name, Mult mult = null)
			{
				_name = name;
				_mult = mult;
			}

			/// <summary>
			/// Picks the successor in one of three ways, depending on the number of children: a
			/// weighted random draw, a single conditional child, or the configured NextTrigger
			/// name. Returns null when nothing qualifies, which TriggersMultsManager treats as the
			/// end of the chain.
			/// </summary>
			public Trigger getNextTrigger(TimeGenerator generator, Random random)
			{
				if (_childTriggers.Count > 1)
				{
					// генерируем случайное событие
					List<Pair<Trigger, double>> weights = new List<Pair<Trigger, double>>();

					// рассчитываем общий вес событий
					double weightSum = 0;
					// Only children whose conditions hold take part in the draw, so their weights
					// are normalised over the eligible children alone. If none qualify, weights
					// stays empty and the method falls through to return null.
					foreach (Trigger childTrigger in _childTriggers)
					{
						if (childTrigger._conditions.computeValue(generator))
						{
							object weight = childTrigger._weight.calculate(generator);
							// The formula result must be a boxed double; unboxing any other type
							// throws InvalidCastException.
							double tWeight = (double)weight;
							weights.Add(new Pair<Trigger, double>(childTrigger, tWeight));
							weightSum += tWeight;
						}
					}

					// рассчитываем вероятность 
					double x = random.NextDouble();
					double tSum = 0;
					// Cumulative selection: with eligible weights 1 and 3 the sum is 4, so the
					// running share goes 0.25 and then 1.0. A draw x = 0.6 skips the first (0.25
					// is not greater) and returns the second, which is chosen about 75% of the
					// time.
					for (int i = 0; i < weights.Count; i++)
					{
						tSum += weights[i].Second / weightSum;
						if (GMath.Greater(tSum, x))
						{
							return weights[i].First;
						}
					}
				}
				else if (_childTriggers.Count == 1)
				{
					// A single child is returned only if its conditions hold; its weight is not
					// evaluated at all.
					if (_childTriggers[0]._conditions.computeValue(generator))
					{
						return _childTriggers[0];
					}
				}
				else
				{
					// With no children, the successor is found by name in Configuration.Triggers;
					// a name that is not a key yields null.
					if (Configuration.Triggers.ContainsKey(_nextTrigger))
					{
						return Configuration.Triggers[_nextTrigger];
					}
				}

				return null;
			}

			#endregion

			#region Properties

			public string Name { get { return _name; } }

			public Mult Mult { get { return _mult; } set { _mult = value; } }

			public RpnParser.Formula Weight { get { return _weight; } set { _weight = value; } }

			public int Priority { get { return _priority; } set { _priority = value; } }

			public Conditions Conditions { get { return _conditions; } set { _conditions = value; } }

			public List<Trigger> ChildTriggers { get { return _childTriggers; } }

			public string NextTrigger { get { return _nextTrigger; } set { _nextTrigger = value; } }

			#endregion
		}

		/// <summary>
		/// Итераторы для названий объектов трактовки (которые передаются в мульте при вызове функции, когда в трактовках есть *)
		/// </summary>
		class MultIEnumerators
		{
			#region Public Fields
			public IEnumerator<FootballerOnField> _othersAttackFromGoalkeeperIterator;
			public IEnumerator<FootballerOnField> _othersDefendFromGoalkeeperIterator;
			public IEnumerator<FootballerOnField> _othersAttackFromForwardIterator;
			public IEnumerator<FootballerOnField> _othersDefendFromForwardIterator;
			public IEnumerator<FootballerOnField> _othersHomeIterator;
			public IEnumerator<FootballerOnField> _othersGuestIterator;
			public IEnumerator<FootballerOnField> _defendersAttackIterator;
			public IEnumerator<FootballerOnField> _defendersDefendIterator;
			public IEnumerator<FootballerOnField> _forwardsAttackIterator;
			public IEnumerator<FootballerOnField> _forwardsDefendIterator;
			#endregion

			public MultIEnumerators()
			{
				_othersAttackFromGoalkeeperIterator = null;
				_othersDefendFromGoalkeeperIterator = null;
				_othersAttackFromForwardIterator = null;
				_othersDefendFromForwardIterator = null;
				_othersHomeIterator = null;
				_othersGuestIterator = null;
				_defendersAttackIterator = null;
				_defendersDefendIterator = null;
				_forwardsAttackIterator = null;
				_forwardsDefendIterator = null;
			}

			/// <summary>
			/// установка итераторов в начале скрипта, для функций с * в трактовках
			/// </summary>
			public void setMultIEnumerators(CurrentStateOnField currentState, List<FootballerOnField> othersAttack, List<FootballerOnField> othersDefend)
			{
				updateOthersAttackIEnumerators(othersAttack);
				updateOthersDefendIEnumerators(othersDefend);
				// Casting List<T>.GetEnumerator() to the interface boxes the struct enumerator, so
				// the stored object keeps its position between calls and can be Reset through the
				// interface.
				_othersHomeIterator = (IEnumerator<FootballerOnField>)currentState.teamHome.footballersOnField.GetEnumerator();
				_othersGuestIterator = (IEnumerator<FootballerOnField>)currentState.teamGuest.footballersOnField.GetEnumerator();
				// Without an attacking team, the defender and forward iterators stay null. The
				// defender getters then fall back to the from-goalkeeper iterators, and the
				// forward getters return null.
				if (currentState.teamAttack == null)
				{
					return;
				}
				if (currentState.teamAttack.teamLogic.Defenders != null)
				{
					_defendersAttackIterator = (IEnumerator<FootballerOnField>)currentState.teamAttack.teamLogic.Defenders.GetEnumerator();
				}
				if (currentState.teamAttack.enemyTeam.teamLogic.Defenders != null)
				{
					_defendersDefendIterator = (IEnumerator<FootballerOnField>)currentState.teamAttack.enemyTeam.teamLogic.Defenders.GetEnumerator();
				}
				if (currentState.teamAttack.teamLogic.Forwards != null)
				{
					_forwardsAttackIterator = (IEnumerator<FootballerOnField>)currentState.teamAttack.teamLogic.Forwards.GetEnumerator();
				}
				if (currentState.teamAttack.enemyTeam.teamLogic.Forwards != null)
				{
					_forwardsDefendIterator = (IEnumerator<FootballerOnField>)currentState.teamAttack.enemyTeam.teamLogic.Forwards.GetEnumerator();
				}
			}

			public void updateOthersAttackIEnumerators(List<FootballerOnField> othersAttack)
			{
				// Enumerates a private copy, so later removals from the passed-in list cannot
				// invalidate this enumerator; the change is only seen after
				// updateOthersAttackIEnumerators runs again.
				_othersAttackFromGoalkeeperIterator = (IEnumerator<FootballerOnField>)new List<FootballerOnField>(othersAttack).GetEnumerator();
				_othersAttackFromForwardIterator = getEnumeratorFromForward(othersAttack);
			}

			public void updateOthersDefendIEnumerators(List<FootballerOnField> othersDefend)
			{
				_othersDefendFromGoalkeeperIterator = (IEnumerator<FootballerOnField>)othersDefend.GetEnumerator();
				_othersDefendFromForwardIterator = getEnumeratorFromForward(othersDefend);
			}

			/// <summary>
			/// Builds a reversed copy of the list, so iteration starts from its last element; for a
			/// list [A, B, C] the enumerator yields C, B, A.
			/// </summary>
			private IEnumerator<FootballerOnField> getEnumeratorFromForward(List<FootballerOnField> team)
			{
				List<FootballerOnField> reversedTeam = new List<FootballerOnField>();
				for (int i = team.Count - 1; i >= 0; i--)
				{
					reversedTeam.Add(team[i]);
				}
				return (IEnumerator<FootballerOnField>)reversedTeam.GetEnumerator();
			}
			
			/// <summary>
			/// нахождение объекта для функций с "*", которые нужно подставить в параметры трактовок, нужно исполнять после setMultIEnumerators
			/// </summary>
			public FootballerOnField getNextOtherAttackFootballer()
			{
				return getNextOther(ref _othersAttackFromGoalkeeperIterator);
			}

			public FootballerOnField getNextOtherDefendFootballer()
			{
				return getNextOther(ref _othersDefendFromGoalkeeperIterator);
			}

			public FootballerOnField getNextOtherAttackFootballerFromForward()
			{
				return getNextOther(ref _othersAttackFromForwardIterator);
			}

			public FootballerOnField getNextOtherDefendFootballerFromForward()
			{
				return getNextOther(ref _othersDefendFromForwardIterator);
			}

			public FootballerOnField getNextOtherHomeFootballer()
			{
				return getNextOther(ref _othersHomeIterator);
			}

			public FootballerOnField getNextOtherGuestFootballer()
			{
				return getNextOther(ref _othersGuestIterator);
			}

			public FootballerOnField getNextOtherAttackDefender()
			{
				// The fallback shares _othersAttackFromGoalkeeperIterator with
				// getNextOtherAttackFootballer, so calls to either getter advance the same
				// position.
				if (_defendersAttackIterator != null)
				{
					return getNextOther(ref _defendersAttackIterator);
				}
				else
				{
					return getNextOther(ref _othersAttackFromGoalkeeperIterator);
				}
			}

			public FootballerOnField getNextOtherDefendDefender()
			{
				if (_defendersDefendIterator != null)
				{
					return getNextOther(ref _defendersDefendIterator);
				}
				else
				{
					return getNextOther(ref _othersDefendFromGoalkeeperIterator);
				}
			}

			public FootballerOnField getNextOtherAttackForward()
			{
				// Returns null when the attacking team had no Forwards list at setMultIEnumerators
				// time, because getNextOther passes a null iterator straight through.
				return getNextOther(ref _forwardsAttackIterator);
			}

			public FootballerOnField getNextOtherDefendForward()
			{
				return getNextOther(ref _forwardsDefendIterator);
			}

			/// <summary>
			/// вывод следующего объекта по итератору, при необходимости сброс
			/// </summary>
			private FootballerOnField getNextOther(ref IEnumerator<FootballerOnField> nextOther)
			{
				// Cycles through the sequence: when the end is reached it resets and returns the
				// first element again. For three players A, B, C, successive calls give A, B, C,
				// A, B. The ref parameter lets the caller's field be passed directly, so the boxed
				// enumerator it holds is the one that moves.
				if (nextOther != null)
				{
					if (!nextOther.MoveNext())
					{
						nextOther.Reset();
						nextOther.MoveNext();
					}
					return nextOther.Current;
				}
				return null;
			}

			/// <summary>
			/// сброс итератора для следующего скрипта
			/// </summary>
			public void ResetNextOther(MultFunctionsEnum nextOthersType)
			{
				// Rewinds the iterator that matches the given function type, so its next
				// getNextOther call returns the first element again. Null iterators and enum
				// values not listed here are ignored.
				switch (nextOthersType)
				{
					case MultFunctionsEnum.NextOtherAttackFootballer:
						if (_othersAttackFromGoalkeeperIterator != null)
						{
							_othersAttackFromGoalkeeperIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherDefendFootballer:
						if (_othersDefendFromGoalkeeperIterator != null)
						{
							_othersDefendFromGoalkeeperIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherAttackFootballerFromForward:
						if (_othersAttackFromForwardIterator != null)
						{
							_othersAttackFromForwardIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherDefendFootballerFromForward:
						if (_othersDefendFromForwardIterator != null)
						{
							_othersDefendFromForwardIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherHomeFootballer:
						if (_othersHomeIterator != null)
						{
							_othersHomeIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherGuestFootballer:
						if (_othersGuestIterator != null)
						{
							_othersGuestIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherAttackDefender:
						if (_defendersAttackIterator != null)
						{
							_defendersAttackIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherDefendDefender:
						if (_defendersDefendIterator != null)
						{
							_defendersDefendIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherAttackForward:
						if (_forwardsAttackIterator != null)
						{
							_forwardsAttackIterator.Reset();
						}
						break;
					case MultFunctionsEnum.NextOtherDefendForward:
						if (_forwardsDefendIterator != null)
						{
							_forwardsDefendIterator.Reset();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Holds the wait that a mult function may set, plus the tests that tell
		/// TriggersMultsManager.iterateMult when that wait is over. The public fields are read and
		/// cleared directly by the manager.
		/// </summary>
		class SleepConditions
		{
			private CurrentStateOnField _currentState;
			#region Public Fields
			public short _sleepCount;
			public bool _isSleepUntilAllStop;
			public bool _isSleepUntilBallStop;
			public bool _isSleepUntilBallTouch;
			public bool _isSleepUntilBallScripted;
			public Unit _unitSleepUntilStop;
			#endregion

			public SleepConditions(CurrentStateOnField currentState)
			{
				_currentState = currentState;
				// -1 means no tick-count wait. iterateMult decrements any value above -1 and
				// resumes the mult when the value reaches 0.
				_sleepCount = -1;
				_isSleepUntilAllStop = false;
				_isSleepUntilBallStop = false;
				_isSleepUntilBallTouch = false;
				_isSleepUntilBallScripted = false;
				_unitSleepUntilStop = null;
			}

			/// <summary>
			/// Sleep(3) makes checkSleep true. Three later iterateMult calls move the count 2, 1, 0
			/// and resume on the third. Sleep(0) does not make checkSleep true, so execution
			/// continues without a pause.
			/// </summary>
			public void Sleep(short count)
			{
				_sleepCount = count;
			}

			public void SleepUntilAllStop()
			{
				_isSleepUntilAllStop = true;
			}

			public void SleepUntilBallStop()
			{
				_isSleepUntilBallStop = true;
			}

			public void SleepUntilBallTouch()
			{
				_isSleepUntilBallTouch = true;
			}

			public void SleepUntilBallScripted()
			{
				_isSleepUntilBallScripted = true;
			}

			/// <summary>
			/// Cleared by iterateMult once the unit stands, just before the mult resumes.
			/// </summary>
			public void SleepUntilStop(Unit unit)
			{
				_unitSleepUntilStop = unit;
			}

			/// <summary>
			/// проверка, нужно ли приостановить выполнение функций мульта
			/// </summary>
			/// <returns>true, если задано хотя бы одно условие ожидания</returns>
			public bool checkSleep()
			{
				// executeMultFunctions calls this after every function; a true result saves the
				// next function index and suspends the mult.
				bool flagWait = _isSleepUntilAllStop || _isSleepUntilBallStop || _isSleepUntilBallTouch || _isSleepUntilBallScripted;
				bool countOrUnitWait = _sleepCount > 0 || _unitSleepUntilStop != null;
				return flagWait || countOrUnitWait;
			}

			/// <summary>
			/// проверка на остановку всех юнитов
			/// </summary>
			public bool isAllStop()
			{
				// True only when every footballer of both teams and the referee report isStands;
				// the first moving unit ends the check with false.
				foreach (FootballerOnField footballer in _currentState.teamHome.footballersOnField)
				{
					if (!footballer.isStands())
					{
						return false;
					}
				}
				foreach (FootballerOnField footballer in _currentState.teamGuest.footballersOnField)
				{
					if (!footballer.isStands())
					{
						return false;
					}
				}
				if (!_currentState.referee.isStands())
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// проверка на остановку мяча
			/// </summary>
			public bool isBallStop()
			{
				return _currentState.ball.isZeroSpeed();
			}

			/// <summary>
			/// проверка на касание мяча
			/// </summary>
			public bool isBallTouch()
			{
				// A non-null ballOwner counts as a touch, so this is already true when the wait is
				// set while someone owns the ball.
				if (_currentState.ball.ownerUnit != null) return true;
				
				return false;
			}

			/// <summary>
			/// проверка, что мяч более не скриптован
			/// </summary>
			public bool isBallUnscripted()
			{
				return !_currentState.ball.IsScripted;
			}

			/// <summary>
			/// Waits for a single unit rather than for all of them; used with _unitSleepUntilStop.
			/// </summary>
			public bool isUnitStop(Unit unit)
			{
				if (!unit.isStands())
				{
					return false;
				}
				return true;
			}
		}
		
		#endregion
		#region Private Fields

		/// <summary>
		/// Common base for the condition tree, so Conditions, Condition and ConditionsOperator can
		/// be nested inside one another.
		/// </summary>
		private abstract class ComputableCondition
		{
			public abstract bool computeValue(TimeGenerator generator);
		}

		private class Conditions : ComputableCondition
		{
			/// <summary>
			/// An AND of its entries that stops at the first false; an empty list yields true.
			/// </summary>
			public List<ComputableCondition> conditions =new List<ComputableCondition>();
			
			public override bool computeValue(TimeGenerator generator)
			{
				foreach(ComputableCondition condition in conditions)
				{
					if(!condition.computeValue(generator))
					{
						return false;
					}
				}
				return true;
			}
			
		}

		/// <summary>
		/// Compares two formulas evaluated against the generator, using the GMath comparison that
		/// matches the given ConditionType.
		/// </summary>
		private class Condition:ComputableCondition
		{
		    public ConditionType type;
			public RpnParser.Formula function1;
			public RpnParser.Formula function2;

			public Condition(ConditionType type_,string value1_,string value2_)
			{
				type = type_;
				function1 = new RpnParser.Formula(value1_);
				function2 = new RpnParser.Formula(value2_);
			}

			public override bool computeValue(TimeGenerator generator)
			{
				// Both results must be boxed doubles, since an unboxing cast of another type
				// throws InvalidCastException.
				object value1 = function1.calculate(generator);
				double t_value1 = (double)value1;
				object value2 = function2.calculate(generator);
				double t_value2 = (double)value2;

				switch (type)
				{
					case ConditionType.EQUAL:
						return GMath.Compare(t_value1, t_value2);
					case ConditionType.GREATER:
						return GMath.Greater(t_value1, t_value2);
					case ConditionType.GREATEREQUAL:
						return GMath.GreaterOrEqual(t_value1, t_value2);
					case ConditionType.LESSEQUAL:
						return GMath.LessOrEqual(t_value1, t_value2);
					case ConditionType.LESS:
						return GMath.Less(t_value1, t_value2);
				}
				// A ConditionType not handled by the switch makes the condition false.
				return false;
			}
		}
		private class ConditionsOperator:ComputableCondition
		{
		    public OperatorType type;
			public List<ComputableCondition> conditions = new List<ComputableCondition>();

			public ConditionsOperator(OperatorType type_)
			{
				type = type_;
			}

			public override bool computeValue(TimeGenerator generator)
			{
				switch (type)
				{
					// AND stops at the first false child and is true for an empty list.
					case OperatorType.AND:
						foreach (ComputableCondition condition in conditions)
						{
							if (!condition.computeValue(generator))
							{
								return false;
							}
						}
						return true;
					// OR stops at the first true child and is false for an empty list.
					case OperatorType.OR:
						foreach (ComputableCondition condition in conditions)
						{
							if (condition.computeValue(generator))
							{
								return true;
							}
						}
						return false;
				}
				return false;
			}
		}
		#endregion

		#region Private Mets

		private partial class TriggersMultsManager
		{
			/// <summary>
			/// Drives the trigger chain and executes the current mult. Its fields hold per-mult
			/// state that startMult rebuilds and that mult functions reach through the properties
			/// and helper methods below.
			/// </summary>
			private TimeGenerator _generator;
			private MultIEnumerators _multEnumerators;
			private SleepConditions _sleepConditions;
			/// <summary>
			/// Index of the next function of currentMult to run; saved when a function sets a wait,
			/// so execution resumes after it.
			/// </summary>
			private int _currentMultFunctionNum;
			public Mult currentMult;
			/// <summary>
			/// Role names mapped to footballers. getFootballerByName consults it only when the
			/// parameter's enumParameter is NONE.
			/// </summary>
			Dictionary<string, FootballerOnField> UserRoles = new Dictionary<string, FootballerOnField>(10);
			/// <summary>
			/// фигуры, используемые в текущем скрипте
			/// </summary>
			private Dictionary<string, Figure> _figures = new Dictionary<string, Figure>();
			/// <summary>
			/// игроки атакующей команды, ещё не задействованные в скрипте
			/// </summary>
			private List<FootballerOnField> _othersAttack = new List<FootballerOnField>();
			/// <summary>
			/// игроки защищающейся команды, ещё не задействованные в скрипте
			/// </summary>
			private List<FootballerOnField> _othersDefend = new List<FootballerOnField>();
			/// <summary>
			/// True between startMult and the point where iterateTrigger sees the mult finished.
			/// While false, the next iterateTrigger starts the current trigger's mult from the
			/// beginning.
			/// </summary>
			public bool isMultStarted = false;

			private Trigger _currentTrigger;
			public Trigger CurrentTrigger 
			{
				get { return _currentTrigger; }
				// Assigning a non-null trigger reports its name to EventSystem.handleTriggerEvent.
				// stopTrigger writes _currentTrigger directly and so raises no event.
				set 
				{  
					_currentTrigger = value;  
					if (value != null) _generator.EventSystem.handleTriggerEvent(value.Name);
				}
			}

			public TriggersMultsManager(TimeGenerator generator)
			{
				_generator = generator;
			}
			#region Private Methods
			/// <summary>
			/// With no trigger running, the method only records whether the ball is on the side
			/// where Y is zero or above, in cornerSideUp.
			/// </summary>
			public void iterate()
			{
				if (_currentTrigger != null)
				{
					iterateTrigger();
				}
				else
				{
					_generator.CurrentState.cornerSideUp = GMath.GreaterOrEqual(_generator.CurrentState.ball.coords.Y, 0);
				}
			}

			/// <summary>
			/// State machine for one step of the current trigger. A trigger without a mult hands
			/// over at once. A started mult is stepped, and once it has ended the next trigger
			/// takes over. An unstarted mult is started, and if nothing remains to wait on, the
			/// next trigger follows within the same call.
			/// </summary>
			public void iterateTrigger()
			{
				if (_currentTrigger.Mult == null)
				{
					// startNextTrigger calls back into iterateTrigger, so a chain of triggers
					// without mults is walked through in a single call until a trigger with a mult
					// is reached or the chain returns null.
					startNextTrigger();
				}
				else
				{
					if (isMultStarted)
					{
						if (currentMult != null)
						{
							iterateMult();
							// endMult sets currentMult to null, which is how a mult that finished
							// during this step is detected.
							if (currentMult == null)
							{
								isMultStarted = false;
								startNextTrigger();
							}
						}
						else
						{
							isMultStarted = false;
							startNextTrigger();
						}
					}
					else
					{
						// запустить мульт
						startMult(CurrentTrigger.Mult);
						// Tests the generator's ScriptManager.currentMult rather than this
						// object's own field; a null value there sends control straight on to the
						// next trigger.
						if (_generator.ScriptManager.currentMult == null)
						{
							isMultStarted = false;
							startNextTrigger();
						}
						else
						{
							isMultStarted = true;
						}
					}
				}
			}

			/// <summary>
			/// The successor is assigned through CurrentTrigger so its event fires. A null
			/// successor ends the chain, leaving IsTriggerRunning false.
			/// </summary>
			private void startNextTrigger()
			{
				Trigger triggerNext = _currentTrigger.getNextTrigger(_generator, _generator.Random);
				CurrentTrigger = triggerNext;
				if (triggerNext != null)
				{
					iterateTrigger();
				}
			}

			public bool IsTriggerRunning { get { return _currentTrigger != null; } }

			/// <summary>
			/// A null trigger is ignored. Priority example: if the current trigger has priority 2,
			/// a new trigger with priority 1 is rejected, while one with priority 2 or 3 replaces
			/// it.
			/// </summary>
			public void startTrigger(Trigger trigger)
			{
				if (trigger != null)
				{
					if (_currentTrigger != null)
					{
						// The running mult is ended before the priority test, so it is also ended
						// when the new trigger is rejected; the kept trigger then restarts its
						// mult on the next iterateTrigger, because isMultStarted is false.
						if (isMultStarted)
						{
							isMultStarted = false;
							endMult();
						}
						if (_currentTrigger.Priority > trigger.Priority)
						{
							return;
						}
					}
					CurrentTrigger = trigger;
				}
			}

			/// <summary>
			/// Runs the first step immediately instead of waiting for the next iterate call.
			/// </summary>
			public void startTriggerAndIterate(Trigger trigger)
			{
				startTrigger(trigger);
				if (_currentTrigger != null)
				{
					iterateTrigger();
				}
			}

			/// <summary>
			/// Ends any running mult first, so the referee and players are released from scripting
			/// before the trigger is cleared.
			/// </summary>
			public void stopTrigger()
			{
				if (_currentTrigger != null)
				{
					if (isMultStarted)
					{
						isMultStarted = false;
						endMult();
					}
					_currentTrigger = null;
				}
			}
			/// <summary>
			/// выполнить одну итерацию мульта
			/// </summary>
			public void iterateMult()
			{
				// Counts ticks down for a Sleep wait; the mult resumes on the tick where the count
				// reaches 0, and the following tick moves the count on to -1.
				if (_sleepConditions._sleepCount > -1)
				{
					_sleepConditions._sleepCount--;
				}
				if (_sleepConditions._sleepCount == 0)
				{
					executeMultFunctions();
				}
				// The unit wait is cleared before resuming, so a new SleepUntilStop set by the
				// resumed functions is not lost.
				if (_sleepConditions._unitSleepUntilStop != null)
				{
					if (_sleepConditions.isUnitStop(_sleepConditions._unitSleepUntilStop))
					{
						_sleepConditions._unitSleepUntilStop = null;
						executeMultFunctions();
					}
				}

				// Each flag is tested in turn within the same step; continueMultExecuting clears a
				// flag only when its condition holds and then resumes the mult.
				if (_sleepConditions._isSleepUntilAllStop)
				{
					continueMultExecuting(ref _sleepConditions._isSleepUntilAllStop, _sleepConditions.isAllStop());
				}
				if (_sleepConditions._isSleepUntilBallStop)
				{
					continueMultExecuting(ref _sleepConditions._isSleepUntilBallStop, _sleepConditions.isBallStop());
				}
				if (_sleepConditions._isSleepUntilBallTouch)
				{
					continueMultExecuting(ref _sleepConditions._isSleepUntilBallTouch, _sleepConditions.isBallTouch());
				}
				if (_sleepConditions._isSleepUntilBallScripted)
				{
					continueMultExecuting(ref _sleepConditions._isSleepUntilBallScripted, _sleepConditions.isBallUnscripted());
				}
			}

			/// <summary>
			/// isSleep is passed by ref so the matching SleepConditions field itself is cleared
			/// before the functions run again.
			/// </summary>
			private void continueMultExecuting(ref bool isSleep, bool goOn)
			{
				if (goOn)
				{
					isSleep = false;
					executeMultFunctions();
				}
			}

			/// <summary>
			/// запустить мульт: сбросить состояние скрипта и выполнять функции мульта до первого ожидания
			/// </summary>
			public void startMult(Mult mult)
			{
				// Every mult starts from a fresh state: function index 0, no figures, no waits,
				// and new role iterators.
				currentMult = mult;
				_currentMultFunctionNum = 0;//начинаем с первой запускаемой функции мульта
				_figures.Clear();
				_sleepConditions = new SleepConditions(_generator.CurrentState);
				_multEnumerators = new MultIEnumerators();//обнуляю перед началом очередного скрипта,т.к. IEnumerator используются для функций с * в трактовке
				
				// Without an attacking team, home players stand in as attackers and guest players
				// as defenders. Both lists are copies, so removing players from them leaves the
				// team lists unchanged.
				if (_generator.CurrentState.teamAttack == null)
				{
					_othersAttack = new List<FootballerOnField>(_generator.CurrentState.teamHome.footballersOnField);
					_othersDefend = new List<FootballerOnField>(_generator.CurrentState.teamGuest.footballersOnField);
					_multEnumerators.setMultIEnumerators(_generator.CurrentState, _othersAttack, _othersDefend);
				}
				else
				{
					_othersAttack = new List<FootballerOnField>(_generator.CurrentState.teamAttack.footballersOnField);
					_othersDefend = new List<FootballerOnField>(_generator.CurrentState.teamAttack.enemyTeam.footballersOnField);
					_multEnumerators.setMultIEnumerators(_generator.CurrentState, _othersAttack, _othersDefend);
				}

				// Runs functions up to the first wait; if no function waits, the mult ends inside
				// this call and currentMult becomes null.
				executeMultFunctions();
			}

			/// <summary>
			/// Releases the referee and all players from scripting. Without an attacking team, home
			/// players are treated as attackers and guest players as defenders.
			/// </summary>
			public void endMult()
			{
				// Clearing currentMult is what iterateTrigger checks to see that the mult is over.
				currentMult = null;
				_generator.CurrentState.referee.isScripted = false;
				_generator.CurrentState.referee.setState(new RefereeState(_generator, _generator.CurrentState.referee));
				foreach (FootballerOnField footballer in (_generator.CurrentState.teamAttack != null ? _generator.CurrentState.teamAttack.footballersOnField : _generator.CurrentState.teamHome.footballersOnField))
				{
					footballer.isScripted = false;
					if (!(footballer.State is InterceptBallState || footballer.State is PassiveOpeningState))
					{
						footballer.setAttackingState();
					}
				}
				foreach (FootballerOnField footballer in (_generator.CurrentState.teamAttack != null ? _generator.CurrentState.teamAttack.enemyTeam.footballersOnField : _generator.CurrentState.teamGuest.footballersOnField))
				{
					footballer.isScripted = false;
					if (!(footballer.State is TacklingState))
					{
						footballer.setDefendingState();
					}
				}
			}

			/// <summary>
			/// выполнить функции и аргументы к ним в одном мульте
			/// </summary>
			private void executeMultFunctions()
			{
				// An index at or past the end means nothing is left to run, so the mult ends.
				if (_currentMultFunctionNum >= currentMult.functions.Count)
				{
					endMult();
				}
				else
				{
					// цикл по функциям текущего мульта, начиная с сохранённого номера функции
					for (int i = _currentMultFunctionNum; i < currentMult.functions.Count; i++)
					{
						DelegateParameters dp = currentMult.functions[i];
						// Each function receives this manager, which gives it access to state,
						// figures, roles and the wait setters.
						dp.func(this, dp.parameters);

						// Example: with four functions where the second calls Sleep(3), index 2 is
						// saved here and the last two run when the sleep expires.
						if (_sleepConditions.checkSleep()) // если задано условие ожидания (Sleep или SleepUntil),
						{
							_currentMultFunctionNum = i + 1;// для следующей итерации, запомнить номер текущей функции в мульте, после этого -выход из итерации цикла for
							return;
						}
						// Records the end of the list so the check below can end the mult once the
						// last function has run without a wait.
						if (i == currentMult.functions.Count - 1)
						{
							_currentMultFunctionNum = i + 1;
						}
					}
					if (_currentMultFunctionNum >= currentMult.functions.Count)
					{
						endMult();
					}
				}
			}

			/// <summary>
			/// objects[0] is taken as the trigger name; it is recorded only when the current frame
			/// is a debug frame.
			/// </summary>
			public void addTriggerToDebugFrame(params object[] objects)
			{
				string triggerName = objects[0] as string;
				if (_generator.CurrentFrame != null && _generator.CurrentFrame.IsDebug)
				{
					((_generator.CurrentFrame as DebugFrame).triggersRun).Add(triggerName);
				}
			}

			#endregion

			#region Properties

			internal Random Random { get { return _generator.Random; } }
			
			internal CurrentStateOnField CurrentState { get { return _generator.CurrentState; } }

			public List<FootballerOnField> OthersAttack { get { return _othersAttack; } }

			public List<FootballerOnField> OthersDefend { get { return _othersDefend; } }

			public MultIEnumerators MultEnumerators { get { return _multEnumerators; } }

			public Dictionary<string, Figure> Figures { get { return _figures; } }

			internal SleepConditions SleepConditions { get { return _sleepConditions; } }

			internal TimeGenerator Generator { get { return _generator; } }

			

			#endregion

			#region Private methods / support for mults

			/// <summary>
			/// The referee is the only unit resolved here; every other name is resolved as a
			/// footballer.
			/// </summary>
			internal Unit getUnitByName(MultFunctionParameters name)
			{
				switch (name.enumParameter)
				{
					case MultFunctionsEnum.Referee:
						return _generator.CurrentState.referee;
				}
				//проверка по игрокам
				return getFootballerByName(name);
			}
			internal FootballerOnField getFootballerByName(MultFunctionParameters name)
			{
				// User-defined roles take precedence only for parameters without an enum value,
				// and are looked up by their string.
				if (name.enumParameter == MultFunctionsEnum.NONE)
				{
					if (UserRoles.ContainsKey(name.stringParameter))
					{ 
						return UserRoles[name.stringParameter];
					}
				}

				// Starred role names return the next footballer from the matching cycling
				// iterator, so each call may return a different player.
				switch (name.enumParameter)
				{
					case MultFunctionsEnum.NextOtherAttackFootballer:
						return _multEnumerators.getNextOtherAttackFootballer();
					case MultFunctionsEnum.NextOtherDefendFootballer:
						return _multEnumerators.getNextOtherDefendFootballer();
					case MultFunctionsEnum.NextOtherAttackFootballerFromForward:
						return _multEnumerators.getNextOtherAttackFootballerFromForward();
					case MultFunctionsEnum.NextOtherDefendFootballerFromForward:
						return _multEnumerators.getNextOtherDefendFootballerFromForward();
					case MultFunctionsEnum.NextOtherHomeFootballer:
						return _multEnumerators.getNextOtherHomeFootballer();
					case MultFunctionsEnum.NextOtherGuestFootballer:
						return _multEnumerators.getNextOtherGuestFootballer();
                    case MultFunctionsEnum.NextOtherAttackDefender:
						return _multEnumerators.getNextOtherAttackDefender();
                    case MultFunctionsEnum.NextOtherDefendDefender:
						return _multEnumerators.getNextOtherDefendDefender();
					case MultFunctionsEnum.NextOtherAttackForward:
						return _multEnumerators.getNextOtherAttackForward();
					case MultFunctionsEnum.NextOtherDefendForward:
						return _multEnumerators.getNextOtherDefendForward();
				}
				// Any other name is resolved by CurrentStateOnField.getFootballerByName.
				return _generator.CurrentState.getFootballerByName(name);
			}

			/// <summary>
			/// OthersAttack and OthersDefend expand to every footballer still left in that list.
			/// Any other name yields at most one unit, and an empty list when it does not resolve.
			/// </summary>
			internal List<Unit> getUnitsByRole(MultFunctionParameters name)
			{
				var unitsList = new List<Unit>();
				switch (name.enumParameter)
				{
					case MultFunctionsEnum.OthersAttack:
						foreach(FootballerOnField footballer in _othersAttack)
						{
							unitsList.Add(footballer);
						}
						break;
					case MultFunctionsEnum.OthersDefend:
						foreach (FootballerOnField footballer in _othersDefend)
						{
							unitsList.Add(footballer);
						}
						break;
					default:
						var unit = getUnitByName(name);
						if (unit != null)
						{
							unitsList.Add(unit);
						}
						break;
				}
				return unitsList;
			}
			
			/// <summary>
			/// Maps the body-part values to BallControlType; any other value becomes NONE.
			/// </summary>
			internal static BallControlType getBallControlTypeEnum(MultFunctionsEnum currentEnum)
			{
				switch (currentEnum)
				{
					case MultFunctionsEnum.NONE:
						return BallControlType.NONE;
					case MultFunctionsEnum.FOOT:
						return BallControlType.FOOT;
					case MultFunctionsEnum.HAND:
						return BallControlType.HAND;
					case MultFunctionsEnum.HEAD:
						return BallControlType.HEAD;
					default:
						return BallControlType.NONE;
				}
			}

			/// <summary>
			/// установить скриптованное состояние юнита (который участвует в скрипте)
			/// </summary>
			/// <param name="unit"> игрок в мульте, который должен стать скриптованным</param>
			/// <param name="speedRatio"> скорость игрока (если не указывать, то 0)</param>
			internal void setUnitScriptedStates(Unit unit, double speedRatio = 0)
			{
				// A null unit is ignored, so callers may pass an unresolved name directly.
				if (unit == null)
				{
					return;
				}
				unit.isScripted = true;
				unit.setRunningSpeed(speedRatio);
				// Footballers also have shockCount set back to 0 when they enter scripting.
				if (unit is FootballerOnField)
				{
					(unit as FootballerOnField).shockCount = 0;
				}
			}

			internal void createGoalEvent()
			{
				Footballer assistant = null;
				FootballerOnField scorer = null;
				// An assistant counts only if they belong to the attacking team.
				if (_generator.CurrentState.assistant != null && _generator.CurrentState.assistant.team == _generator.CurrentState.teamAttack)
				{
					assistant = _generator.CurrentState.assistant.footballer;
				}
				if (_generator.CurrentState.lastTouchPlayer != null)
				{
					scorer = _generator.CurrentState.lastTouchPlayer;
				}
				// A scorer cannot also be credited as the assistant. The event is still raised
				// when there is no last-touch player, with a null scorer.
				if (scorer != null && assistant == scorer.footballer)
				{
					assistant = null;
				}
				_generator.EventSystem.handleGameEvent(GameEventType.GOAL, scorer, assistant); 
			}

			//стена линией: имя фигуры и координаты концов линии
			internal MultFunctionParameters[] createWallLine(string WallName, Coords ballCoords)
			{
				// Five arguments result: the wall name, then the x1, y1, x2, y2 endpoints of the
				// line computed from the ball position.
				Line wallLine = new Line();
				wallLine.createWallLine(ballCoords);
				
				MultFunctionParameters[] args = new MultFunctionParameters[5];
				args[0].stringParameter = WallName;
				args[1].floatParameter = wallLine.x1;
				args[2].floatParameter = wallLine.y1;
				args[3].floatParameter = wallLine.x2;
				args[4].floatParameter = wallLine.y2;
				
				return args;
			}

			/// <summary>
			/// Removes a footballer so that OthersAttack and the starred attacker names no longer
			/// pick them.
			/// </summary>
			internal void removeFromOthersAttack(FootballerOnField footballer, bool updateEnumerators = false)
			{
				if (_othersAttack.Contains(footballer))
				{
					_othersAttack.Remove(footballer);
					// Rebuilding the enumerators starts them again at the head of the shortened
					// list, so their previous position is lost.
					if (updateEnumerators)
					{
						_multEnumerators.updateOthersAttackIEnumerators(_othersAttack);
					}
				}
			}

			internal void removeFromOthersDefend(FootballerOnField footballer, bool updateEnumerators = false)
			{
				if (_othersDefend.Contains(footballer))
				{
					_othersDefend.Remove(footballer);
					if (updateEnumerators)
					{
						_multEnumerators.updateOthersDefendIEnumerators(_othersDefend);
					}
				}
			}

			/// <summary>
			/// Places newFigure relative to a reference named by args[1], tried in order: a unit,
			/// an existing figure, the ball, then the stored ball coordinates. If none match, the
			/// figure is left where it is.
			/// </summary>
			internal void createDynamicFigure(MultFunctionParameters[] args, Figure newFigure)
			{
				Unit refUnit = getUnitByName(args[1]);
				if (refUnit != null)
				{
					Coords CurrentUnitCoords = refUnit.coords;
					_generator.CurrentState.inverseCoords(ref CurrentUnitCoords); 

					newFigure.moveByCoords(CurrentUnitCoords);
				}
				else if (_figures.ContainsKey(args[1].stringParameter))
				{
					// A figure centre is used as it is, without the inverseCoords step applied to
					// units and the ball.
					Figure refFigure = _figures[args[1].stringParameter];
					Coords refCoord = refFigure.getCenter().Coords2d;
				
					newFigure.moveByCoords(refCoord);
				}
				else if (args[1].enumParameter == MultFunctionsEnum.BALL)
				{
					Coords RefCoord = _generator.CurrentState.ball.coords.Coords2d;
					_generator.CurrentState.inverseCoords(ref RefCoord);
					
					newFigure.moveByCoords(RefCoord);
				}
				else if (args[1].enumParameter == MultFunctionsEnum.StoredBallCoords)
				{
					// Uses the ball's stored coordinates instead of its current position.
					Coords RefCoord = _generator.CurrentState.ball.storedCoords.Coords2d;
					_generator.CurrentState.inverseCoords(ref RefCoord);
					
					newFigure.moveByCoords(RefCoord);
				}
			}

			/// <summary>
			/// Adding under an existing name replaces the earlier figure instead of throwing a
			/// duplicate-key error.
			/// </summary>
			internal void updateFiguresDictionary(string name, Figure figure)
			{
				if (_figures.ContainsKey(name))
				{
					_figures.Remove(name);
				}
				_figures.Add(name, figure);
			}

			
			#endregion
		}

		#endregion
    }
}
