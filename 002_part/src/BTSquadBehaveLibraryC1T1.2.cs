using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Subtree that runs the attack-or-move sequence. BTSquadBehaveLibraryC1T3 builds it with the
/// parameterless constructor, so its actions are resolved through the sender tree's forwards rather
/// than its own.
/// </summary>
public class BTSquadBehaveLibraryC1T1 : Tree {

	private float lastTickTime;
	private int lastTicked;

	private BLSquadBehaveLibrary.ContextType activeContext;

	// Track tick state
	private bool m_Init = false;

	// IAction forwards
	private TickForward          AIFMoveToWaypoint = null;
	private TickForwardShort     AIFSMoveToWaypoint = null;
	private TickForward          ATFMoveToWaypoint = null;
	private TickForwardShort     ATFSMoveToWaypoint = null;
	private TickForwardProperty  ATFPMoveToWaypoint = null;
	private ResetForward         ARFMoveToWaypoint = null;
	private ResetForwardShort    ARFSMoveToWaypoint = null;
	private TickForward          AIFHasValidPath = null;
	private TickForwardShort     AIFSHasValidPath = null;
	private TickForward          ATFHasValidPath = null;
	private TickForwardShort     ATFSHasValidPath = null;
	private TickForwardProperty  ATFPHasValidPath = null;
	private ResetForward         ARFHasValidPath = null;
	private ResetForwardShort    ARFSHasValidPath = null;
	private TickForward          AIFUpdatePath = null;
	private TickForwardShort     AIFSUpdatePath = null;
	private TickForward          ATFUpdatePath = null;
	private TickForwardShort     ATFSUpdatePath = null;
	private TickForwardProperty  ATFPUpdatePath = null;
	private ResetForward         ARFUpdatePath = null;
	private ResetForwardShort    ARFSUpdatePath = null;
	private TickForward          AIFIsTargetInRange = null;
	private TickForwardShort     AIFSIsTargetInRange = null;
	private TickForward          ATFIsTargetInRange = null;
	private TickForwardShort     ATFSIsTargetInRange = null;
	private TickForwardProperty  ATFPIsTargetInRange = null;
	private ResetForward         ARFIsTargetInRange = null;
	private ResetForwardShort    ARFSIsTargetInRange = null;
	private TickForward          AIFAttackTarget = null;
	private TickForwardShort     AIFSAttackTarget = null;
	private TickForward          ATFAttackTarget = null;
	private TickForwardShort     ATFSAttackTarget = null;
	private TickForwardProperty  ATFPAttackTarget = null;
	private ResetForward         ARFAttackTarget = null;
	private ResetForwardShort    ARFSAttackTarget = null;
	private TickForward          AIFUpdateTargetPath = null;
	private TickForwardShort     AIFSUpdateTargetPath = null;
	private TickForward          ATFUpdateTargetPath = null;
	private TickForwardShort     ATFSUpdateTargetPath = null;
	private TickForwardProperty  ATFPUpdateTargetPath = null;
	private ResetForward         ARFUpdateTargetPath = null;
	private ResetForwardShort    ARFSUpdateTargetPath = null;

	/// <summary>
	/// Init runs before ReflectForwards so the base tree is set up before any forwards are
	/// assigned. Passing false leaves every forward null, and every action then falls back to
	/// agent.Tick and agent.Reset.
	/// </summary>
	public BTSquadBehaveLibraryC1T1(IAgent agent, bool reflectAgent) {
		// Register library if not registered
		Core.Init();

		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}

	public BTSquadBehaveLibraryC1T1(IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// Builds the tree without an agent and without forwards. This is how BTSquadBehaveLibraryC1T3
	/// creates it as a referenced subtree.
	/// </summary>
	public BTSquadBehaveLibraryC1T1() {
		Core.Init();
	}

	public override int ActiveContext { 
		get { return (int)activeContext; }
	}	
	public override float Frequency { 
		get { return 20f; }
	}	
	public override string Name { 
		get { return "UnitAI.UnitTargetCombatTree"; }
	}
	public override string ToString () {
		return Name;
	}
	
	public override bool TickInit { get { return m_Init; }}
	public override int DataSize { get { return 0; } }
	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }

	/// <summary>
	/// The active context comes from the sender, so a referenced subtree reports the caller's
	/// context.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(agent, sender, data);

