/*
 * Drives one fixed behaviour tree for an agent and routes its action nodes to callbacks found on
 * the agent or registered by hand. Tick starts at a root selector (Tick0). Its first branch is a
 * sequence (Tick5) of an inverted action 17, action 19 and a referenced tree, and its second
 * branch is action 18. Each action node calls TickAgent on the sender tree, which runs the
 * delegate stored for that node id, or the agent's own Tick or Reset when no delegate is set.
 * Per-node idx, init and rst fields carry progress between ticks, and each Reset method clears
 * them only when its node ran since the last reset. Delegates come from ReflectForwards, which the
 * agent constructor calls, or from the Set*Forward methods, and ResetForwards clears them all.
 */
using Behave.Runtime;

/// <summary>
/// Besides running its node methods, the instance holds the forwards for each action id. Action
/// nodes reach forwards through sender.TickAgent and sender.ResetAgent, so when another tree is the
/// sender, that tree's forwards and fallbacks run instead of these.
/// </summary>
public class BTSquadBehaveLibraryC1T3 : Tree {

	/// <summary>
	/// Written from Resources.Time at the start of each Tick and read back only through
	/// LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so LastTicked reports
	/// whichever of the two was written most recently, as a plain int. Reset does not clear it, so
	/// LastTicked still names the last node after a reset.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// Copied from the sender at each Tick, replaced by the referenced tree's context whenever
	/// Tick3 runs, and set back to Unknown by Reset.
	/// </summary>
	private BLSquadBehaveLibrary.ContextType activeContext;

	// Track tick state
	private bool m_Init = false;

	/// <summary>
	/// Starts at -1 and is not written again anywhere in this class, so ActiveComponent reports -1.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Node id being dispatched. TickAgent and ResetAgent set it on entry and put it back to -1 on
	/// each of their return paths, so between those calls ActiveID reads -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Both start as Unknown, are written through the LastTicked* setters, and go back to Unknown
	/// on Reset.
	/// </summary>
	private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
	private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

	// IAction forwards
	private TickForward          AIFMoveToWaypoint = null;
	/// <summary>
	/// Each action id owns eight slots. Init has two forms (TickForward and TickForwardShort), tick
	/// has three (those two plus TickForwardProperty) and reset has three (ResetForward,
	/// ResetForwardShort, ResetForwardProperty). Storing a non-null delegate through a setter nulls
	/// its siblings of the same kind, so each kind has at most one live form per id.
	/// </summary>
	private TickForwardShort     AIFSMoveToWaypoint = null;
	/// <summary>
	/// TickAgent tries the tick forms in the order full, short, property and calls only the first
	/// non-null one.
	/// </summary>
	private TickForward          ATFMoveToWaypoint = null;
	private TickForwardShort     ATFSMoveToWaypoint = null;
	private TickForwardProperty  ATFPMoveToWaypoint = null;
	/// <summary>
	/// ResetAgent tries the reset forms in the same order and calls the property form with
	/// BehaveResult.Success.
	/// </summary>
	private ResetForward         ARFMoveToWaypoint = null;
	private ResetForwardShort    ARFSMoveToWaypoint = null;
	private ResetForwardProperty ARFPMoveToWaypoint = null;
	/// <summary>
	/// The same eight-slot layout repeats for ids 15, 16, 17, 18 and 19, in the order the fields
	/// are declared.
	/// </summary>
	private TickForward          AIFHasValidPath = null;
	private TickForwardShort     AIFSHasValidPath = null;
	private TickForward          ATFHasValidPath = null;
	private TickForwardShort     ATFSHasValidPath = null;
	private TickForwardProperty  ATFPHasValidPath = null;
	private ResetForward         ARFHasValidPath = null;
	private ResetForwardShort    ARFSHasValidPath = null;
	private ResetForwardProperty ARFPHasValidPath = null;
	private TickForward          AIFUpdatePath = null;
	private TickForwardShort     AIFSUpdatePath = null;
	private TickForward          ATFUpdatePath = null;
	private TickForwardShort     ATFSUpdatePath = null;
	private TickForwardProperty  ATFPUpdatePath = null;
	private ResetForward         ARFUpdatePath = null;
	private ResetForwardShort    ARFSUpdatePath = null;
	private ResetForwardProperty ARFPUpdatePath = null;
	private TickForward          AIFIsTargetInRange = null;
	private TickForwardShort     AIFSIsTargetInRange = null;
	private TickForward          ATFIsTargetInRange = null;
	private TickForwardShort     ATFSIsTargetInRange = null;
	private TickForwardProperty  ATFPIsTargetInRange = null;
	private ResetForward         ARFIsTargetInRange = null;
	private ResetForwardShort    ARFSIsTargetInRange = null;
	private ResetForwardProperty ARFPIsTargetInRange = null;
	private TickForward          AIFAttackTarget = null;
	private TickForwardShort     AIFSAttackTarget = null;
	private TickForward          ATFAttackTarget = null;
	private TickForwardShort     ATFSAttackTarget = null;
	private TickForwardProperty  ATFPAttackTarget = null;
	private ResetForward         ARFAttackTarget = null;
	private ResetForwardShort    ARFSAttackTarget = null;
	private ResetForwardProperty ARFPAttackTarget = null;
	private TickForward          AIFUpdateTargetPath = null;
	private TickForwardShort     AIFSUpdateTargetPath = null;
	private TickForward          ATFUpdateTargetPath = null;
	private TickForwardShort     ATFSUpdateTargetPath = null;
	private TickForwardProperty  ATFPUpdateTargetPath = null;
	private ResetForward         ARFUpdateTargetPath = null;
	private ResetForwardShort    ARFSUpdateTargetPath = null;
	private ResetForwardProperty ARFPUpdateTargetPath = null;

