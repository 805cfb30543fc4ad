/*
 * Runs a patrol behaviour tree whose structure lives entirely in the subtree held in ref0, and
 * serves action ticks and resets for five numeric IDs by forwarding them to handlers bound from an
 * agent. Tick records the caller's context and the time, then ticks ref0 through Tick0. The rst0
 * flag in Reset0 makes sure a finished run resets ref0 only once. TickAgent and ResetAgent, called
 * with an action ID, pick the single bound handler variant for that ID or fall back to the agent's
 * own Tick and Reset. Handlers are bound one at a time through the Set*Forward overloads, or all
 * together by ReflectForwards, which probes the agent's public members by name, and ResetForwards
 * unbinds them all.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Patrol tree that runs the subtree in ref0 and sends each action ID (1 IsEnemyNearby, 2
/// UpdateWaypoint, 3 MoveToWaypoint, 4 ReportSuccess, 5 GeneralAttack) to handlers bound on the
/// agent. An ID with no bound handler falls back to the agent's generic Tick or Reset.
/// </summary>
public class BTSquadBehaveLibraryC0T3 : Tree
{
	/// <summary>
	/// Holds Resources.Time as it was at the start of the latest Tick. Reset does not touch it, so
	/// LastTickTime still reports when the tree was last ticked after the tree has been reset.
	/// </summary>
	private float lastTickTime = 0;
	/// <summary>
	/// Starts at -1 and is written only by the LastTickedAction and LastTickedDecorator setters.
	/// Tick, TickAgent and Reset never write it, so it stays -1 until some caller assigns one of
	/// those two properties.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// Written in three places. Tick copies it from the sender, Tick0 then overwrites it with
	/// ref0's context, and Reset sets it back to Unknown. ActiveContext exposes it as an int.
	/// </summary>
	private BLSquadBehaveLibrary.ContextType activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
	/// <summary>
	/// Mirrors the init argument of the most recent TickAgent call. It is not cleared when that
	/// call returns, so TickInit keeps reporting the last value between ticks.
	/// </summary>
	private bool m_Init = false;

	/// <summary>
	/// Each action has three handler slots: init, tick and reset. The setters below keep at most
	/// one variant per slot non-null, so the dispatch order in TickAgent and ResetAgent decides
	/// nothing when handlers come only through the setters.
	/// </summary>
	private TickForward AIFIsEnemyNearby = null;
	private TickForwardShort AIFSIsEnemyNearby = null;
	private TickForward ATFIsEnemyNearby = null;
	private TickForwardShort ATFSIsEnemyNearby = null;
	private TickForwardProperty ATFPIsEnemyNearby = null;
	private ResetForward ARFIsEnemyNearby = null;
	private ResetForwardShort ARFSIsEnemyNearby = null;
	private ResetForwardProperty ARFPIsEnemyNearby = null;

	/// <summary>
	/// The same eight-field layout repeats for each action. The two fields prefixed AIF form the
	/// init slot, with a TickForward and a TickForwardShort variant. The three fields prefixed AT
	/// form the tick slot, and the three prefixed AR form the reset slot. Within a slot, an S
	/// suffix marks the Tree-only delegate and a P suffix the property-based one.
	/// </summary>
	private TickForward AIFUpdateWaypoint = null;
	private TickForwardShort AIFSUpdateWaypoint = null;
	private TickForward ATFUpdateWaypoint = null;
	private TickForwardShort ATFSUpdateWaypoint = null;
	private TickForwardProperty ATFPUpdateWaypoint = null;
	private ResetForward ARFUpdateWaypoint = null;
	private ResetForwardShort ARFSUpdateWaypoint = null;
	private ResetForwardProperty ARFPUpdateWaypoint = null;

	private TickForward AIFReportSuccess = null;
	private TickForwardShort AIFSReportSuccess = null;
	private TickForward ATFReportSuccess = null;
	private TickForwardShort ATFSReportSuccess = null;
	private TickForwardProperty ATFPReportSuccess = null;
	private ResetForward ARFReportSuccess = null;
	private ResetForwardShort ARFSReportSuccess = null;
	private ResetForwardProperty ARFPReportSuccess = null;

	private TickForward AIFGeneralAttack = null;
	private TickForwardShort AIFSGeneralAttack = null;
	private TickForward ATFGeneralAttack = null;
	private TickForwardShort ATFSGeneralAttack = null;
	private TickForwardProperty ATFPGeneralAttack = null;
	private ResetForward ARFGeneralAttack = null;
	private ResetForwardShort ARFSGeneralAttack = null;
	private ResetForwardProperty ARFPGeneralAttack = null;

	/// <summary>
	/// These fields serve ID 3 even though they are declared last. The switch statements list case
	/// 3 after case 5, which does not change which handler a given ID reaches.
	/// </summary>
	private TickForward AIFMoveToWaypoint = null;
	private TickForwardShort AIFSMoveToWaypoint = null;
	private TickForward ATFMoveToWaypoint = null;
	private TickForwardShort ATFSMoveToWaypoint = null;
	private TickForwardProperty ATFPMoveToWaypoint = null;
	private ResetForward ARFMoveToWaypoint = null;
	private ResetForwardShort ARFSMoveToWaypoint = null;
	private ResetForwardProperty ARFPMoveToWaypoint = null;

	/// <summary>
	/// With reflectAgent false, no handlers are bound here. Every ID then goes to agent.Tick and
	/// agent.Reset until the Set*Forward methods or ReflectForwards are called.
	/// </summary>
	internal BTSquadBehaveLibraryC0T3(IAgent agent, bool reflectAgent)
	: base()
	{
		// Core.Init runs before anything else. Init(agent) is called next, and only after that
		// does ReflectForwards probe the same agent object's public members to bind handlers.
		Core.Init();
		Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Shorthand for the reflecting constructor. Creating the tree with just an agent always binds
	/// that agent's matching public members as handlers.
	/// </summary>
	internal BTSquadBehaveLibraryC0T3(IAgent agent)
	: this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	/// <summary>
	/// Both fields store whatever int is cast into their enum. A number with no named enum member
	/// is therefore kept and read back unchanged through LastTickedAction and LastTickedDecorator.
	/// </summary>
	private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
	private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Set when ref0 has been ticked since its last reset. Reset0 uses it so ref0 is reset only
	/// once per run, even if Tick0 and Reset both reach it.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// This is a field initializer, so it runs for every constructor, including the parameterless
	/// one. Each instance of this tree therefore owns its own BTSquadBehaveLibraryC0T0 subtree and
	/// does not share it with other instances.
	/// </summary>
	private Tree ref0 = new BTSquadBehaveLibraryC0T0();

	/// <summary>
	/// This constructor calls neither Init nor ReflectForwards. Handlers must be bound before
	/// ticking, or every action goes to the agent's generic Tick and Reset.
	/// </summary>
	internal BTSquadBehaveLibraryC0T3()
	: base()
	{
		// Core.Init still runs here as in the other constructor, so the two paths differ only by
		// Init(agent) and the reflection step.
		Core.Init();
	}

	public override int ActiveContext
	{
		get
		{
			// Once Reset has run, this returns the int value of ContextType.Unknown until the next
			// Tick sets the context again.
			return (int)activeContext;
		}
	}

	public override float Frequency
	{
		get
		{
			return 20f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override int LastTicked
	{
		get
		{
			// Example: setting LastTickedAction to 3 and then LastTickedDecorator to 2 leaves 2
			// here, while LastTickedAction still reads 3.
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Both this setter and LastTickedDecorator write the shared lastTicked field, so
		// LastTicked reports whichever of the two was set most recently.
		set
		{
			// The int is cast to the enum without a range check, so a value outside ActionType's
			// named members is stored as given and shows up unchanged in both LastTickedAction and
			// LastTicked.
			lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			// This overwrites lastTicked as well, so after a decorator is assigned, LastTicked no
			// longer shows the action number. LastTickedAction still returns it.
			lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			// ToString returns this same string, so any string conversion of the tree yields this
			// name and not the type name.
			return "SquadAI.PatrolTree";
		}
	}

	#region ToString override
	public override string ToString()
	{
		return Name;
	}
	#endregion
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}

	public override int DataSize
	{
		get
		{
			return 204;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			// No debug data is offered, and the three object properties below always return null,
			// so this tree exposes no asset, asset component or reference tree to callers.
			return false;
		}
	}

	public override object AssetData
	{
		get
		{
			return null;
		}
	}

	public override object ActiveAssetComponent
	{
		get
		{
			return null;
		}
	}

	public override object ActiveReferenceTree
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// The context is taken from the caller first and then overwritten in Tick0 by the subtree's
	/// context. After a tick it reflects ref0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The sender's context is read before anything else. When the tree ticks itself, with
		// sender equal to this, this reads the tree's own current context, which is Unknown after
		// a Reset. A null sender throws here before ref0 runs.
		activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		// Worked root tick: ref0 returns Success, so Tick0 calls Reset0, which resets ref0 and
		// clears rst0. Back here the result is not Running and sender is this, so Reset runs and
		// clears the tracking fields. Its call to Reset0 then finds rst0 false and returns without
		// a second ref0.Reset.
		BehaveResult result = Tick0(agent, sender, data);
		// Only the root tree resets itself when it finishes. When this tree is ticked by another
		// tree, that sender is responsible for the reset, and resetting here would reset twice.
		if (result != BehaveResult.Running && ReferenceEquals(sender, this))
			Reset(agent, sender, data);
		// The value returned is Success or Failure exactly as ref0 gave it. Every other outcome of
		// ref0 has already been turned into Running by Tick0.
		return result;
	}

	/// <summary>
	/// The tracking state is cleared before the subtree is reset. Reset0 does nothing if ref0 has
	/// not been ticked since its last reset.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// These fields are written directly, not through the LastTicked setters. lastTicked
		// therefore keeps its last value, and LastTicked still reports the previous action or
		// decorator after a reset.
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
		// The subtree is reset after this tree's own tracking state is cleared. The same agent,
		// sender and data are passed through unchanged.
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Handles one action tick for the given ID. activeID holds the ID only while a handler runs
	/// and is set back to -1 on every return path, so ActiveID is -1 between ticks.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// The ID is stored before any handler runs, so a handler that reads ActiveID during its
		// own call sees the ID being served.
		activeID = id;
		// The init flag is recorded before the switch. This happens for every ID, including IDs
		// that end up at the agent's generic Tick.
		m_Init = init;
		// The five case bodies are identical apart from the fields they read. A change to one
		// action's dispatch has a matching place in each of the other cases and in the
		// corresponding ResetAgent case.
		switch (id)
		{
			case 1:
			{
				// The init handler runs only on the first tick of an action. Only a Failure from
				// it stops the action. Success or Running goes on to the tick handler in the same
				// call.
				if (init)
				{
					// Example for ID 1 with init true: only AIFSIsEnemyNearby and
					// ATFPIsEnemyNearby are bound, and the init handler returns Running. The
					// Failure check does not match, control reaches the tick chain, and the
					// property getter's result is returned. Had the init handler returned Failure,
					// the getter would not have run at all.
					if (AIFIsEnemyNearby != null)
					{
						if (AIFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSIsEnemyNearby != null)
					{
						if (AIFSIsEnemyNearby(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// The first non-null variant wins: full signature, then the Tree-only form, then
				// the property getter, which takes no arguments.
				if (ATFIsEnemyNearby != null)
				{
					// The full-signature handler receives sender, the string and float parameters,
					// the agent and data exactly as TickAgent got them. The Tree-only form below
					// receives only sender.
					BehaveResult atfresult = ATFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return atfresult;
				}
				else if (ATFSIsEnemyNearby != null)
				{
					BehaveResult atfresult = ATFSIsEnemyNearby(sender);
					activeID = -1;
					return atfresult;
				}
				else if (ATFPIsEnemyNearby != null)
				{
					// Whatever the getter returns is passed back as is, Running included. Tick0
					// maps anything other than Success or Failure to Running.
					BehaveResult atfresult = ATFPIsEnemyNearby();
					activeID = -1;
					return atfresult;
				}
				// With no tick handler, the break leads to agent.Tick below, even if an init
				// handler has already run.
				break;
			}
			case 2:
			{
				if (init)
				{
					if (AIFUpdateWaypoint != null)
					{
						if (AIFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSUpdateWaypoint != null)
					{
						if (AIFSUpdateWaypoint(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFUpdateWaypoint != null)
				{
					BehaveResult atfresult = ATFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return atfresult;
				}
				else if (ATFSUpdateWaypoint != null)
				{
					BehaveResult atfresult = ATFSUpdateWaypoint(sender);
					activeID = -1;
					return atfresult;
				}
				else if (ATFPUpdateWaypoint != null)
				{
					BehaveResult atfresult = ATFPUpdateWaypoint();
					activeID = -1;
					return atfresult;
				}
				break;
			}
			// IDs 4 and 5 appear before 3 here. The order of cases in a C# switch does not affect
			// which body runs for a given ID.
			case 4:
			{
				if (init)
				{
					if (AIFReportSuccess != null)
					{
						if (AIFReportSuccess(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSReportSuccess != null)
					{
						if (AIFSReportSuccess(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFReportSuccess != null)
				{
					BehaveResult atfresult = ATFReportSuccess(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return atfresult;
				}
				else if (ATFSReportSuccess != null)
				{
					BehaveResult atfresult = ATFSReportSuccess(sender);
					activeID = -1;
					return atfresult;
				}
				else if (ATFPReportSuccess != null)
				{
					BehaveResult atfresult = ATFPReportSuccess();
					activeID = -1;
					return atfresult;
				}
				break;
			}
			case 5:
			{
				if (init)
				{
					if (AIFGeneralAttack != null)
					{
						if (AIFGeneralAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSGeneralAttack != null)
					{
						if (AIFSGeneralAttack(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFGeneralAttack != null)
				{
					BehaveResult atfresult = ATFGeneralAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return atfresult;
				}
				else if (ATFSGeneralAttack != null)
				{
					BehaveResult atfresult = ATFSGeneralAttack(sender);
					activeID = -1;
					return atfresult;
				}
				else if (ATFPGeneralAttack != null)
				{
					BehaveResult atfresult = ATFPGeneralAttack();
					activeID = -1;
					return atfresult;
				}
				break;
			}
			case 3:
			{
				if (init)
				{
					if (AIFMoveToWaypoint != null)
					{
						if (AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSMoveToWaypoint != null)
					{
						if (AIFSMoveToWaypoint(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFMoveToWaypoint != null)
				{
					BehaveResult atfresult = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return atfresult;
				}
				else if (ATFSMoveToWaypoint != null)
				{
					BehaveResult atfresult = ATFSMoveToWaypoint(sender);
					activeID = -1;
					return atfresult;
				}
				else if (ATFPMoveToWaypoint != null)
				{
					BehaveResult atfresult = ATFPMoveToWaypoint();
					activeID = -1;
					return atfresult;
				}
				break;
			}
		}
		// Reached for IDs outside 1 to 5 and for IDs that have no tick handler.
		BehaveResult result = agent.Tick(sender, init);
		// The fallback passes only sender and init. The string and float parameters, and data, are
		// not forwarded to agent.Tick.
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Mirrors TickAgent for resets. An ID with no reset handler goes to agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// As in TickAgent, the ID is visible through ActiveID only while the reset handler runs,
		// and it is cleared on every path.
		activeID = id;
		// There is no init stage here, and the reset delegates' results are not used, so
		// ResetAgent cannot report a failed reset to its caller.
		switch (id)
		{
			case 1:
			{
				if (ARFIsEnemyNearby != null)
				{
					ARFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSIsEnemyNearby != null)
				{
					ARFSIsEnemyNearby(sender);
					activeID = -1;
					return;
				}
				else if (ARFPIsEnemyNearby != null)
				{
					// A property-based reset assigns Success to the agent's property, so its
					// setter should treat that as a reset signal.
					ARFPIsEnemyNearby(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 2:
			{
				if (ARFUpdateWaypoint != null)
				{
					ARFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSUpdateWaypoint != null)
				{
					ARFSUpdateWaypoint(sender);
					activeID = -1;
					return;
				}
				else if (ARFPUpdateWaypoint != null)
				{
					ARFPUpdateWaypoint(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 4:
			{
				if (ARFReportSuccess != null)
				{
					ARFReportSuccess(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSReportSuccess != null)
				{
					ARFSReportSuccess(sender);
					activeID = -1;
					return;
				}
				else if (ARFPReportSuccess != null)
				{
					ARFPReportSuccess(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 5:
			{
				if (ARFGeneralAttack != null)
				{
					ARFGeneralAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSGeneralAttack != null)
				{
					ARFSGeneralAttack(sender);
					activeID = -1;
					return;
				}
				else if (ARFPGeneralAttack != null)
				{
					ARFPGeneralAttack(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 3:
			{
				if (ARFMoveToWaypoint != null)
				{
					ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSMoveToWaypoint != null)
				{
					ARFSMoveToWaypoint(sender);
					activeID = -1;
					return;
				}
				else if (ARFPMoveToWaypoint != null)
				{
					ARFPMoveToWaypoint(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached for IDs outside 1 to 5 and for IDs with no reset handler bound. Like the tick
		// fallback, it passes only sender.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Assigning a non-null handler clears the Tree-only variant of the same slot. Assigning null
	/// clears only this variant and leaves the other in place. Init slots have no property variant.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		// Example: calling SetInitForward(3, shortHandler) and then SetInitForward(3, fullHandler)
		// leaves AIFMoveToWaypoint holding fullHandler and AIFSMoveToWaypoint null. Only the
		// latest form stays bound.
		switch (id)
		{
			case 1: AIFIsEnemyNearby = init; if (init != null) AIFSIsEnemyNearby = null; break;
			case 2: AIFUpdateWaypoint = init; if (init != null) AIFSUpdateWaypoint = null; break;
			case 4: AIFReportSuccess = init; if (init != null) AIFSReportSuccess = null; break;
			case 5: AIFGeneralAttack = init; if (init != null) AIFSGeneralAttack = null; break;
			case 3: AIFMoveToWaypoint = init; if (init != null) AIFSMoveToWaypoint = null; break;
			// IDs outside 1 to 5 are logged and not stored, so the tree keeps its earlier
			// handlers.
			default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// A non-null tick handler clears both other tick variants of the same ID, so exactly one
	/// remains.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		// Passing null for ID 2 clears ATFUpdateWaypoint but leaves a Tree-only or property tick
		// handler in place, and TickAgent keeps using that one. To unbind every tick form for an
		// ID, call each overload with null or use ResetForwards.
		switch (id)
		{
			case 1: ATFIsEnemyNearby = tick; if (tick != null) ATFSIsEnemyNearby = null; if (tick != null) ATFPIsEnemyNearby = null; break;
			case 2: ATFUpdateWaypoint = tick; if (tick != null) ATFSUpdateWaypoint = null; if (tick != null) ATFPUpdateWaypoint = null; break;
			case 4: ATFReportSuccess = tick; if (tick != null) ATFSReportSuccess = null; if (tick != null) ATFPReportSuccess = null; break;
			case 5: ATFGeneralAttack = tick; if (tick != null) ATFSGeneralAttack = null; if (tick != null) ATFPGeneralAttack = null; break;
			case 3: ATFMoveToWaypoint = tick; if (tick != null) ATFSMoveToWaypoint = null; if (tick != null) ATFPMoveToWaypoint = null; break;
			// An unknown ID is reported through Resources.LogError, together with what
			// BLSquadBehaveLibrary.IsAction and IsDecorator say about it, and nothing is stored.
			default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// Reset counterpart of the full tick setter. A non-null handler clears the Tree-only and
	/// property reset fields for that ID, so ResetAgent then calls this one. A null handler clears
	/// only this field.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1: ARFIsEnemyNearby = reset; if (reset != null) ARFSIsEnemyNearby = null; if (reset != null) ARFPIsEnemyNearby = null; break;
			case 2: ARFUpdateWaypoint = reset; if (reset != null) ARFSUpdateWaypoint = null; if (reset != null) ARFPUpdateWaypoint = null; break;
			case 4: ARFReportSuccess = reset; if (reset != null) ARFSReportSuccess = null; if (reset != null) ARFPReportSuccess = null; break;
			case 5: ARFGeneralAttack = reset; if (reset != null) ARFSGeneralAttack = null; if (reset != null) ARFPGeneralAttack = null; break;
			case 3: ARFMoveToWaypoint = reset; if (reset != null) ARFSMoveToWaypoint = null; if (reset != null) ARFPMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// Tree-only init form. A non-null value clears the full init field for the ID, so TickAgent's
	/// init chain, which checks the full form first, reaches this one.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1: AIFSIsEnemyNearby = init; if (init != null) AIFIsEnemyNearby = null; break;
			case 2: AIFSUpdateWaypoint = init; if (init != null) AIFUpdateWaypoint = null; break;
			case 4: AIFSReportSuccess = init; if (init != null) AIFReportSuccess = null; break;
			case 5: AIFSGeneralAttack = init; if (init != null) AIFGeneralAttack = null; break;
			case 3: AIFSMoveToWaypoint = init; if (init != null) AIFMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// Tree-only tick form. A non-null value clears both the full and the property tick fields, so
	/// this becomes the only tick form, and TickAgent calls it with just sender.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1: ATFSIsEnemyNearby = tick; if (tick != null) ATFIsEnemyNearby = null; if (tick != null) ATFPIsEnemyNearby = null; break;
			case 2: ATFSUpdateWaypoint = tick; if (tick != null) ATFUpdateWaypoint = null; if (tick != null) ATFPUpdateWaypoint = null; break;
			case 4: ATFSReportSuccess = tick; if (tick != null) ATFReportSuccess = null; if (tick != null) ATFPReportSuccess = null; break;
			case 5: ATFSGeneralAttack = tick; if (tick != null) ATFGeneralAttack = null; if (tick != null) ATFPGeneralAttack = null; break;
			case 3: ATFSMoveToWaypoint = tick; if (tick != null) ATFMoveToWaypoint = null; if (tick != null) ATFPMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// Tree-only reset form. A non-null value clears the full and property reset fields, and
	/// ResetAgent calls it with sender only.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1: ARFSIsEnemyNearby = reset; if (reset != null) ARFIsEnemyNearby = null; if (reset != null) ARFPIsEnemyNearby = null; break;
			case 2: ARFSUpdateWaypoint = reset; if (reset != null) ARFUpdateWaypoint = null; if (reset != null) ARFPUpdateWaypoint = null; break;
			case 4: ARFSReportSuccess = reset; if (reset != null) ARFReportSuccess = null; if (reset != null) ARFPReportSuccess = null; break;
			case 5: ARFSGeneralAttack = reset; if (reset != null) ARFGeneralAttack = null; if (reset != null) ARFPGeneralAttack = null; break;
			case 3: ARFSMoveToWaypoint = reset; if (reset != null) ARFMoveToWaypoint = null; if (reset != null) ARFPMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// The property form takes no arguments, so the handler cannot see the sender, the parameters
	/// or the agent.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		// ReflectForwards binds this slot to a BehaveResult property getter when no Tick method of
		// either signature exists. A non-null value clears the two method-based tick fields for
		// the ID.
		switch (id)
		{
			case 1: ATFPIsEnemyNearby = tick; if (tick != null) ATFIsEnemyNearby = null; if (tick != null) ATFSIsEnemyNearby = null; break;
			case 2: ATFPUpdateWaypoint = tick; if (tick != null) ATFUpdateWaypoint = null; if (tick != null) ATFSUpdateWaypoint = null; break;
			case 4: ATFPReportSuccess = tick; if (tick != null) ATFReportSuccess = null; if (tick != null) ATFSReportSuccess = null; break;
			case 5: ATFPGeneralAttack = tick; if (tick != null) ATFGeneralAttack = null; if (tick != null) ATFSGeneralAttack = null; break;
			case 3: ATFPMoveToWaypoint = tick; if (tick != null) ATFMoveToWaypoint = null; if (tick != null) ATFSMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// ReflectForwards binds this slot to the public setter of the action's BehaveResult property,
	/// so a reset reaches the agent as an assignment to that property. A non-null value clears the
	/// two method-based reset fields.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1: ARFPIsEnemyNearby = reset; if (reset != null) ARFIsEnemyNearby = null; if (reset != null) ARFSIsEnemyNearby = null; break;
			case 2: ARFPUpdateWaypoint = reset; if (reset != null) ARFUpdateWaypoint = null; if (reset != null) ARFSUpdateWaypoint = null; break;
			case 4: ARFPReportSuccess = reset; if (reset != null) ARFReportSuccess = null; if (reset != null) ARFSReportSuccess = null; break;
			case 5: ARFPGeneralAttack = reset; if (reset != null) ARFGeneralAttack = null; if (reset != null) ARFSGeneralAttack = null; break;
			case 3: ARFPMoveToWaypoint = reset; if (reset != null) ARFMoveToWaypoint = null; if (reset != null) ARFSMoveToWaypoint = null; break;
			default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
		}
	}

	/// <summary>
	/// Binds public instance members of target by naming convention: Init&lt;Name&gt;Action,
	/// Tick&lt;Name&gt;Action, Reset&lt;Name&gt;Action, or a BehaveResult property
	/// &lt;Name&gt;Action. A null target binds nothing and leaves existing handlers as they are.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// The runtime type of target is probed, so members declared on a derived class are
			// found even when the caller holds a base-typed reference.
			Type type = target.GetType();
			MethodInfo initDelegateMethod = null;
			MethodInfo forwardDelegateMethod = null;
			MethodInfo resetDelegateMethod = null;
			// For each slot, the Casted flags mark a member found with the Tree-only signature,
			// and the Property flags mark an accessor taken from a property. Together they pick
			// the delegate type used by CreateDelegate.
			bool initDelegateMethodCasted = false;
			bool forwardDelegateMethodCasted = false;
			bool resetDelegateMethodCasted = false;
			bool forwardDelegateMethodProperty = false;
			bool resetDelegateMethodProperty = false;
			// First look for the full signature (Tree, string, float, IAgent, object). A method
			// with that name but a different return type is treated as not found.
			initDelegateMethod = type.GetMethod("InitIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			// GetMethod with an explicit Type array matches only that exact parameter list, so an
			// overload with other parameters is ignored. The return type is checked separately
			// because that lookup does not filter on it.
			if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
				initDelegateMethod = null;
			forwardDelegateMethod = type.GetMethod("TickIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
				forwardDelegateMethod = null;
			resetDelegateMethod = type.GetMethod("ResetIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			// Reset methods must return void. A Reset method with any other return type is dropped
			// here, and the Tree-only lookup and then the property are tried instead.
			if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
				resetDelegateMethod = null;
			// Fall back to a single Tree parameter. The Casted flag records that the short
			// delegate type must be used, because CreateDelegate fails if the delegate type does
			// not match the method.
			if (initDelegateMethod == null)
			{
				// Example: the agent declares only BehaveResult InitIsEnemyNearbyAction(Tree t).
				// The full-signature lookup returned null, so this lookup finds the method and
				// initDelegateMethodCasted becomes true. SetInitForward(1, TickForwardShort) then
				// stores it in AIFSIsEnemyNearby.
				initDelegateMethod = type.GetMethod("InitIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
					initDelegateMethod = null;
				initDelegateMethodCasted = initDelegateMethod != null;
			}
			if (forwardDelegateMethod == null)
			{
				forwardDelegateMethod = type.GetMethod("TickIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
					forwardDelegateMethod = null;
				forwardDelegateMethodCasted = forwardDelegateMethod != null;
			}
			if (resetDelegateMethod == null)
			{
				resetDelegateMethod = type.GetMethod("ResetIsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
					resetDelegateMethod = null;
				resetDelegateMethodCasted = resetDelegateMethod != null;
			}
			// A property is used only for slots still empty: its getter becomes the tick handler
			// and its setter the reset handler. Init never comes from a property. A property
			// without a public setter or getter gives null, and that slot stays unbound.
			var property = type.GetProperty("IsEnemyNearbyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
			// GetProperty here only matches a public instance property typed BehaveResult with no
			// index parameters. Any other shape yields null, and the property step is skipped.
			if (property != null)
			{
				if (forwardDelegateMethod == null)
				{
					// Example: the agent has a public BehaveResult IsEnemyNearbyAction with get
					// and set and no Tick or Reset methods. The getter becomes the tick handler
					// through TickForwardProperty and the setter the reset handler through
					// ResetForwardProperty. The init slot keeps whatever it held.
					forwardDelegateMethod = property.GetGetMethod();
					forwardDelegateMethodProperty = true;
				}
				if (resetDelegateMethod == null)
				{
					resetDelegateMethod = property.GetSetMethod();
					resetDelegateMethodProperty = true;
				}
			}
			// These setter calls replace only the slots found. A slot with no matching member
			// keeps whatever was bound before.
			if (initDelegateMethod != null)
			{
				// CreateDelegate binds each method to target, so every handler calls back into
				// that agent instance. The stored delegate also keeps target referenced for as
				// long as it stays bound here.
				if (initDelegateMethodCasted)
					SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initDelegateMethod));
				else
					SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initDelegateMethod));
			}
			if (forwardDelegateMethod != null)
			{
				// The property form is checked first, then the Tree-only form, then the full form.
				// For one slot, at most one flag can be true, because a property accessor is taken
				// only when both method lookups failed.
				if (forwardDelegateMethodProperty)
					SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, forwardDelegateMethod));
				else if (forwardDelegateMethodCasted)
					SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, forwardDelegateMethod));
				else
					SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, forwardDelegateMethod));
			}
			if (resetDelegateMethod != null)
			{
				if (resetDelegateMethodProperty)
					SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetDelegateMethod));
				else if (resetDelegateMethodCasted)
					SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetDelegateMethod));
				else
					SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetDelegateMethod));
			}
			// The flags must be cleared before the next action is probed. Otherwise a short or
			// property form found for the previous action would make CreateDelegate use the wrong
			// delegate type.
			initDelegateMethodCasted = false;
			forwardDelegateMethodCasted = false;
			resetDelegateMethodCasted = false;
			forwardDelegateMethodProperty = false;
			resetDelegateMethodProperty = false;
			// The UpdateWaypoint members go through the same three-stage probe as ID 1 and are
			// bound to ID 2. The locals are shared, so each is reassigned or cleared before this
			// block reads it.
			initDelegateMethod = type.GetMethod("InitUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
				initDelegateMethod = null;
			forwardDelegateMethod = type.GetMethod("TickUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
				forwardDelegateMethod = null;
			resetDelegateMethod = type.GetMethod("ResetUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
				resetDelegateMethod = null;
			if (initDelegateMethod == null)
			{
				initDelegateMethod = type.GetMethod("InitUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
					initDelegateMethod = null;
				initDelegateMethodCasted = initDelegateMethod != null;
			}
			if (forwardDelegateMethod == null)
			{
				forwardDelegateMethod = type.GetMethod("TickUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
					forwardDelegateMethod = null;
				forwardDelegateMethodCasted = forwardDelegateMethod != null;
			}
			if (resetDelegateMethod == null)
			{
				resetDelegateMethod = type.GetMethod("ResetUpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
					resetDelegateMethod = null;
				resetDelegateMethodCasted = resetDelegateMethod != null;
			}
			property = type.GetProperty("UpdateWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
			if (property != null)
			{
				if (forwardDelegateMethod == null)
				{
					forwardDelegateMethod = property.GetGetMethod();
					forwardDelegateMethodProperty = true;
				}
				if (resetDelegateMethod == null)
				{
					resetDelegateMethod = property.GetSetMethod();
					resetDelegateMethodProperty = true;
				}
			}
			// Binding goes through the public setters, so their clearing rules apply to reflected
			// handlers too. For example, a reflected full-signature init handler replaces a
			// Tree-only init handler bound earlier for the same ID.
			if (initDelegateMethod != null)
			{
				if (initDelegateMethodCasted)
					SetInitForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initDelegateMethod));
				else
					SetInitForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initDelegateMethod));
			}
			if (forwardDelegateMethod != null)
			{
				if (forwardDelegateMethodProperty)
					SetTickForward(2, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, forwardDelegateMethod));
				else if (forwardDelegateMethodCasted)
					SetTickForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, forwardDelegateMethod));
				else
					SetTickForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, forwardDelegateMethod));
			}
			if (resetDelegateMethod != null)
			{
				if (resetDelegateMethodProperty)
					SetResetForward(2, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetDelegateMethod));
				else if (resetDelegateMethodCasted)
					SetResetForward(2, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetDelegateMethod));
				else
					SetResetForward(2, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetDelegateMethod));
			}
			initDelegateMethodCasted = false;
			forwardDelegateMethodCasted = false;
			resetDelegateMethodCasted = false;
			forwardDelegateMethodProperty = false;
			resetDelegateMethodProperty = false;
			// ReportSuccess is bound to ID 4, matching case 4 in TickAgent, ResetAgent and the
			// setters. These numbers must stay in step across all of them, because dispatch
			// selects handlers by ID alone.
			initDelegateMethod = type.GetMethod("InitReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
				initDelegateMethod = null;
			forwardDelegateMethod = type.GetMethod("TickReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
				forwardDelegateMethod = null;
			resetDelegateMethod = type.GetMethod("ResetReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
				resetDelegateMethod = null;
			if (initDelegateMethod == null)
			{
				initDelegateMethod = type.GetMethod("InitReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
					initDelegateMethod = null;
				initDelegateMethodCasted = initDelegateMethod != null;
			}
			if (forwardDelegateMethod == null)
			{
				forwardDelegateMethod = type.GetMethod("TickReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
					forwardDelegateMethod = null;
				forwardDelegateMethodCasted = forwardDelegateMethod != null;
			}
			if (resetDelegateMethod == null)
			{
				resetDelegateMethod = type.GetMethod("ResetReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
					resetDelegateMethod = null;
				resetDelegateMethodCasted = resetDelegateMethod != null;
			}
			property = type.GetProperty("ReportSuccessAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
			if (property != null)
			{
				if (forwardDelegateMethod == null)
				{
					forwardDelegateMethod = property.GetGetMethod();
					forwardDelegateMethodProperty = true;
				}
				if (resetDelegateMethod == null)
				{
					resetDelegateMethod = property.GetSetMethod();
					resetDelegateMethodProperty = true;
				}
			}
			if (initDelegateMethod != null)
			{
				if (initDelegateMethodCasted)
					SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initDelegateMethod));
				else
					SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initDelegateMethod));
			}
			if (forwardDelegateMethod != null)
			{
				if (forwardDelegateMethodProperty)
					SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, forwardDelegateMethod));
				else if (forwardDelegateMethodCasted)
					SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, forwardDelegateMethod));
				else
					SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, forwardDelegateMethod));
			}
			if (resetDelegateMethod != null)
			{
				if (resetDelegateMethodProperty)
					SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetDelegateMethod));
				else if (resetDelegateMethodCasted)
					SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetDelegateMethod));
				else
					SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetDelegateMethod));
			}
			initDelegateMethodCasted = false;
			forwardDelegateMethodCasted = false;
			resetDelegateMethodCasted = false;
			forwardDelegateMethodProperty = false;
			resetDelegateMethodProperty = false;
			// GeneralAttack is probed and bound to ID 5. A member bound under another ID would run
			// for that other action, since TickAgent never looks at names.
			initDelegateMethod = type.GetMethod("InitGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
				initDelegateMethod = null;
			forwardDelegateMethod = type.GetMethod("TickGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
				forwardDelegateMethod = null;
			resetDelegateMethod = type.GetMethod("ResetGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
				resetDelegateMethod = null;
			if (initDelegateMethod == null)
			{
				initDelegateMethod = type.GetMethod("InitGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
					initDelegateMethod = null;
				initDelegateMethodCasted = initDelegateMethod != null;
			}
			if (forwardDelegateMethod == null)
			{
				forwardDelegateMethod = type.GetMethod("TickGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
					forwardDelegateMethod = null;
				forwardDelegateMethodCasted = forwardDelegateMethod != null;
			}
			if (resetDelegateMethod == null)
			{
				resetDelegateMethod = type.GetMethod("ResetGeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
					resetDelegateMethod = null;
				resetDelegateMethodCasted = resetDelegateMethod != null;
			}
			property = type.GetProperty("GeneralAttackAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
			if (property != null)
			{
				if (forwardDelegateMethod == null)
				{
					forwardDelegateMethod = property.GetGetMethod();
					forwardDelegateMethodProperty = true;
				}
				if (resetDelegateMethod == null)
				{
					resetDelegateMethod = property.GetSetMethod();
					resetDelegateMethodProperty = true;
				}
			}
			if (initDelegateMethod != null)
			{
				if (initDelegateMethodCasted)
					SetInitForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initDelegateMethod));
				else
					SetInitForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initDelegateMethod));
			}
			if (forwardDelegateMethod != null)
			{
				if (forwardDelegateMethodProperty)
					SetTickForward(5, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, forwardDelegateMethod));
				else if (forwardDelegateMethodCasted)
					SetTickForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, forwardDelegateMethod));
				else
					SetTickForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, forwardDelegateMethod));
			}
			if (resetDelegateMethod != null)
			{
				if (resetDelegateMethodProperty)
					SetResetForward(5, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetDelegateMethod));
				else if (resetDelegateMethodCasted)
					SetResetForward(5, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetDelegateMethod));
				else
					SetResetForward(5, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetDelegateMethod));
			}
			initDelegateMethodCasted = false;
			forwardDelegateMethodCasted = false;
			resetDelegateMethodCasted = false;
			forwardDelegateMethodProperty = false;
			resetDelegateMethodProperty = false;
			// MoveToWaypoint, ID 3, is probed last. The flags are not cleared after this block
			// because the method ends here, and each call starts with fresh locals.
			initDelegateMethod = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
				initDelegateMethod = null;
			forwardDelegateMethod = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
				forwardDelegateMethod = null;
			resetDelegateMethod = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(String), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
				resetDelegateMethod = null;
			if (initDelegateMethod == null)
			{
				initDelegateMethod = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initDelegateMethod != null && initDelegateMethod.ReturnType != typeof(BehaveResult))
					initDelegateMethod = null;
				initDelegateMethodCasted = initDelegateMethod != null;
			}
			if (forwardDelegateMethod == null)
			{
				forwardDelegateMethod = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (forwardDelegateMethod != null && forwardDelegateMethod.ReturnType != typeof(BehaveResult))
					forwardDelegateMethod = null;
				forwardDelegateMethodCasted = forwardDelegateMethod != null;
			}
			if (resetDelegateMethod == null)
			{
				resetDelegateMethod = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetDelegateMethod != null && resetDelegateMethod.ReturnType != typeof(void))
					resetDelegateMethod = null;
				resetDelegateMethodCasted = resetDelegateMethod != null;
			}
			property = type.GetProperty("MoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
			if (property != null)
			{
				if (forwardDelegateMethod == null)
				{
					forwardDelegateMethod = property.GetGetMethod();
					forwardDelegateMethodProperty = true;
				}
				if (resetDelegateMethod == null)
				{
					resetDelegateMethod = property.GetSetMethod();
					resetDelegateMethodProperty = true;
				}
			}
			if (initDelegateMethod != null)
			{
				if (initDelegateMethodCasted)
					SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initDelegateMethod));
				else
					SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initDelegateMethod));
			}
			if (forwardDelegateMethod != null)
			{
				if (forwardDelegateMethodProperty)
					SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, forwardDelegateMethod));
				else if (forwardDelegateMethodCasted)
					SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, forwardDelegateMethod));
				else
					SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, forwardDelegateMethod));
			}
			if (resetDelegateMethod != null)
			{
				if (resetDelegateMethodProperty)
					SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetDelegateMethod));
				else if (resetDelegateMethodCasted)
					SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetDelegateMethod));
				else
					SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetDelegateMethod));
			}
		}
	}

	/// <summary>
	/// Unbinds every handler. After this every ID goes to agent.Tick and agent.Reset until it is
	/// bound again.
	/// </summary>
	public override void ResetForwards()
	{
		// Only handler fields are cleared. ref0, the tracking fields and rst0 stay as they are, so
		// a subtree that is mid-run continues, and its next actions fall back to the agent.
		AIFIsEnemyNearby = null;
		AIFSIsEnemyNearby = null;
		ATFIsEnemyNearby = null;
		ATFSIsEnemyNearby = null;
		ATFPIsEnemyNearby = null;
		ARFIsEnemyNearby = null;
		ARFSIsEnemyNearby = null;
		ARFPIsEnemyNearby = null;
		AIFUpdateWaypoint = null;
		AIFSUpdateWaypoint = null;
		ATFUpdateWaypoint = null;
		ATFSUpdateWaypoint = null;
		ATFPUpdateWaypoint = null;
		ARFUpdateWaypoint = null;
		ARFSUpdateWaypoint = null;
		ARFPUpdateWaypoint = null;
		AIFReportSuccess = null;
		AIFSReportSuccess = null;
		ATFReportSuccess = null;
		ATFSReportSuccess = null;
		ATFPReportSuccess = null;
		ARFReportSuccess = null;
		ARFSReportSuccess = null;
		ARFPReportSuccess = null;
		AIFGeneralAttack = null;
		AIFSGeneralAttack = null;
		ATFGeneralAttack = null;
		ATFSGeneralAttack = null;
		ATFPGeneralAttack = null;
		ARFGeneralAttack = null;
		ARFSGeneralAttack = null;
		ARFPGeneralAttack = null;
		AIFMoveToWaypoint = null;
		AIFSMoveToWaypoint = null;
		ATFMoveToWaypoint = null;
		ATFSMoveToWaypoint = null;
		ATFPMoveToWaypoint = null;
		ARFMoveToWaypoint = null;
		ARFSMoveToWaypoint = null;
		ARFPMoveToWaypoint = null;
	}

	/// <summary>
	/// Any result other than Success or Failure is reported as Running. A finished run resets ref0
	/// at once, so the next tick starts it fresh.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Set before ticking, so an exception inside ref0.Tick still leaves the subtree marked for
		// reset.
		rst0 = true;
		// ref0 receives the sender this tree was given, not this tree itself. The subtree
		// therefore sees the same sender that called Tick.
		BehaveResult result = ref0.Tick(agent, sender, data);
		// The subtree's context replaces the one Tick copied from the sender. This happens after
		// every tick, including ticks that finish the run.
		activeContext = (BLSquadBehaveLibrary.ContextType)ref0.ActiveContext;
		// Example: ref0 returns Running, so nothing is reset, rst0 stays true, and Running is
		// returned. A later Reset from the sender then finds rst0 true and resets ref0 exactly
		// once.
		switch (result)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset0(agent, sender, data);
				return result;
			}
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset0 is the only place that calls ref0.Reset and the only place that clears rst0. Both
	/// Tick0, on a finished run, and Reset go through it.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0)
			return;
		// ref0 is reset before the flag is cleared. If ref0.Reset throws, rst0 stays true and the
		// next Reset0 tries the reset again.
		ref0.Reset(agent, sender, data);
		rst0 = false;
	}
}