		// Only a tree ticked as the root resets itself when it finishes. When this tree is ticked
		// as a subtree, the parent's Reset3 resets it instead.
		if(result != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;

		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Resolves a node id to the game's callback. On the first tick of a run, the init forward goes
	/// first, and a Failure from it ends the action without calling the tick forward. The tick
	/// forward is then tried in this order: full signature, Tree-only, property getter. With none
	/// bound, the agent's generic Tick handles the action.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		switch(id) {
		case 3:
			// An init forward that returns Running or Success does not end the action. Only
			// Failure stops it here.
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFMoveToWaypoint != null) {
					if(AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSMoveToWaypoint != null && AIFSMoveToWaypoint(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFMoveToWaypoint != null) {
				return ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSMoveToWaypoint != null) {
				return ATFSMoveToWaypoint(sender);
			}
			if(ATFPMoveToWaypoint != null) {
				return ATFPMoveToWaypoint();
			}
			// Ids with no bound tick forward drop through to agent.Tick. So do ids that have no
			// case at all.
			break;
		case 15:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFHasValidPath != null) {
					if(AIFHasValidPath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSHasValidPath != null && AIFSHasValidPath(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFHasValidPath != null) {
				return ATFHasValidPath(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSHasValidPath != null) {
				return ATFSHasValidPath(sender);
			}
			if(ATFPHasValidPath != null) {
				return ATFPHasValidPath();
			}
			break;
		case 16:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFUpdatePath != null) {
					if(AIFUpdatePath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSUpdatePath != null && AIFSUpdatePath(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFUpdatePath != null) {
				return ATFUpdatePath(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSUpdatePath != null) {
				return ATFSUpdatePath(sender);
			}
			if(ATFPUpdatePath != null) {
				return ATFPUpdatePath();
			}
			break;
		case 17:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFIsTargetInRange != null) {
					if(AIFIsTargetInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSIsTargetInRange != null && AIFSIsTargetInRange(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFIsTargetInRange != null) {
				return ATFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSIsTargetInRange != null) {
				return ATFSIsTargetInRange(sender);
			}
			if(ATFPIsTargetInRange != null) {
				return ATFPIsTargetInRange();
			}
			break;
		case 18:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFAttackTarget != null) {
					if(AIFAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSAttackTarget != null && AIFSAttackTarget(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFAttackTarget != null) {
				return ATFAttackTarget(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSAttackTarget != null) {
				return ATFSAttackTarget(sender);
			}
			if(ATFPAttackTarget != null) {
				return ATFPAttackTarget();
			}
			break;
		case 19:
			if(init) {
				// Try Bool->bool/float->bool/None->bool
				if(AIFUpdateTargetPath != null) {
					if(AIFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						return BehaveResult.Failure;
				}
				else if(AIFSUpdateTargetPath != null && AIFSUpdateTargetPath(sender) == BehaveResult.Failure)
					return BehaveResult.Failure;
			}
			if(ATFUpdateTargetPath != null) {
				return ATFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
			}
			if(ATFSUpdateTargetPath != null) {
				return ATFSUpdateTargetPath(sender);
			}
			if(ATFPUpdateTargetPath != null) {
				return ATFPUpdateTargetPath();
			}
			break;
		}
		return agent.Tick(sender, init);
	}

	/// <summary>
	/// Reset forwards are tried in the order full signature, then Tree-only. With neither bound,
	/// agent.Reset is called.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		switch(id) {
		case 3:
			if(ARFMoveToWaypoint != null) {
				ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSMoveToWaypoint != null) {
				ARFSMoveToWaypoint(sender);
				return;
			}
			break;
		case 15:
			if(ARFHasValidPath != null) {
				ARFHasValidPath(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSHasValidPath != null) {
				ARFSHasValidPath(sender);
				return;
			}
			break;
		case 16:
			if(ARFUpdatePath != null) {
				ARFUpdatePath(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSUpdatePath != null) {
				ARFSUpdatePath(sender);
				return;
			}
			break;
		case 17:
			if(ARFIsTargetInRange != null) {
				ARFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSIsTargetInRange != null) {
				ARFSIsTargetInRange(sender);
				return;
			}
			break;
		case 18:
			if(ARFAttackTarget != null) {
				ARFAttackTarget(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSAttackTarget != null) {
				ARFSAttackTarget(sender);
				return;
			}
			break;
		case 19:
			if(ARFUpdateTargetPath != null) {
				ARFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
				return;
			}
			if(ARFSUpdateTargetPath != null) {
				ARFSUpdateTargetPath(sender);
				return;
			}
			break;
		}
		agent.Reset(sender);
	}

	/// <summary>
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForward init) {
		// Setting the full-signature forward clears the short one for the same node, so at most
		// one of the two is bound. Passing null clears only this one and leaves the short forward
		// in place.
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
		// Ids outside 3 and 15 to 19 are logged and ignored, not thrown.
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
		switch(id) {
		case 3:
			{
				ATFMoveToWaypoint = tick;
				if(tick != null) ATFSMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ATFHasValidPath = tick;
				if(tick != null) ATFSHasValidPath = null;
			}
			break;
		case 16:
			{
				ATFUpdatePath = tick;
				if(tick != null) ATFSUpdatePath = null;
			}
			break;
		case 17:
			{
				ATFIsTargetInRange = tick;
				if(tick != null) ATFSIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ATFAttackTarget = tick;
				if(tick != null) ATFSAttackTarget = null;
			}
			break;
		case 19:
			{
				ATFUpdateTargetPath = tick;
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
	public override void SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 3:
			{
				ARFMoveToWaypoint = reset;
				if(reset != null) ARFSMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ARFHasValidPath = reset;
				if(reset != null) ARFSHasValidPath = null;
			}
			break;
		case 16:
			{
				ARFUpdatePath = reset;
				if(reset != null) ARFSUpdatePath = null;
			}
			break;
		case 17:
			{
				ARFIsTargetInRange = reset;
				if(reset != null) ARFSIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ARFAttackTarget = reset;
				if(reset != null) ARFSAttackTarget = null;
			}
			break;
		case 19:
			{
				ARFUpdateTargetPath = reset;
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
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForwardShort init) {
		// Mirror of the full-signature setter: a non-null short forward clears the full one for
		// the same node.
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
		switch(id) {
		case 3:
			{
				ATFSMoveToWaypoint = tick;
				if(tick != null) ATFMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ATFSHasValidPath = tick;
				if(tick != null) ATFHasValidPath = null;
			}
			break;
		case 16:
			{
				ATFSUpdatePath = tick;
				if(tick != null) ATFUpdatePath = null;
			}
			break;
		case 17:
			{
				ATFSIsTargetInRange = tick;
				if(tick != null) ATFIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ATFSAttackTarget = tick;
				if(tick != null) ATFAttackTarget = null;
			}
			break;
		case 19:
			{
				ATFSUpdateTargetPath = tick;
				if(tick != null) ATFUpdateTargetPath = null;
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
		switch(id) {
		case 3:
			{
				ARFSMoveToWaypoint = reset;
				if(reset != null) ARFMoveToWaypoint = null;
			}
			break;
		case 15:
			{
				ARFSHasValidPath = reset;
				if(reset != null) ARFHasValidPath = null;
			}
			break;
		case 16:
			{
				ARFSUpdatePath = reset;
				if(reset != null) ARFUpdatePath = null;
			}
			break;
		case 17:
			{
				ARFSIsTargetInRange = reset;
				if(reset != null) ARFIsTargetInRange = null;
			}
			break;
		case 18:
			{
				ARFSAttackTarget = reset;
				if(reset != null) ARFAttackTarget = null;
			}
			break;
		case 19:
			{
				ARFSUpdateTargetPath = reset;
				if(reset != null) ARFUpdateTargetPath = null;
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
		// A null target leaves every forward unchanged.
		if(target != null) {
			Type type = target.GetType();
			MethodInfo init, tick, reset;
			PropertyInfo actionProperty;
			bool inBool, tickBool, resetBool, tickProperty, resetProperty;
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitMoveToWaypointAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// Init and tick methods must return BehaveResult, and reset methods must return void.
			// A mismatch falls through to the next shape.
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickMoveToWaypointAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetMoveToWaypointAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] MoveToWaypointAction
			actionProperty = type.GetProperty("MoveToWaypointAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			// The property only fills slots no method filled. Its getter becomes the tick, and its
			// setter becomes the reset. GetSetMethod returns null for a read-only property, and
			// the reset is then left unset.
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
					SetInitForward(3, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(3, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			// The delegate type must match the shape that was found. Otherwise
			// Delegate.CreateDelegate throws an ArgumentException.
			if (tick != null) {
				if (tickProperty)
					SetTickForward(3, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(3, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(3, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(3, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(3, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(3, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			// The flags must be cleared before the next action. Otherwise a Tree-only or property
			// match from the previous action would pick the wrong delegate type.
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitHasValidPathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickHasValidPathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetHasValidPathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetHasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] HasValidPathAction
			actionProperty = type.GetProperty("HasValidPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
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
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(15, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(15, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(15, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(15, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(15, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(15, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(15, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitUpdatePathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickUpdatePathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetUpdatePathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetUpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] UpdatePathAction
			actionProperty = type.GetProperty("UpdatePathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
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
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(16, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(16, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(16, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(16, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(16, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(16, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(16, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitIsTargetInRangeAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickIsTargetInRangeAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetIsTargetInRangeAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetIsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] IsTargetInRangeAction
			actionProperty = type.GetProperty("IsTargetInRangeAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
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
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(17, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(17, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(17, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(17, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(17, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(17, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(17, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitAttackTargetAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickAttackTargetAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetAttackTargetAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetAttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] AttackTargetAction
			actionProperty = type.GetProperty("AttackTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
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
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(18, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(18, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(18, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(18, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(18, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(18, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(18, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			inBool = tickBool = resetBool = tickProperty = resetProperty = false;

			//Try find action InitUpdateTargetPathAction(Tree, string, float, IAgent, object)
			init = type.GetMethod("InitUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;

			//Try find action TickUpdateTargetPathAction(Tree, string, float, IAgent, object)
			tick = type.GetMethod("TickUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;

			//Try find action ResetUpdateTargetPathAction(Tree, string, float, IAgent, object)
			reset = type.GetMethod("ResetUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (reset != null && reset.ReturnType != typeof(void)) reset = null;

			//Didn't find a match, try next match
			if (init == null) {
				init = type.GetMethod("InitUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				inBool = init != null;
			}

			//Didn't find a match, try next match
			if (tick == null) {
				tick = type.GetMethod("TickUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickBool = tick != null;
			}

			//Didn't find a match, try next match
			if (reset == null) {
				reset = type.GetMethod("ResetUpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
				null, new Type[] {typeof(Tree)}, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				resetBool = reset != null;
			}

			//Try to find action[get/set] UpdateTargetPathAction
			actionProperty = type.GetProperty("UpdateTargetPathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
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
					SetInitForward(19, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else
					SetInitForward(19, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if (tick != null) {
				if (tickProperty)
					SetTickForward(19, 
						(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickBool)
					SetTickForward(19, 
						(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else
					SetTickForward(19, 
						(TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if (reset != null) {
				if (resetProperty)
					SetResetForward(19, 
						(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetBool)
					SetResetForward(19, 
						(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else
					SetResetForward(19, 
						(ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}
	}

	/// <summary>
	/// Clears the init and reset forwards only. The tick forwards stay bound.
	/// </summary>
	public override void ResetForwards() {
		AIFMoveToWaypoint = null;
		AIFSMoveToWaypoint = null;
		ARFMoveToWaypoint = null;
		ARFSMoveToWaypoint = null;
		AIFHasValidPath = null;
		AIFSHasValidPath = null;
		ARFHasValidPath = null;
		ARFSHasValidPath = null;
		AIFUpdatePath = null;
		AIFSUpdatePath = null;
		ARFUpdatePath = null;
		ARFSUpdatePath = null;
		AIFIsTargetInRange = null;
		AIFSIsTargetInRange = null;
		ARFIsTargetInRange = null;
		ARFSIsTargetInRange = null;
		AIFAttackTarget = null;
		AIFSAttackTarget = null;
		ARFAttackTarget = null;
		ARFSAttackTarget = null;
		AIFUpdateTargetPath = null;
		AIFSUpdateTargetPath = null;
		ARFUpdateTargetPath = null;
		ARFSUpdateTargetPath = null;
	}

	// Composite
	private int idx0 = 0;
	/// <summary>
	/// Selector. It runs child 0 (the attack sequence, Tick6) and falls back to child 1 (the
	/// inverted UpdateTargetPath, Tick5). It fails only when both children fail.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		// Marks the node as ticked, so Reset0 has work to do.
		rst0 = true;

		BehaveResult result;
		switch(idx0) {
		case 0:
			result = Tick6(agent, sender, data);
			break;
		case 1:
			result = Tick5(agent, sender, data);
			break;
		// An index past the last child means every child was tried. The node resets and fails.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}

		switch(result) {
		case BehaveResult.Failure:
			idx0 ++;
			if(idx0 >= 2) {
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			} else {
				// After the first child fails, the fallback is ticked in the same frame rather
				// than waiting a tick. With only two children, this recursion goes at most one
				// level deep.
				if(idx0 - 1 == 0) {
					return Tick0(agent, sender, data);
				}
				return BehaveResult.Running;
			}
		case BehaveResult.Success:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guard flag: resets do nothing unless the node was ticked since the last reset. This keeps
	/// agent reset callbacks from firing for nodes that never ran.
	/// </summary>
	private bool rst0 = false;
	private void Reset0(IAgent agent, Tree sender, object data) {
		if(rst0 == false) return;
		idx0 = 0;
		Reset6(agent, sender, data);
		Reset5(agent, sender, data);
		rst0 = false;
	}

	// MoveToWaypointAction
	private bool init1 = true;//init
	/// <summary>
	/// Leaf that forwards node id 3 to the sender tree, so the sender's forwards decide what runs.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
		rst1 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init1, sender, string.Empty, 0, data);
		// Recorded after the call, so while the callback runs LastTickedAction still holds the
		// previous action.
		sender.LastTickedAction = 3;
		// init is true again after any finished result. The next tick after Success or Failure
		// starts a new run with the init forward. Running keeps it false.
		init1 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	private bool rst1 = false;
	private void Reset1(IAgent agent, Tree sender, object data) {
		if(rst1 == false) return;
		init1 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0, data);
		rst1 = false;
	}

	// UpdatePathAction
	private bool init2 = true;//init
	private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 16, init2, sender, string.Empty, 0, data);
		sender.LastTickedAction = 16;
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
		if(rst2 == false) return;
		init2 = true;
		sender.ResetAgent(agent, 16, sender, string.Empty, 0, data);
		rst2 = false;
	}

	// IsTargetInRangeAction
	private bool init3 = true;//init
	/// <summary>
	/// Decorated leaf with an inverted result. Target in range (Success) becomes Failure, and out
	/// of range becomes Success. Running passes through.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data) {
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 17, init3, sender, string.Empty, 0, data);
		sender.LastTickedAction = 17;
		init3 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Success:
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private bool rst3 = false;
	private void Reset3(IAgent agent, Tree sender, object data) {
		if(rst3 == false) return;
		init3 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 0, data);
		rst3 = false;
	}

	// AttackTargetAction
	private bool init4 = true;//init
	private BehaveResult Tick4(IAgent agent, Tree sender, object data) {
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 18, init4, sender, string.Empty, 0, data);
		sender.LastTickedAction = 18;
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
		if(rst4 == false) return;
		init4 = true;
		sender.ResetAgent(agent, 18, sender, string.Empty, 0, data);
		rst4 = false;
	}

	// UpdateTargetPathAction
	private bool init5 = true;//init
	/// <summary>
	/// Also inverted: if UpdateTargetPath succeeds, this fallback fails, and if it fails, this
	/// fallback succeeds.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data) {
		rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 19, init5, sender, string.Empty, 0, data);
		sender.LastTickedAction = 19;
		init5 = (result == BehaveResult.Running) ? false : true;

		switch(result) {
		case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Success:
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private bool rst5 = false;
	private void Reset5(IAgent agent, Tree sender, object data) {
		if(rst5 == false) return;
		init5 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 0, data);
		rst5 = false;
	}

	// Inject
	private int idx6 = 0;
	/// <summary>
	/// Sequence over AttackTarget, inverted IsTargetInRange, UpdatePath, MoveToWaypoint. Any
	/// Failure fails the whole sequence and rewinds it to AttackTarget.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data) {
		rst6 = true;

		BehaveResult result;
		switch(idx6) {
		case 0:
			result = Tick4(agent, sender, data);
			break;
		case 1:
			result = Tick3(agent, sender, data);
			break;
		case 2:
			result = Tick2(agent, sender, data);
			break;
		case 3:
			result = Tick1(agent, sender, data);
			break;
		default:
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}

		switch(result) {
		case BehaveResult.Failure:
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Success:
			// A child's success moves to the next child but returns Running. The next child starts
			// on the following tick, so a full pass takes at least four ticks.
			idx6 ++;
			if(idx6 >= 4) {
				Reset6(agent, sender, data);
				return BehaveResult.Success;
			} else {
				// minor opt.: Last tick up will return for sure now
				return BehaveResult.Running;
			}
		}
		return BehaveResult.Running;
	}
	private bool rst6 = false;
	/// <summary>
	/// Resets all four children. Each one's rst guard skips children that were not ticked.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data) {
		if(rst6 == false) return;
		idx6 = 0;
		Reset4(agent, sender, data);
		Reset3(agent, sender, data);
		Reset2(agent, sender, data);
		Reset1(agent, sender, data);
		rst6 = false;
	}
}
