/*
 * Runs a fixed movement tree. A selector first tries a sequence of HasValidPath (id 15) then
 * UpdatePath (id 16), and if that sequence fails it falls back to MoveToWaypoint (id 3). Tick
 * enters Tick1, and the private TickN/ResetN pairs walk the nodes, keeping progress between ticks
 * in the idx and init fields so a Running child resumes on the next tick. Each leaf calls back
 * into the sender tree's TickAgent and ResetAgent with its action id. Those dispatch to delegates
 * bound per id by the Set*Forward overloads, usually filled by ReflectForwards, or else fall back
 * to agent.Tick and agent.Reset.
 */
using System;
using Behave.Runtime;

/// <summary>
/// For each of the three action ids there are two init delegates, three tick delegates and three
/// reset delegates. Assigning a non-null delegate through a setter clears the other delegates of
/// the same group, so at most one per group is bound.
/// </summary>
public class BTSquadBehaveLibraryC1T1 : Tree
{
	/// <summary>
	/// Resources.Time captured at the start of every Tick call and exposed through LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was written last; Reset does not clear it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from the sender's ActiveContext on every Tick and set back to Unknown by Reset.
	/// </summary>
	private BLSquadBehaveLibrary.ContextType activeContext;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed as TickInit; it keeps its value after
	/// the call returns.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// For each action, the AIF and AIFS fields hold init handlers (five-parameter and Tree-only
	/// signatures). ATF, ATFS and ATFP hold tick handlers (five-parameter, Tree-only and property
	/// getter). ARF, ARFS and ARFP hold reset handlers (five-parameter, Tree-only and property
	/// setter).
	/// </summary>
	private TickForward AIFMoveToWaypoint;
	private TickForwardShort AIFSMoveToWaypoint;
	private TickForward ATFMoveToWaypoint;
	private TickForwardShort ATFSMoveToWaypoint;
	private TickForwardProperty ATFPMoveToWaypoint;
	private ResetForward ARFMoveToWaypoint;
	private ResetForwardShort ARFSMoveToWaypoint;
	private ResetForwardProperty ARFPMoveToWaypoint;
	private TickForward AIFHasValidPath;
	private TickForwardShort AIFSHasValidPath;
	private TickForward ATFHasValidPath;
	private TickForwardShort ATFSHasValidPath;
	private TickForwardProperty ATFPHasValidPath;
	private ResetForward ARFHasValidPath;
	private ResetForwardShort ARFSHasValidPath;
	private ResetForwardProperty ARFPHasValidPath;
	private TickForward AIFUpdatePath;
	private TickForwardShort AIFSUpdatePath;
	private TickForward ATFUpdatePath;
	private TickForwardShort ATFSUpdatePath;
	private TickForwardProperty ATFPUpdatePath;
	private ResetForward ARFUpdatePath;
	private ResetForwardShort ARFSUpdatePath;
	private ResetForwardProperty ARFPUpdatePath;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared when ResetN runs. A reset therefore
	/// reaches the agent at most once per run of the node, and repeated resets from parents do
	/// nothing.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Index of the selector child run by Tick1: 0 is the Tick2 sequence, 1 is the Tick4 fallback.
	/// </summary>
	private int idx1;
	private bool rst1;
	/// <summary>
	/// Index of the sequence child run by Tick2: 0 is Tick0 (id 15), 1 is Tick3 (id 16).
	/// </summary>
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;