	/// <summary>
	/// Core.Init runs before Init(agent), and ReflectForwards runs last, so delegates found on the
	/// agent are stored only after Init has run. Passing false for reflectAgent skips reflection,
	/// and only forwards set through the setters are then used.
	/// </summary>
	internal BTSquadBehaveLibraryC1T3(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;

		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

		// Register library if not registered
		Core.Init();

		Init(agent);
		// The agent itself is the reflection target, so its public Init/Tick/Reset...Action
		// methods and ...Action properties become this tree's forwards.
		if(reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Defaults to reflecting forwards from the agent.
	/// </summary>
	internal BTSquadBehaveLibraryC1T3(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Registers the library but neither runs Init nor reflects. All forward slots stay null, so
	/// each action falls back to the agent passed at tick time until forwards are supplied through
	/// ReflectForwards or the setters.
	/// </summary>
	internal BTSquadBehaveLibraryC1T3() {
		Core.Init();
	}

	/// <summary>
	/// Reports the context captured during the latest Tick or Tick3, or Unknown after Reset, as an
	/// int.
	/// </summary>
	public override int ActiveContext { 
		get { return (int)activeContext; }
	}	
	/// <summary>
	/// Fixed at 20 whatever the tree state; nothing in this class reads it.
	/// </summary>
	public override float Frequency { 
		get { return 20f; }
	}	
	public override int ActiveID { 
		get { return activeID; }
	}	
	public override int LastTicked { 
		get { return lastTicked; }
	}	
	/// <summary>
	/// Setting this also overwrites lastTicked, which LastTicked returns. Tick1, Tick2 and Tick4
	/// write it on the sender after every dispatch, including ones that return Running.
	/// </summary>
	public override int LastTickedAction { 
		get { return (int)lastTickedAction; }
		set {
			lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}	
	/// <summary>
	/// Writes the same lastTicked field as LastTickedAction, so the later writer of either property
	/// wins in LastTicked.
	/// </summary>
	public override int LastTickedDecorator { 
		get { return (int)lastTickedDecorator; }
		set {
			lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}	
	public override float LastTickTime { 
		get { return lastTickTime; }
	}	
	/// <summary>
	/// Also returned by ToString, so printing the tree shows this name.
	/// </summary>
	public override string Name { 
		get { return "UnitAI.UnitTargetCombatTree"; }
	}
	public override string ToString () {
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Holds the init flag from the most recent TickAgent call; nothing clears it afterwards.
	/// </summary>
	public override bool TickInit { get { return m_Init; }}
	public override int DataSize { get { return 164; } }
	/// <summary>
	/// DebugAvailable is false, and AssetData, ActiveAssetComponent and ActiveReferenceTree are all
	/// null for this tree.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree { get { return null; } }

	/// <summary>
	/// Entry point for one tick: captures context and time, then runs the root selector. When the
	/// root finishes with Success or Failure and this tree is its own sender, the whole tree is
	/// reset so the next Tick starts at the first child. While the root is Running, node indexes
	/// and init flags are kept, so the next call resumes where this one stopped.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// The sender's context is read first. If Tick3 runs the referenced tree during this call,
		// that tree's context replaces this value.
		activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(agent, sender, data);

		// When another tree is the sender, this tree is running as a reference and its reset is
		// left to that caller, in the same way Reset3 here resets ref3.
		if(result != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);

		return result;
	}

	/// <summary>
	/// Clears the last-ticked markers and the context, then resets the root. Reset0 returns at once
	/// if the root has not ticked since its last reset, so a second Reset call does not run any
	/// reset forward again.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;

		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Dispatches one action node by id to its forwards. For a known id with init true, the init
	/// forward runs first, and a Failure from it ends the call with Failure before any tick forward
	/// runs. Otherwise the first non-null tick form decides the result. With no tick form set, or
	/// an unknown id, control leaves the switch for agent.Tick(sender, init). Example: id 18 with
	/// only a TickForwardShort registered returns whatever that delegate returns for the sender.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		// Track states
		activeID = id;
		// Exposed as TickInit, so forwards and the agent can ask whether this dispatch is the
		// first tick of a run.
		m_Init = init;

		BehaveResult result;
		switch(id) {
		case 3:
			// Init forwards run only on the first tick of a run. An init result other than Failure
			// (Success or Running) is ignored, and the tick forward still runs in this same call.
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFMoveToWaypoint != null) { 
					// The full form receives the string and float parameters; the node methods in
					// this class pass string.Empty and 0 every time.
					if(AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSMoveToWaypoint != null && AIFSMoveToWaypoint(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			// The setters keep the other tick forms null whenever one is set, so at most one of
			// these three branches has a delegate to call.
			if(ATFMoveToWaypoint != null) {
				result = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSMoveToWaypoint != null) {
				result = ATFSMoveToWaypoint(sender);
				activeID = -1;
				return result;
			}
			// The property form takes no arguments; sender, parameters and data are not handed to
			// it.
			if(ATFPMoveToWaypoint != null) {
				result = ATFPMoveToWaypoint();
				activeID = -1;
				return result;
			}
			// Reached when id 3 has no tick form, after any init forward has passed, so the
			// agent's generic Tick handles the node.
			break;
		// Ids 15 to 19 repeat the id 3 pattern with their own slots. Ids 3, 15 and 16 are ticked
		// by no node method in this class; they are served here for callers that pass those ids to
		// TickAgent.
		case 15:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFHasValidPath != null) { 
					if(AIFHasValidPath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSHasValidPath != null && AIFSHasValidPath(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			if(ATFHasValidPath != null) {
				result = ATFHasValidPath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSHasValidPath != null) {
				result = ATFSHasValidPath(sender);
				activeID = -1;
				return result;
			}
			if(ATFPHasValidPath != null) {
				result = ATFPHasValidPath();
				activeID = -1;
				return result;
			}
			break;
		case 16:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFUpdatePath != null) { 
					if(AIFUpdatePath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSUpdatePath != null && AIFSUpdatePath(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			if(ATFUpdatePath != null) {
				result = ATFUpdatePath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSUpdatePath != null) {
				result = ATFSUpdatePath(sender);
				activeID = -1;
				return result;
			}
			if(ATFPUpdatePath != null) {
				result = ATFPUpdatePath();
				activeID = -1;
				return result;
			}
			break;
		case 17:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFIsTargetInRange != null) { 
					if(AIFIsTargetInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSIsTargetInRange != null && AIFSIsTargetInRange(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			if(ATFIsTargetInRange != null) {
				result = ATFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSIsTargetInRange != null) {
				result = ATFSIsTargetInRange(sender);
				activeID = -1;
				return result;
			}
			if(ATFPIsTargetInRange != null) {
				result = ATFPIsTargetInRange();
				activeID = -1;
				return result;
			}
			break;
		case 18:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFAttackTarget != null) { 
					if(AIFAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSAttackTarget != null && AIFSAttackTarget(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			if(ATFAttackTarget != null) {
				result = ATFAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSAttackTarget != null) {
				result = ATFSAttackTarget(sender);
				activeID = -1;
				return result;
			}
			if(ATFPAttackTarget != null) {
				result = ATFPAttackTarget();
				activeID = -1;
				return result;
			}
			break;
		case 19:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFUpdateTargetPath != null) { 
					if(AIFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if(AIFSUpdateTargetPath != null && AIFSUpdateTargetPath(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			if(ATFUpdateTargetPath != null) {
				result = ATFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if(ATFSUpdateTargetPath != null) {
				result = ATFSUpdateTargetPath(sender);
				activeID = -1;
				return result;
			}
			if(ATFPUpdateTargetPath != null) {
				result = ATFPUpdateTargetPath();
				activeID = -1;
				return result;
			}
			break;
		}
		// Fallback for ids without a tick forward and for every id outside the switch. An init
		// forward may already have run in this call before the agent's Tick is reached, and the
		// init flag is passed on unchanged.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Counterpart of TickAgent for resets. It calls the first non-null reset form for the id and
	/// returns, or else falls back to agent.Reset(sender). It has no init step and leaves m_Init
	/// alone. The node Reset methods call it after every finished run as well as on abort, so a
	/// reset forward runs each time its action completes.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		switch(id) {
		case 3:
			if(ARFMoveToWaypoint != null) {
				ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSMoveToWaypoint != null) {
				ARFSMoveToWaypoint(sender);
				activeID = -1;
				return;
			}
			// When this delegate came from ReflectForwards it is the property's setter, so a reset
			// writes BehaveResult.Success into that property.
			if(ARFPMoveToWaypoint != null) {
				ARFPMoveToWaypoint(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if(ARFHasValidPath != null) {
				ARFHasValidPath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSHasValidPath != null) {
				ARFSHasValidPath(sender);
				activeID = -1;
				return;
			}
			if(ARFPHasValidPath != null) {
				ARFPHasValidPath(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if(ARFUpdatePath != null) {
				ARFUpdatePath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSUpdatePath != null) {
				ARFSUpdatePath(sender);
				activeID = -1;
				return;
			}
			if(ARFPUpdatePath != null) {
				ARFPUpdatePath(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if(ARFIsTargetInRange != null) {
				ARFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSIsTargetInRange != null) {
				ARFSIsTargetInRange(sender);
				activeID = -1;
				return;
			}
			if(ARFPIsTargetInRange != null) {
				ARFPIsTargetInRange(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if(ARFAttackTarget != null) {
				ARFAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSAttackTarget != null) {
				ARFSAttackTarget(sender);
				activeID = -1;
				return;
			}
			if(ARFPAttackTarget != null) {
				ARFPAttackTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(ARFUpdateTargetPath != null) {
				ARFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if(ARFSUpdateTargetPath != null) {
				ARFSUpdateTargetPath(sender);
				activeID = -1;
				return;
			}
			if(ARFPUpdateTargetPath != null) {
				ARFPUpdateTargetPath(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached for ids with no reset forward, unknown ids included; these reset the agent
		// rather than log an error.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForward init) {
		// Stores a full-signature init forward. A non-null value nulls the short init slot so
		// TickAgent cannot see both, while null clears only this slot and leaves a short init
		// forward in place.
		switch(id) {
		case 3:
			{
				AIFMoveToWaypoint = init;
				if(init != null) AIFSMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				AIFHasValidPath = init;
				if(init != null) AIFSHasValidPath = null;
			}
			break;
		case 16:
			{
				AIFUpdatePath = init;
				if(init != null) AIFSUpdatePath = null;
			}
			break;
		case 17:
			{
				AIFIsTargetInRange = init;
				if(init != null) AIFSIsTargetInRange = null;
			}
			break;
		case 18:
			{
				AIFAttackTarget = init;
				if(init != null) AIFSAttackTarget = null;
			}
			break;
		case 19:
			{
				AIFUpdateTargetPath = init;
				if(init != null) AIFSUpdateTargetPath = null;
			}
			break;
		// Ids other than 3 and 15 to 19 store nothing and log the library's IsAction and
		// IsDecorator answers for that id.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set tick function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="tick">Tick function callback; set 'null' to remove it</param>
	public override void SetTickForward(int id, TickForward tick) {
		// Stores a full tick forward. A non-null value clears the short and property tick slots of
		// the id, which gives each id a single effective tick form.
		switch(id) {
		case 3:
			{
				ATFMoveToWaypoint = tick;
				if(tick != null) ATFSMoveToWaypoint = null;
				if(tick != null) ATFPMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ATFHasValidPath = tick;
				if(tick != null) ATFSHasValidPath = null;
				if(tick != null) ATFPHasValidPath = null;
			}
			break;
		case 16:
			{
				ATFUpdatePath = tick;
				if(tick != null) ATFSUpdatePath = null;
				if(tick != null) ATFPUpdatePath = null;
			}
			break;
		case 17:
			{
				ATFIsTargetInRange = tick;
				if(tick != null) ATFSIsTargetInRange = null;
				if(tick != null) ATFPIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ATFAttackTarget = tick;
				if(tick != null) ATFSAttackTarget = null;
				if(tick != null) ATFPAttackTarget = null;
			}
			break;
		case 19:
			{
				ATFUpdateTargetPath = tick;
				if(tick != null) ATFSUpdateTargetPath = null;
				if(tick != null) ATFPUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set reset function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="reset">Reset function callback; set 'null' to remove it</param>
	public override void SetResetForward(int id, ResetForward reset) {
		// Reset forwards follow the same rule: a non-null full reset clears the short and property
		// reset slots of the id.
		switch(id) {
		case 3:
			{
				ARFMoveToWaypoint = reset;
				if(reset != null) ARFSMoveToWaypoint = null;
				if(reset != null) ARFPMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ARFHasValidPath = reset;
				if(reset != null) ARFSHasValidPath = null;
				if(reset != null) ARFPHasValidPath = null;
			}
			break;
		case 16:
			{
				ARFUpdatePath = reset;
				if(reset != null) ARFSUpdatePath = null;
				if(reset != null) ARFPUpdatePath = null;
			}
			break;
		case 17:
			{
				ARFIsTargetInRange = reset;
				if(reset != null) ARFSIsTargetInRange = null;
				if(reset != null) ARFPIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ARFAttackTarget = reset;
				if(reset != null) ARFSAttackTarget = null;
				if(reset != null) ARFPAttackTarget = null;
			}
			break;
		case 19:
			{
				ARFUpdateTargetPath = reset;
				if(reset != null) ARFSUpdateTargetPath = null;
				if(reset != null) ARFPUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForwardShort init) {
		// Short init form, called with only the sender; storing it non-null clears the full init
		// form. Init has no property form, so these two slots are the only init choices.
		switch(id) {
		case 3:
			{
				AIFSMoveToWaypoint = init;
				if(init != null) AIFMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				AIFSHasValidPath = init;
				if(init != null) AIFHasValidPath = null;
			}
			break;
		case 16:
			{
				AIFSUpdatePath = init;
				if(init != null) AIFUpdatePath = null;
			}
			break;
		case 17:
			{
				AIFSIsTargetInRange = init;
				if(init != null) AIFIsTargetInRange = null;
			}
			break;
		case 18:
			{
				AIFSAttackTarget = init;
				if(init != null) AIFAttackTarget = null;
			}
			break;
		case 19:
			{
				AIFSUpdateTargetPath = init;
				if(init != null) AIFUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set tick function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="tick">Tick function callback; set 'null' to remove it</param>
	public override void SetTickForward(int id, TickForwardShort tick) {
		// Short tick form, called with only the sender; a non-null value clears the full and
		// property tick slots of the id.
		switch(id) {
		case 3:
			{
				ATFSMoveToWaypoint = tick;
				if(tick != null) ATFMoveToWaypoint = null;
				if(tick != null) ATFPMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ATFSHasValidPath = tick;
				if(tick != null) ATFHasValidPath = null;
				if(tick != null) ATFPHasValidPath = null;
			}
			break;
		case 16:
			{
				ATFSUpdatePath = tick;
				if(tick != null) ATFUpdatePath = null;
				if(tick != null) ATFPUpdatePath = null;
			}
			break;
		case 17:
			{
				ATFSIsTargetInRange = tick;
				if(tick != null) ATFIsTargetInRange = null;
				if(tick != null) ATFPIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ATFSAttackTarget = tick;
				if(tick != null) ATFAttackTarget = null;
				if(tick != null) ATFPAttackTarget = null;
			}
			break;
		case 19:
			{
				ATFSUpdateTargetPath = tick;
				if(tick != null) ATFUpdateTargetPath = null;
				if(tick != null) ATFPUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set reset function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="reset">Reset function callback; set 'null' to remove it</param>
	public override void SetResetForward(int id, ResetForwardShort reset) {
		// Short reset form; a non-null value clears the full and property reset slots of the id.
		switch(id) {
		case 3:
			{
				ARFSMoveToWaypoint = reset;
				if(reset != null) ARFMoveToWaypoint = null;
				if(reset != null) ARFPMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ARFSHasValidPath = reset;
				if(reset != null) ARFHasValidPath = null;
				if(reset != null) ARFPHasValidPath = null;
			}
			break;
		case 16:
			{
				ARFSUpdatePath = reset;
				if(reset != null) ARFUpdatePath = null;
				if(reset != null) ARFPUpdatePath = null;
			}
			break;
		case 17:
			{
				ARFSIsTargetInRange = reset;
				if(reset != null) ARFIsTargetInRange = null;
				if(reset != null) ARFPIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ARFSAttackTarget = reset;
				if(reset != null) ARFAttackTarget = null;
				if(reset != null) ARFPAttackTarget = null;
			}
			break;
		case 19:
			{
				ARFSUpdateTargetPath = reset;
				if(reset != null) ARFUpdateTargetPath = null;
				if(reset != null) ARFPUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set tick function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="tick">Tick function callback; set 'null' to remove it</param>
	public override void SetTickForward(int id, TickForwardProperty tick) {
		// Property tick form, a parameterless call returning BehaveResult. A non-null value clears
		// the full and short tick slots, and ReflectForwards stores a property getter here.
		switch(id) {
		case 3:
			{
				ATFPMoveToWaypoint = tick;
				if(tick != null) ATFMoveToWaypoint = null;
				if(tick != null) ATFSMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ATFPHasValidPath = tick;
				if(tick != null) ATFHasValidPath = null;
				if(tick != null) ATFSHasValidPath = null;
			}
			break;
		case 16:
			{
				ATFPUpdatePath = tick;
				if(tick != null) ATFUpdatePath = null;
				if(tick != null) ATFSUpdatePath = null;
			}
			break;
		case 17:
			{
				ATFPIsTargetInRange = tick;
				if(tick != null) ATFIsTargetInRange = null;
				if(tick != null) ATFSIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ATFPAttackTarget = tick;
				if(tick != null) ATFAttackTarget = null;
				if(tick != null) ATFSAttackTarget = null;
			}
			break;
		case 19:
			{
				ATFPUpdateTargetPath = tick;
				if(tick != null) ATFUpdateTargetPath = null;
				if(tick != null) ATFSUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Set reset function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="reset">Reset function callback; set 'null' to remove it</param>
	public override void SetResetForward(int id, ResetForwardProperty reset) {
		// Property reset form, which ResetAgent calls with BehaveResult.Success. A non-null value
		// clears the full and short reset slots, and ReflectForwards stores a property setter
		// here.
		switch(id) {
		case 3:
			{
				ARFPMoveToWaypoint = reset;
				if(reset != null) ARFMoveToWaypoint = null;
				if(reset != null) ARFSMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ARFPHasValidPath = reset;
				if(reset != null) ARFHasValidPath = null;
				if(reset != null) ARFSHasValidPath = null;
			}
			break;
		case 16:
			{
				ARFPUpdatePath = reset;
				if(reset != null) ARFUpdatePath = null;
				if(reset != null) ARFSUpdatePath = null;
			}
			break;
		case 17:
			{
				ARFPIsTargetInRange = reset;
				if(reset != null) ARFIsTargetInRange = null;
				if(reset != null) ARFSIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ARFPAttackTarget = reset;
				if(reset != null) ARFAttackTarget = null;
				if(reset != null) ARFSAttackTarget = null;
			}
			break;
		case 19:
			{
				ARFPUpdateTargetPath = reset;
				if(reset != null) ARFUpdateTargetPath = null;
				if(reset != null) ARFSUpdateTargetPath = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
				BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Reflect internal library function callbacks in specific object (target)
	/// </summary>
	/// <param name="target">Object that stores the callbacks in public methods or properties</param>
	public override void ReflectForwards(object target) {
		// A null target is ignored. For each of the six actions, in id order 3, 15, 16, 17, 18,
		// 19, the target type is searched for public instance members with fixed names. Only
		// members that are found get registered, so an action with no match keeps whatever
		// forwards it already had.
		if(target != null) {
			System.Type type = target.GetType();
			System.Reflection.MethodInfo init, tick, reset;
			System.Reflection.PropertyInfo actionProperty;
			bool inBool, tickBool, resetBool, tickProperty, resetProperty;
			// These flags record which form each found member has. They are cleared before every
			// action, so a form chosen for one action cannot carry over to the next.
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitMoveToWaypointAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// A method with the right name and parameters but the wrong return type is dropped
			// here, so the (Tree) overload or the property can be tried instead.
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickMoveToWaypointAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetMoveToWaypointAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// Reset methods must return void; any other return type disqualifies the match.
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				// Second try is an overload taking only the Tree. Finding it sets inBool, which
				// selects the TickForwardShort delegate type when registering below.
				init = type.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] MoveToWaypointAction
			actionProperty = type.GetProperty("MoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			// The property must have type BehaveResult and no index parameters. It fills only the
			// tick and reset roles still empty after both method searches; init has no property
			// form. Example: a target with TickMoveToWaypointAction(Tree) and a
			// MoveToWaypointAction property gets the method as its tick forward and the property
			// setter as its reset forward.
			if (actionProperty != null) {
				if (tick == null) {
					// A property without a public getter gives null here, and no tick forward is
					// registered for it.
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					// GetSetMethod returns null for a property without a public setter, so reset
					// stays null and nothing is registered for reset even though resetProperty is
					// true.
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			// The delegate type must match the signature that was found. Going through the
			// Set*Forward overloads also clears the sibling slots of the same kind.
			if (init != null) {
				if(inBool)
					SetInitForward(3, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(3, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			// tickProperty and tickBool are never both true: the property is used only when no
			// method matched. Their test order therefore only picks the delegate type.
			if (tick != null) {
				if (tickProperty)
					SetTickForward(3, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(3, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(3, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(3, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(3, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(3, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			// Flags are cleared before the next action. The same search repeats below for id 15
			// (HasValidPath), 16 (UpdatePath), 17 (IsTargetInRange), 18 (AttackTarget) and 19
			// (UpdateTargetPath), each with its own member names.
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitHasValidPathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickHasValidPathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetHasValidPathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] HasValidPathAction
			actionProperty = type.GetProperty("HasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			if (actionProperty != null) {
				if (tick == null) {
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			if (init != null) {
				if(inBool)
					SetInitForward(15, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(15, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(15, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(15, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(15, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(15, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(15, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(15, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitUpdatePathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickUpdatePathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetUpdatePathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] UpdatePathAction
			actionProperty = type.GetProperty("UpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			if (actionProperty != null) {
				if (tick == null) {
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			if (init != null) {
				if(inBool)
					SetInitForward(16, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(16, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(16, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(16, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(16, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(16, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(16, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(16, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitIsTargetInRangeAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickIsTargetInRangeAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetIsTargetInRangeAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] IsTargetInRangeAction
			actionProperty = type.GetProperty("IsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			if (actionProperty != null) {
				if (tick == null) {
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			if (init != null) {
				if(inBool)
					SetInitForward(17, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(17, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(17, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(17, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(17, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(17, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(17, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(17, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitAttackTargetAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickAttackTargetAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetAttackTargetAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] AttackTargetAction
			actionProperty = type.GetProperty("AttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			if (actionProperty != null) {
				if (tick == null) {
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			if (init != null) {
				if(inBool)
					SetInitForward(18, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(18, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(18, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(18, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(18, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(18, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(18, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(18, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitUpdateTargetPathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickUpdateTargetPathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetUpdateTargetPathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, 
				null, new System.Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] UpdateTargetPathAction
			actionProperty = type.GetProperty("UpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new System.Type[] {}, null);
			if (actionProperty != null) {
				if (tick == null) {
					tick = actionProperty.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null) {
					reset = actionProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			// Id 19 is the last one registered. Calling ReflectForwards again on another target
			// overrides only the slots for which that target has matching members.
			if (init != null) {
				if(inBool)
					SetInitForward(19, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(19, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(19, 
						(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(19, 
						(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(19, 
						(TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(19, 
						(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(19, 
						(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(19, 
						(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}
	}

	/// <summary>
	/// Nulls all 48 forward slots, so every action id falls back to agent.Tick and agent.Reset
	/// until forwards are set again. Node progress in the idx, init and rst fields is left
	/// untouched.
	/// </summary>
	public override void ResetForwards() {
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
		AIFIsTargetInRange = null;
		AIFSIsTargetInRange = null;
		ATFIsTargetInRange = null;
		ATFSIsTargetInRange = null;
		ATFPIsTargetInRange = null;
		ARFIsTargetInRange = null;
		ARFSIsTargetInRange = null;
		ARFPIsTargetInRange = null;
		AIFAttackTarget = null;
		AIFSAttackTarget = null;
		ATFAttackTarget = null;
		ATFSAttackTarget = null;
		ATFPAttackTarget = null;
		ARFAttackTarget = null;
		ARFSAttackTarget = null;
		ARFPAttackTarget = null;
		AIFUpdateTargetPath = null;
		AIFSUpdateTargetPath = null;
		ATFUpdateTargetPath = null;
		ATFSUpdateTargetPath = null;
		ATFPUpdateTargetPath = null;
		ARFUpdateTargetPath = null;
		ARFSUpdateTargetPath = null;
		ARFPUpdateTargetPath = null;
	}

	// Composite
	private int idx0 = 0;
	/// <summary>
	/// idx0 is the child the root selector is on (0 for Tick5, 1 for Tick2). rst0 marks that the
	/// root ran since its last reset and is set again at the start of every Tick0; Reset0 checks it
	/// to skip needless work.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Root selector over Tick5 then Tick2. A Failure from Tick5 moves straight to Tick2 in the
	/// same call, a Failure from Tick2 ends the selector with Failure, and Success from either ends
	/// it with Success. Running keeps idx0, so the next call resumes the same child. Example: Tick5
	/// fails and Tick2 returns Running, so idx0 is 1 and Running is returned; the next call ticks
	/// Tick2 directly without revisiting Tick5.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		rst0 = true;

		BehaveResult result;
		switch(idx0) {
		case 0:
			result = Tick5(agent, sender, data);
			break;
		case 1:
			result = Tick2(agent, sender, data);
			break;
		// An index outside 0..1 resets the selector and reports Failure.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}

		switch(result) {
		case BehaveResult.Failure:
			// Failure moves to the next child; with two children, idx0 reaching 2 means both have
			// failed.
			idx0 ++;
			if(idx0 >= 2) {
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			} else {
				// The recursive call happens only when the first child has just failed, so both
				// children can be tried within one Tick. The recursion goes at most one level deep
				// because idx0 is then 1.
				if(idx0 - 1 == 0) {
					return Tick0(agent, sender, data);
				}
				return BehaveResult.Running;
			}
		// Success resets both children, including any partly advanced Tick5 sequence, so the next
		// run starts again at the first child.
		case BehaveResult.Success:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the selector index and both children. Each child's own rst flag stops this from
	/// calling reset forwards for nodes that have not ticked.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data) {
		if(!rst0) return;
		idx0 = 0;
		Reset5(agent, sender, data);
		Reset2(agent, sender, data);
		rst0 = false;
	}

	// IsTargetInRangeAction
	private bool init1 = true;//init
	/// <summary>
	/// IsTargetInRange action node (id 17) with an inverted result: Failure becomes Success,
	/// Success becomes Failure, and Running passes through. Inside Tick5 the sequence therefore
	/// goes on only when the action fails. An action Success fails the sequence, and the root
	/// selector moves on to Tick2 in the same call.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
		rst1 = true;
		// Dispatches through the sender rather than this, so the sender's forwards, or its agent
		// fallback, run the action. The parameters are an empty string and 0 every time.
		BehaveResult result = sender.TickAgent(agent, 17, init1, sender, string.Empty, 0, data);
		// Written after the dispatch, so LastTicked shows 17 even while the action is Running.
		sender.LastTickedAction = 17;
		// init1 stays false only while the action keeps returning Running. Example: results
		// Running, Running, Success are dispatched with init true, false, false, and the Success
		// then resets init1 to true for the next run.
		init1 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Success:
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private bool rst1 = false;
	/// <summary>
	/// Runs the id 17 reset forward only if Tick1 has ticked since the last reset. Restoring init1
	/// makes the next tick start a fresh run.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data) {
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 0, data);
		rst1 = false;
	}

	// AttackTargetAction
	private bool init2 = true;//init
	/// <summary>
	/// AttackTarget action node (id 18). Results pass through unchanged, and a finished run resets
	/// the node, which calls the id 18 reset forward.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 18, init2, sender, string.Empty, 0, data);
		sender.LastTickedAction = 18;
		init2 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	private bool rst2 = false;
	private void Reset2(IAgent agent, Tree sender, object data) {
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(agent, 18, sender, string.Empty, 0, data);
		rst2 = false;
	}

	// Tree reference
	private Tree ref3 = new BTSquadBehaveLibraryC1T1();
	/// <summary>
	/// Runs the referenced tree, handing on the outer sender rather than this tree, then takes the
	/// referenced tree's context as this tree's active context.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data) {
		rst3 = true;
		BehaveResult result = ref3.Tick(agent, sender, data);
		activeContext = (BLSquadBehaveLibrary.ContextType)ref3.ActiveContext;

		switch(result) {
		case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	private bool rst3 = false;
	/// <summary>
	/// Forwards the reset to the referenced tree only if it was ticked since the last reset.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data) {
		if(!rst3) return;
		ref3.Reset(agent, sender, data);
		rst3 = false;
	}

	// UpdateTargetPathAction
	private bool init4 = true;//init
	/// <summary>
	/// UpdateTargetPath action node (id 19), second step of the Tick5 sequence, with the same init
	/// and reset handling as Tick2.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data) {
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 19, init4, sender, string.Empty, 0, data);
		sender.LastTickedAction = 19;
		init4 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	private bool rst4 = false;
	private void Reset4(IAgent agent, Tree sender, object data) {
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 0, data);
		rst4 = false;
	}

	// Inject
	private int idx5 = 0;
	/// <summary>
	/// idx5 is the sequence position (0 for Tick1, 1 for Tick4, 2 for Tick3), and rst5 marks that
	/// the sequence ran since its last reset.
	/// </summary>
	private bool rst5 = false;
	/// <summary>
	/// Sequence of Tick1, Tick4 and Tick3 that advances at most one child per call. A child's
	/// Success moves idx5 on and returns Running, except for the last child, which returns Success;
	/// any Failure resets the whole sequence and fails it. Example: with every child succeeding,
	/// three calls return Running, Running, Success, with idx5 going 1, 2, 3 and then back to 0
	/// through Reset5.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data) {
		rst5 = true;

		BehaveResult result;
		switch(idx5) {
		case 0:
			result = Tick1(agent, sender, data);
			break;
		case 1:
			result = Tick4(agent, sender, data);
			break;
		case 2:
			result = Tick3(agent, sender, data);
			break;
		// An index outside 0..2 is treated as a finished sequence: it resets and reports Success.
		default:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}

		switch(result) {
		case BehaveResult.Success:
			idx5 ++;
			// The root selector sees Running here, so Tick2 is not tried while the sequence is
			// still advancing.
			if(idx5 >= 3) {
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			} else {
				// minor opt.: Last tick up will return for sure now
				return BehaveResult.Running;
			}
		// A Failure at any step ends the sequence and lets the root selector fall through to Tick2
		// in the same call.
		case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets every step in order. Steps that have not ticked since their last reset return at once
	/// through their own rst flags.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data) {
		if(!rst5) return;
		idx5 = 0;
		Reset1(agent, sender, data);
		Reset4(agent, sender, data);
		Reset3(agent, sender, data);
		rst5 = false;
	}
}