	/// <summary>
	/// Initialises Core, binds the tree to the agent through base.Init and, when reflectAgent is
	/// true, binds handlers from the agent's own public methods and properties.
	/// </summary>
	internal BTSquadBehaveLibraryC1T1(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		init0 = true;
		init3 = true;
		init4 = true;
		Core.Init();
		base.Init(agent);
		// With reflectAgent false nothing is bound, so every action falls back to agent.Tick and
		// agent.Reset until handlers are set through the Set*Forward overloads.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as passing reflectAgent true.
	/// </summary>
	internal BTSquadBehaveLibraryC1T1(IAgent agent) : this(agent, true)
	{
		
	}

	
	private int activeComponent = -1;

	private int activeID = -1;

	private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;

	private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

	private bool init0 = true;

	private bool init3 = true;

	private bool init4 = true;
	
	/// <summary>
	/// Calls only Core.Init. No agent is passed to base.Init, no handlers are reflected, and the
	/// field initialisers supply the starting node state.
	/// </summary>
	internal BTSquadBehaveLibraryC1T1() : base()
	{
		Core.Init();
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}

	public override float Frequency
	{
		get { return 20f; }
	}

	public override int ActiveID
	{
		get { return activeID; }
	}

	public override int LastTicked
	{
		get { return lastTicked; }
	}

	/// <summary>
	/// Leaf ticks write their action id here on the sender tree after each TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Nothing in this class writes this property; the tree has only action leaves.
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "UnitAI.UnitMoveTree"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override bool TickInit
	{
		get { return m_Init; }
	}

	public override int DataSize
	{
		get { return 69; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	public override object AssetData
	{
		get { return null; }
	}

	public override object ActiveAssetComponent
	{
		get { return null; }
	}

	public override object ActiveReferenceTree
	{
		get { return null; }
	}

	/// <summary>
	/// Entry point for one tick. The context is taken from the sender, so when this tree runs on
	/// behalf of another tree it reports that tree's context.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult r = Tick1(agent, sender, data);
		// A finished run (Success or Failure) resets state only when the tree ticked itself; when
		// the sender is another tree, no reset happens here. Every non-Running result of Tick1 has
		// already passed through Reset1, so the call mainly clears the last-ticked and context
		// fields.
		if (r != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		return r;
	}

	/// <summary>
	/// Clears the last-ticked action, the last-ticked decorator and the context, then resets the
	/// node graph from the root. lastTicked, activeID and lastTickTime keep their values.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
		Reset1(agent, sender, data);
	}

	/// <summary>
	/// Runs one action by id. For ids 15, 16 and 3, when init is true an init handler is tried
	/// first. The first bound tick handler then runs, in the order five-parameter, Tree-only,
	/// property getter. activeID holds id only during the call and is set back to -1 on every
	/// return path.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		// Recorded before dispatch, so handlers can read TickInit during the call.
		m_Init = init;
		BehaveResult r;
		// Ids other than 15, 16 and 3 go straight to agent.Tick with the init flag.
		switch (id)
		{
			case 15:
				// An init handler returning Failure ends the action without calling the tick
				// handler. Any other init result goes on to the tick handler in the same call.
				if (init)
				{
					if (AIFHasValidPath != null)
					{
						if (AIFHasValidPath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSHasValidPath != null)
					{
						if (AIFSHasValidPath(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFHasValidPath != null)
				{
					r = ATFHasValidPath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				else if (ATFSHasValidPath != null)
				{
					r = ATFSHasValidPath(sender);
					activeID = -1;
					return r;
				}
				else if (ATFPHasValidPath != null)
				{
					// The property getter takes no arguments, so it sees neither the sender nor
					// the init flag.
					r = ATFPHasValidPath();
					activeID = -1;
					return r;
				}
				// With no tick handler bound, execution breaks out to agent.Tick below. This also
				// happens after an init handler that did not fail.
				break;
			case 16:
				if (init)
				{
					if (AIFUpdatePath != null)
					{
						if (AIFUpdatePath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSUpdatePath != null)
					{
						if (AIFSUpdatePath(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFUpdatePath != null)
				{
					r = ATFUpdatePath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				else if (ATFSUpdatePath != null)
				{
					r = ATFSUpdatePath(sender);
					activeID = -1;
					return r;
				}
				else if (ATFPUpdatePath != null)
				{
					r = ATFPUpdatePath();
					activeID = -1;
					return r;
				}
				break;
			case 3:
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
					r = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				else if (ATFSMoveToWaypoint != null)
				{
					r = ATFSMoveToWaypoint(sender);
					activeID = -1;
					return r;
				}
				else if (ATFPMoveToWaypoint != null)
				{
					r = ATFPMoveToWaypoint();
					activeID = -1;
					return r;
				}
				break;
		}
		// The agent receives the sender and the init flag unchanged; its result is returned as the
		// action's result.
		r = agent.Tick(sender, init);
		activeID = -1;
		return r;
	}

	/// <summary>
	/// Reset counterpart of TickAgent. The first bound reset handler for the id runs, in the order
	/// five-parameter, Tree-only, property setter. agent.Reset is called only when none is bound or
	/// the id is not 15, 16 or 3.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
			case 15:
				if (ARFHasValidPath != null)
				{
					ARFHasValidPath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSHasValidPath != null)
				{
					ARFSHasValidPath(sender);
					activeID = -1;
					return;
				}
				else if (ARFPHasValidPath != null)
				{
					// A property-backed action is reset by writing Success through its setter.
					ARFPHasValidPath(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFUpdatePath != null)
				{
					ARFUpdatePath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSUpdatePath != null)
				{
					ARFSUpdatePath(sender);
					activeID = -1;
					return;
				}
				else if (ARFPUpdatePath != null)
				{
					ARFPUpdatePath(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 3:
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
		agent.Reset(sender);
		activeID = -1;
		return;
	}

	/// <summary>
	/// Binds the five-parameter init handler for an id. A non-null value clears the Tree-only
	/// handler for the same id, so TickAgent never sees both. Passing null clears only this slot
	/// and leaves any Tree-only handler active.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 15:
				AIFHasValidPath = init;
				if (init != null)
				{
					AIFSHasValidPath = null;
				}
				break;
			case 16:
				AIFUpdatePath = init;
				if (init != null)
				{
					AIFSUpdatePath = null;
				}
				break;
			case 3:
				AIFMoveToWaypoint = init;
				if (init != null)
				{
					AIFSMoveToWaypoint = null;
				}
				break;
			// Unknown ids are logged, with whether the library classes the id as an action or a
			// decorator, and nothing is bound.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Tick handlers have three variants. A non-null five-parameter handler clears both the
	/// Tree-only handler and the property handler for the id.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 15:
				ATFHasValidPath = tick;
				if (tick != null)
				{
					ATFSHasValidPath = null;
				}
				if (tick != null)
				{
					ATFPHasValidPath = null;
				}
				break;
			case 16:
				ATFUpdatePath = tick;
				if (tick != null)
				{
					ATFSUpdatePath = null;
				}
				if (tick != null)
				{
					ATFPUpdatePath = null;
				}
				break;
			case 3:
				ATFMoveToWaypoint = tick;
				if (tick != null)
				{
					ATFSMoveToWaypoint = null;
				}
				if (tick != null)
				{
					ATFPMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// A non-null five-parameter reset handler clears the Tree-only and property-setter reset
	/// handlers for the id.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 15:
				ARFHasValidPath = reset;
				if (reset != null)
				{
					ARFSHasValidPath = null;
				}
				if (reset != null)
				{
					ARFPHasValidPath = null;
				}
				break;
			case 16:
				ARFUpdatePath = reset;
				if (reset != null)
				{
					ARFSUpdatePath = null;
				}
				if (reset != null)
				{
					ARFPUpdatePath = null;
				}
				break;
			case 3:
				ARFMoveToWaypoint = reset;
				if (reset != null)
				{
					ARFSMoveToWaypoint = null;
				}
				if (reset != null)
				{
					ARFPMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Tree-only init variant; a non-null value clears the five-parameter init handler for the id.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 15:
				AIFSHasValidPath = init;
				if (init != null)
				{
					AIFHasValidPath = null;
				}
				break;
			case 16:
				AIFSUpdatePath = init;
				if (init != null)
				{
					AIFUpdatePath = null;
				}
				break;
			case 3:
				AIFSMoveToWaypoint = init;
				if (init != null)
				{
					AIFMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Tree-only tick variant; a non-null value clears the five-parameter and property tick
	/// handlers.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 15:
				ATFSHasValidPath = tick;
				if (tick != null)
				{
					ATFHasValidPath = null;
				}
				if (tick != null)
				{
					ATFPHasValidPath = null;
				}
				break;
			case 16:
				ATFSUpdatePath = tick;
				if (tick != null)
				{
					ATFUpdatePath = null;
				}
				if (tick != null)
				{
					ATFPUpdatePath = null;
				}
				break;
			case 3:
				ATFSMoveToWaypoint = tick;
				if (tick != null)
				{
					ATFMoveToWaypoint = null;
				}
				if (tick != null)
				{
					ATFPMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Tree-only reset variant; a non-null value clears the other two reset handlers for the id.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 15:
				ARFSHasValidPath = reset;
				if (reset != null)
				{
					ARFHasValidPath = null;
				}
				if (reset != null)
				{
					ARFPHasValidPath = null;
				}
				break;
			case 16:
				ARFSUpdatePath = reset;
				if (reset != null)
				{
					ARFUpdatePath = null;
				}
				if (reset != null)
				{
					ARFPUpdatePath = null;
				}
				break;
			case 3:
				ARFSMoveToWaypoint = reset;
				if (reset != null)
				{
					ARFMoveToWaypoint = null;
				}
				if (reset != null)
				{
					ARFPMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property-getter tick variant; a non-null value clears both method-based tick handlers. There
	/// is no property variant for init.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 15:
				ATFPHasValidPath = tick;
				if (tick != null)
				{
					ATFHasValidPath = null;
				}
				if (tick != null)
				{
					ATFSHasValidPath = null;
				}
				break;
			case 16:
				ATFPUpdatePath = tick;
				if (tick != null)
				{
					ATFUpdatePath = null;
				}
				if (tick != null)
				{
					ATFSUpdatePath = null;
				}
				break;
			case 3:
				ATFPMoveToWaypoint = tick;
				if (tick != null)
				{
					ATFMoveToWaypoint = null;
				}
				if (tick != null)
				{
					ATFSMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property-setter reset variant; a non-null value clears both method-based reset handlers.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 15:
				ARFPHasValidPath = reset;
				if (reset != null)
				{
					ARFHasValidPath = null;
				}
				if (reset != null)
				{
					ARFSHasValidPath = null;
				}
				break;
			case 16:
				ARFPUpdatePath = reset;
				if (reset != null)
				{
					ARFUpdatePath = null;
				}
				if (reset != null)
				{
					ARFSUpdatePath = null;
				}
				break;
			case 3:
				ARFPMoveToWaypoint = reset;
				if (reset != null)
				{
					ARFMoveToWaypoint = null;
				}
				if (reset != null)
				{
					ARFSMoveToWaypoint = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Binds handlers by looking up public instance members on the target's runtime type. The
	/// methods are named Init, Tick or Reset plus the action name plus "Action"; the property is
	/// named the action name plus "Action". Actions are handled in turn (3, 15, 16) with the same
	/// steps, and a null target binds nothing. Only members that are found reach the setters, so a
	/// handler already bound and not replaced stays in place.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			Type t = target.GetType();
			System.Reflection.MethodInfo im, tm, rm;
			System.Reflection.PropertyInfo pm;
			// These flags record which form was found for the current action: ims, tms and rms
			// mark the Tree-only method, tmg and rmg the property accessor. They choose the
			// delegate type below and are cleared before the next action.
			bool ims = false, tms = false, rms = false, tmg = false, rmg = false;
			// First choice is the five-parameter form (Tree, string, float, IAgent, object).
			im = t.GetMethod("InitMoveToWaypointAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			// A method with the right name and parameters but another return type is treated as
			// not found.
			if (im == null || im.ReturnType != typeof (BehaveResult))
			{
				im = null;
			}
			tm = t.GetMethod("TickMoveToWaypointAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (tm == null || tm.ReturnType != typeof (BehaveResult))
			{
				tm = null;
			}
			rm = t.GetMethod("ResetMoveToWaypointAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			// Reset methods must return void to be used.
			if (rm == null || rm.ReturnType != typeof (void))
			{
				rm = null;
			}
			// The Tree-only form is tried only when the five-parameter form is missing, so a
			// target that has both gets the five-parameter one.
			if (im == null)
			{
				im = t.GetMethod("InitMoveToWaypointAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (im == null || im.ReturnType != typeof (BehaveResult))
				{
					im = null;
				}
				// ims marks that the short signature was found, so the delegate is created as
				// TickForwardShort. Creating it as TickForward against a one-parameter method
				// would throw.
				ims = (im != null);
			}
			if (tm == null)
			{
				tm = t.GetMethod("TickMoveToWaypointAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (tm == null || tm.ReturnType != typeof (BehaveResult))
				{
					tm = null;
				}
				tms = (tm != null);
			}
			if (rm == null)
			{
				rm = t.GetMethod("ResetMoveToWaypointAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (rm == null || rm.ReturnType != typeof (void))
				{
					rm = null;
				}
				rms = (rm != null);
			}
			// The property must be of type BehaveResult and take no index parameters.
			pm = t.GetProperty("MoveToWaypointAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, typeof (BehaveResult), new Type[] {}, null);
			// The property fills only slots that no method filled: its getter becomes the tick
			// handler and its setter the reset handler. A Tick or Reset method therefore wins over
			// the property.
			if (pm != null)
			{
				if (tm == null)
				{
					tm = pm.GetGetMethod();
					tmg = true;
				}
				if (rm == null)
				{
					// For a property without a public setter, GetSetMethod returns null. rm then
					// stays null and no reset handler is bound even though rmg is set.
					rm = pm.GetSetMethod();
					rmg = true;
				}
			}
			// The delegate type follows the flags: property accessor first, then Tree-only,
			// otherwise five-parameter. Each delegate is bound to target as its instance.
			if (im != null)
			{
				if (ims)
				{
					SetInitForward(3,
						(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, im));
				}
				else
				{
					SetInitForward(3, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, im));
				}
			}
			if (tm != null)
			{
				if (tmg)
				{
					SetTickForward(3,
						(TickForwardProperty) Delegate.CreateDelegate(typeof (TickForwardProperty), target, tm));
				}
				else
				{
					if (tms)
					{
						SetTickForward(3,
							(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, tm));
					}
					else
					{
						SetTickForward(3, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, tm));
					}
				}
			}
			if (rm != null)
			{
				if (rmg)
				{
					SetResetForward(3,
						(ResetForwardProperty) Delegate.CreateDelegate(typeof (ResetForwardProperty), target, rm));
				}
				else
				{
					if (rms)
					{
						SetResetForward(3,
							(ResetForwardShort) Delegate.CreateDelegate(typeof (ResetForwardShort), target, rm));
					}
					else
					{
						SetResetForward(3, (ResetForward) Delegate.CreateDelegate(typeof (ResetForward), target, rm));
					}
				}
			}
			// Flags are cleared so the HasValidPath lookups start fresh; im, tm, rm and pm are all
			// reassigned below.
			ims = false;
			tms = false;
			rms = false;
			tmg = false;
			rmg = false;
			im = t.GetMethod("InitHasValidPathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (im == null || im.ReturnType != typeof (BehaveResult))
			{
				im = null;
			}
			tm = t.GetMethod("TickHasValidPathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (tm == null || tm.ReturnType != typeof (BehaveResult))
			{
				tm = null;
			}
			rm = t.GetMethod("ResetHasValidPathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (rm == null || rm.ReturnType != typeof (void))
			{
				rm = null;
			}
			if (im == null)
			{
				im = t.GetMethod("InitHasValidPathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (im == null || im.ReturnType != typeof (BehaveResult))
				{
					im = null;
				}
				ims = (im != null);
			}
			if (tm == null)
			{
				tm = t.GetMethod("TickHasValidPathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (tm == null || tm.ReturnType != typeof (BehaveResult))
				{
					tm = null;
				}
				tms = (tm != null);
			}
			if (rm == null)
			{
				rm = t.GetMethod("ResetHasValidPathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (rm == null || rm.ReturnType != typeof (void))
				{
					rm = null;
				}
				rms = (rm != null);
			}
			pm = t.GetProperty("HasValidPathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, typeof (BehaveResult), new Type[] {}, null);
			if (pm != null)
			{
				if (tm == null)
				{
					tm = pm.GetGetMethod();
					tmg = true;
				}
				if (rm == null)
				{
					rm = pm.GetSetMethod();
					rmg = true;
				}
			}
			if (im != null)
			{
				if (ims)
				{
					SetInitForward(15,
						(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, im));
				}
				else
				{
					SetInitForward(15, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, im));
				}
			}
			if (tm != null)
			{
				if (tmg)
				{
					SetTickForward(15,
						(TickForwardProperty) Delegate.CreateDelegate(typeof (TickForwardProperty), target, tm));
				}
				else
				{
					if (tms)
					{
						SetTickForward(15,
							(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, tm));
					}
					else
					{
						SetTickForward(15, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, tm));
					}
				}
			}
			if (rm != null)
			{
				if (rmg)
				{
					SetResetForward(15,
						(ResetForwardProperty) Delegate.CreateDelegate(typeof (ResetForwardProperty), target, rm));
				}
				else
				{
					if (rms)
					{
						SetResetForward(15,
							(ResetForwardShort) Delegate.CreateDelegate(typeof (ResetForwardShort), target, rm));
					}
					else
					{
						SetResetForward(15, (ResetForward) Delegate.CreateDelegate(typeof (ResetForward), target, rm));
					}
				}
			}
			// Cleared again before the UpdatePath (id 16) lookups, which follow the same order.
			ims = false;
			tms = false;
			rms = false;
			tmg = false;
			rmg = false;
			im = t.GetMethod("InitUpdatePathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (im == null || im.ReturnType != typeof (BehaveResult))
			{
				im = null;
			}
			tm = t.GetMethod("TickUpdatePathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (tm == null || tm.ReturnType != typeof (BehaveResult))
			{
				tm = null;
			}
			rm = t.GetMethod("ResetUpdatePathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, new Type[]
				{
					typeof (Tree), typeof (string), typeof (float),
					typeof (IAgent), typeof (object)
				}, null);
			if (rm == null || rm.ReturnType != typeof (void))
			{
				rm = null;
			}
			if (im == null)
			{
				im = t.GetMethod("InitUpdatePathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (im == null || im.ReturnType != typeof (BehaveResult))
				{
					im = null;
				}
				ims = (im != null);
			}
			if (tm == null)
			{
				tm = t.GetMethod("TickUpdatePathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (tm == null || tm.ReturnType != typeof (BehaveResult))
				{
					tm = null;
				}
				tms = (tm != null);
			}
			if (rm == null)
			{
				rm = t.GetMethod("ResetUpdatePathAction",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.InvokeMethod, null,
					new Type[] {typeof (Tree)}, null);
				if (rm == null || rm.ReturnType != typeof (void))
				{
					rm = null;
				}
				rms = (rm != null);
			}
			pm = t.GetProperty("UpdatePathAction",
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod, null, typeof (BehaveResult), new Type[] {}, null);
			if (pm != null)
			{
				if (tm == null)
				{
					tm = pm.GetGetMethod();
					tmg = true;
				}
				if (rm == null)
				{
					rm = pm.GetSetMethod();
					rmg = true;
				}
			}
			if (im != null)
			{
				if (ims)
				{
					SetInitForward(16,
						(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, im));
				}
				else
				{
					SetInitForward(16, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, im));
				}
			}
			if (tm != null)
			{
				if (tmg)
				{
					SetTickForward(16,
						(TickForwardProperty) Delegate.CreateDelegate(typeof (TickForwardProperty), target, tm));
				}
				else
				{
					if (tms)
					{
						SetTickForward(16,
							(TickForwardShort) Delegate.CreateDelegate(typeof (TickForwardShort), target, tm));
					}
					else
					{
						SetTickForward(16, (TickForward) Delegate.CreateDelegate(typeof (TickForward), target, tm));
					}
				}
			}
			if (rm != null)
			{
				if (rmg)
				{
					SetResetForward(16,
						(ResetForwardProperty) Delegate.CreateDelegate(typeof (ResetForwardProperty), target, rm));
				}
				else
				{
					if (rms)
					{
						SetResetForward(16,
							(ResetForwardShort) Delegate.CreateDelegate(typeof (ResetForwardShort), target, rm));
					}
					else
					{
						SetResetForward(16, (ResetForward) Delegate.CreateDelegate(typeof (ResetForward), target, rm));
					}
				}
			}
		}
	}

	/// <summary>
	/// Unbinds all 24 handler fields. Every action in TickAgent and ResetAgent then falls back to
	/// agent.Tick and agent.Reset.
	/// </summary>
	public override void ResetForwards()
	{
		AIFMoveToWaypoint = null;
		AIFSMoveToWaypoint = null;
		ATFMoveToWaypoint = null;
		ATFSMoveToWaypoint = null;
		ATFPMoveToWaypoint = null;
		ARFMoveToWaypoint = null;
		ARFSMoveToWaypoint = null;
		ARFPMoveToWaypoint = null;
		AIFHasValidPath = null;
		AIFSHasValidPath = null;
		ATFHasValidPath = null;
		ATFSHasValidPath = null;
		ATFPHasValidPath = null;
		ARFHasValidPath = null;
		ARFSHasValidPath = null;
		ARFPHasValidPath = null;
		AIFUpdatePath = null;
		AIFSUpdatePath = null;
		ATFUpdatePath = null;
		ATFSUpdatePath = null;
		ATFPUpdatePath = null;
		ARFUpdatePath = null;
		ARFSUpdatePath = null;
		ARFPUpdatePath = null;
	}

	/// <summary>
	/// Leaf for action 15. The call goes through sender.TickAgent, not this tree's, so the sender's
	/// bound handlers are the ones run.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		#pragma warning disable 162
		rst0 = true;
		// init0 is true on the first tick of a run and after every finished run, so the action's
		// init handler runs once per run.
		BehaveResult r = sender.TickAgent(agent, 15, init0, sender, string.Empty, 0.0f, data);
		// Written after the call and on the sender, so the sender's LastTicked reports 15.
		sender.LastTickedAction = 15;
		// While the action returns Running, the next tick passes init false; any finished result
		// sets init again for the next run.
		init0 = (r != BehaveResult.Running);
		// Either finished result resets the leaf before passing the result up, so a reset for id
		// 15 reaches the sender.
		if (r == BehaveResult.Failure)
	    {
	        Reset0(agent, sender, data);
	        return BehaveResult.Failure;
	    }
	    if (BehaveResult.Success == r)
	    {
	        Reset0(agent, sender, data);
	        return BehaveResult.Success;
	    }
	    return BehaveResult.Running;
	    #pragma warning restore 162
	}

	/// <summary>
	/// Does work only if the leaf ran since its last reset. It restores init0 and forwards a reset
	/// for id 15 through sender.ResetAgent.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
	    if (!rst0)
	    {
	        return;
	    }
	    init0 = true;
	    sender.ResetAgent(agent, 15, sender, string.Empty, 0.0f, data);
	    rst0 = false;
	}

	/// <summary>
	/// Root selector over the path sequence (Tick2) and MoveToWaypoint (Tick4). Success of the
	/// current child ends the selector with Success. Running keeps idx1, so the same child
	/// continues on the next tick.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		#pragma warning disable 162
		rst1 = true;
		BehaveResult r;
		switch (idx1)
		{
			case 0:
				r = Tick2(agent, sender, data);
				break;
			case 1:
				r = Tick4(agent, sender, data);
				break;
			default:
				// Should never be reached
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}
		switch (r)
		{
			
			
			case BehaveResult.Failure:
			{
				// Example: Tick2 fails with idx1 at 0, so idx1 becomes 1 and Tick1 calls itself,
				// running Tick4 in the same tick. If Tick4 then fails, idx1 becomes 2, Reset1 runs
				// and the selector returns Failure.
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(agent, sender, data);
					return BehaveResult.Failure;
				}
				if (idx1 - 1 == 0)
				{
					// We return to a previous sequence node
					return Tick1(agent, sender, data);
				}
				// We return to ourself
				return BehaveResult.Running;
			}
			// The child has already reset itself; Reset1 puts idx1 back to 0 for the next run.
			case BehaveResult.Success:
			{
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			}
			default:
				return BehaveResult.Running;
		}
	    #pragma warning restore 162
	}

	/// <summary>
	/// Returns the selector to its first child and resets both children, which reset any leaf that
	/// ran. Like the leaf resets, it is guarded by its rst flag.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
	    if (!rst1)
	    {
	        return;
	    }
	    idx1 = 0;
	    Reset2(agent, sender, data);
	    Reset4(agent, sender, data);
	    rst1 = false;
	}

	/// <summary>
	/// Sequence of HasValidPath then UpdatePath. A child's Success advances idx2 but returns
	/// Running, so the next child is ticked on the next tick, not this one.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		#pragma warning disable 162
		rst2 = true;
		BehaveResult r;
		switch (idx2)
		{
			case 0:
				r = Tick0(agent, sender, data);
				break;
			case 1:
				r = Tick3(agent, sender, data);
				break;
			default:
				// Should never be reached
				Reset2(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (r)
		{
			
			case BehaveResult.Success:
			{
				idx2++;
				// Example: HasValidPath succeeds, so idx2 goes from 0 to 1 and the result is
				// Running. On the next tick UpdatePath succeeds, idx2 reaches 2, the sequence
				// resets and reports Success, and the selector succeeds.
				if (idx2 >= 2)
				{
					Reset2(agent, sender, data);
					return BehaveResult.Success;
				}
				// We return to ourself
				return BehaveResult.Running;
			}
			// Any child failure fails the whole sequence, which makes Tick1 move on to its
			// fallback.
			case BehaveResult.Failure:
			{
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	    #pragma warning restore 162
	}

	/// <summary>
	/// Sets idx2 to 0 and resets both leaves; leaves already reset after finishing are skipped
	/// because their rst flag is clear.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
	    if (!rst2)
	    {
	        return;
	    }
	    idx2 = 0;
	    Reset0(agent, sender, data);
	    Reset3(agent, sender, data);
	    rst2 = false;
	}

	/// <summary>
	/// Leaf for action 16, following the same pattern as Tick0 with init3.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		#pragma warning disable 162
		rst3 = true;
	    BehaveResult r = sender.TickAgent(agent, 16, init3, sender, string.Empty, 0.0f, data);
	    sender.LastTickedAction = 16;
	    init3 = (r != BehaveResult.Running);
	    if (r == BehaveResult.Failure)
	    {
	        Reset3(agent, sender, data);
	        return BehaveResult.Failure;
	    }
	    if (BehaveResult.Success == r)
	    {
	        Reset3(agent, sender, data);
	        return BehaveResult.Success;
	    }
	    return BehaveResult.Running;
	    #pragma warning restore 162
	}

	/// <summary>
	/// Forwards a reset for id 16 only if Tick3 ran since its last reset, and restores init3.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
	    if (!rst3)
	    {
	        return;
	    }
	    init3 = true;
	    sender.ResetAgent(agent, 16, sender, string.Empty, 0.0f, data);
	    rst3 = false;
	}

	/// <summary>
	/// Leaf for action 3, the selector's fallback, following the same pattern with init4.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		#pragma warning disable 162
		rst4 = true;
	    BehaveResult r = sender.TickAgent(agent, 3, init4, sender, string.Empty, 0.0f, data);
	    sender.LastTickedAction = 3;
	    init4 = (r != BehaveResult.Running);
	    if (r == BehaveResult.Failure)
	    {
	        Reset4(agent, sender, data);
	        return BehaveResult.Failure;
	    }
	    if (BehaveResult.Success == r)
	    {
	        Reset4(agent, sender, data);
	        return BehaveResult.Success;
	    }
	    return BehaveResult.Running;
	    #pragma warning restore 162
	}

	/// <summary>
	/// Forwards a reset for id 3 only if Tick4 ran since its last reset, and restores init4.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
	    if (!rst4)
	    {
	        return;
	    }
	    init4 = true;
	    sender.ResetAgent(agent, 3, sender, string.Empty, 0.0f, data);
	    rst4 = false;
	}
}
