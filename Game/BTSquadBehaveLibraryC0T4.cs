using System;
using System.Linq;
using System.Reflection;
using Behave.Runtime;
public class BTSquadBehaveLibraryC0T4 : Tree {
	private float                        lastTickTime;
	private int                          lastTicked;
	private BLSquadBehaveLibrary.ContextType activeContext;
	private bool                         m_Init;
	internal BTSquadBehaveLibraryC0T4(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		// init0 is set before Init and reflection so that the first tick is an init tick.
		this.init0 = true;
		Core.Init();
		this.Init(agent);
		// With reflectAgent false, forwards must be registered through the Set methods, or the
		// agent's own Tick and Reset are used.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTSquadBehaveLibraryC0T4(IAgent agent) : this(agent, true) { }
	private int activeComponent = -1;
	private int activeID = -1;
	private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
	private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
	private TickForward               AIFMoveToWaypoint;
	private TickForwardShort          AIFSMoveToWaypoint;
	private TickForward               ATFMoveToWaypoint;
	private TickForwardShort          ATFSMoveToWaypoint;
	private TickForwardProperty       ATFPMoveToWaypoint;
	private ResetForward              ARFMoveToWaypoint;
	private ResetForwardShort         ARFSMoveToWaypoint;
	private ResetForwardProperty      ARFPMoveToWaypoint;
	/// <summary>
	/// This constructor attaches no agent and registers no forwards.
	/// </summary>
	internal BTSquadBehaveLibraryC0T4() {
		Core.Init();
	}
	public override int                  ActiveContext { get { return (int) activeContext; } }
	public override float                Frequency { get { return 20f; } }
	public override int                  ActiveID { get { return activeID; } }
	public override int                  LastTicked { get { return lastTicked; } }
	public override int                  LastTickedAction { 
		get {
			return (int) lastTickedAction;
		}
		// lastTicked holds whichever action or decorator was set most recently.
		set {
			lastTickedAction = (BLSquadBehaveLibrary.ActionType) value;
			this.lastTicked = (int) lastTickedAction;
		}
	}
	public override int                  LastTickedDecorator { 
		get {
			return (int) lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType) value;
			this.lastTicked = (int) lastTickedDecorator;
		}
	}
	public override float                LastTickTime { get { return lastTickTime; } }
	public override string               Name { get { return "SquadAI.MoveTree"; } }
	public override string               ToString() { return Name; }
	/// <summary>
	/// Gets the active running component.
	/// </summary>
	public override int                  ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Gets a value indicating whether TickInit has been called during the currently active tick cycle.
	/// </summary>
	public override bool                 TickInit { get { return m_Init; } }
	public override int                  DataSize { get { return 39; } }
	/// <see cref="Behave.Runtime.Tree.DebugAvailable"/>
	public override bool                 DebugAvailable { get { return false; } }
	/// <see cref="Behave.Runtime.Tree.AssetData"/>
	public override object               AssetData { get { return null; } }
	/// <see cref="Behave.Runtime.Tree.ActiveAssetComponent"/>
	public override object               ActiveAssetComponent { get { return null; } }
	/// <see cref="Behave.Runtime.Tree.ActiveReferenceTree"/>
	public override object               ActiveReferenceTree { get { return null; } }
	/// <summary>
	/// Used to trigger a tick cycle of this tree.
	/// Parameters: <paramref name="agent"/> Agent to tick behavior
	///             <paramref name="sender"/> The behavior tree initiating the tick cycle (used by Reference Trees)
	///             <paramref name="data"/>   User provided custom data reference
	/// </summary>
	public override BehaveResult         Tick(IAgent agent, Tree sender, object data) {
		// The context is taken from the sender, so a referenced tree runs in its caller's context.
		activeContext = (BLSquadBehaveLibrary.ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(agent, sender, data);
		// Only the tree that started the tick resets itself on completion. When it is ticked as a
		// reference tree, the sending tree decides when to reset.
		if (result != BehaveResult.Running && sender == this) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Resets this tree.
	/// Parameters: <paramref name="agent"/> Agent to reset behavior
	///             <paramref name="sender"/> The behavior tree initiating the reset cycle (used by Reference Trees)
	///             <paramref name="data"/>   User provided custom data reference
	/// </summary>
	public override void                 Reset(IAgent agent, Tree sender, object data) {
		// A reset clears the last-ticked state and context before resetting the action, so these
		// read Unknown until the next tick.
		lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// This function is called from generated behaviors to tick the agent. Registered forwards
	/// for the given id are used first; otherwise the agent itself is ticked.
	/// </summary>
	public override BehaveResult         TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		m_Init = init;
		switch(id) {
		case 3:
			// An init forward can only end the action early, by returning Failure. Any other
			// result goes on to the tick forwards on this same call. If none are set, it
			// goes to agent.Tick with init still true.
			if (init) { // Check init forwards
				if (AIFMoveToWaypoint != null) { // Tick forward
					if (AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if (AIFSMoveToWaypoint != null) { // Tick forward
					if (AIFSMoveToWaypoint(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// Check tick forwards (normal, then short, then property)
			if (ATFMoveToWaypoint != null) { // Tick forward
				BehaveResult result = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			else if (ATFSMoveToWaypoint != null) { // Tick forward
				BehaveResult result = ATFSMoveToWaypoint(sender);
				activeID = -1;
				return result;
			}
			else if (ATFPMoveToWaypoint != null) { // Tick forward
				BehaveResult result = ATFPMoveToWaypoint();
				activeID = -1;
				return result;
			}
			break;
		}
		// This is reached for any ID other than 3, and for ID 3 when no tick forward is
		// registered.
		BehaveResult agentResult = agent.Tick(sender, init);
		// activeID is -1 whenever no agent call is in progress. It is cleared on every return
		// path.
		activeID = -1;
		return agentResult;
	}
	/// <summary>
	/// This function is called from generated behaviors to reset nodes in the behavior tree.
	///
	/// See also: <see cref="Behave.Runtime.Tree.TickAgent(IAgent,int,bool,Tree,string,float,object)"/>
	/// </summary>
	public override void                 ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		switch(id) {
		case 3:
			if (ARFMoveToWaypoint != null) { // Reset forward
				ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSMoveToWaypoint != null) { // Reset forward
				ARFSMoveToWaypoint(sender);
				activeID = -1;
				return;
			}
			// The property setter is passed Success as the value on reset.
			if (ARFPMoveToWaypoint != null) { // Reset forward
				ARFPMoveToWaypoint(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		agent.Reset(sender);
		activeID = -1;
	}
	public override void                 SetInitForward(int id, TickForward init) {
		switch(id) {
		case    3:
			AIFMoveToWaypoint = init;
			// Registering a non-null forward clears the other variant, so one kind of forward
			// replaces another. Passing null clears only this variant, which lets a remaining
			// forward of another kind take over.
			if (init != null) {
				AIFSMoveToWaypoint = null;
			}
			break;
		default:
			// Only ID 3 accepts forwards. Other IDs are logged and ignored.
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetTickForward(int id, TickForward tick) {
		switch(id) {
		case    3:
			ATFMoveToWaypoint = tick;
			if (tick != null) {
				ATFSMoveToWaypoint = null;
			}
			if (tick != null) {
				ATFPMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case    3:
			ARFMoveToWaypoint = reset;
			if (reset != null) {
				ARFSMoveToWaypoint = null;
			}
			if (reset != null) {
				ARFPMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetInitForward(int id, TickForwardShort init) {
		switch(id) {
		case    3:
			AIFSMoveToWaypoint = init;
			if (init != null) {
				AIFMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetTickForward(int id, TickForwardShort tick) {
		switch(id) {
		case    3:
			ATFSMoveToWaypoint = tick;
			if (tick != null) {
				ATFMoveToWaypoint = null;
			}
			if (tick != null) {
				ATFPMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetResetForward(int id, ResetForwardShort reset) {
		switch(id) {
		case    3:
			ARFSMoveToWaypoint = reset;
			if (reset != null) {
				ARFMoveToWaypoint = null;
			}
			if (reset != null) {
				ARFPMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetTickForward(int id, TickForwardProperty tick) {
		switch(id) {
		case    3:
			ATFPMoveToWaypoint = tick;
			if (tick != null) {
				ATFMoveToWaypoint = null;
			}
			if (tick != null) {
				ATFSMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	public override void                 SetResetForward(int id, ResetForwardProperty reset) {
		switch(id) {
		case    3:
			ARFPMoveToWaypoint = reset;
			if (reset != null) {
				ARFMoveToWaypoint = null;
			}
			if (reset != null) {
				ARFSMoveToWaypoint = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// This function scans the target using reflection and attempts to find methods and properties
	/// that satisfy the variant tick forward types. Using method matching order: Long, Short, Property
	/// </summary>
	public override void                 ReflectForwards(object target) {
		// A null target registers nothing and leaves existing forwards as they are.
		if (target == null) {
			return;
		}
		Type type = target.GetType();
		// Get default types
		MethodInfo initMethod;
		MethodInfo tickMethod;
		MethodInfo resetMethod;
		// Find methods that match the long signature
		initMethod = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) {
			initMethod = null;
		}
		tickMethod = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) {
			tickMethod = null;
		}
		resetMethod = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		// Reset methods must return void. Init and tick methods must return BehaveResult.
		if (resetMethod == null || resetMethod.ReturnType != typeof(void)) {
			resetMethod = null;
		}
		bool initIsShort = false;
		bool tickIsProperty = false;
		bool resetIsProperty = false;
		bool resetIsShort = false;
		bool tickIsShort = false;
		// Fall back to methods with the short signature
		if (initMethod == null) {
			initMethod = type.GetMethod("InitMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) {
				initMethod = null;
			}
			// initIsShort records that the short init form was found. If it stays false, a non-null
			// initMethod is the long form.
			initIsShort = initMethod != null;
		}
		if (tickMethod == null) {
			tickMethod = type.GetMethod("TickMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) {
				tickMethod = null;
			}
			tickIsShort = tickMethod != null;
		}
		if (resetMethod == null) {
			resetMethod = type.GetMethod("ResetMoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) {
				resetMethod = null;
			}
			resetIsShort = resetMethod != null;
		}
		// Fetch property, use it where methods are missing
		PropertyInfo property = type.GetProperty("MoveToWaypointAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
		if (property != null) {
			if (tickMethod == null) {
				tickMethod = property.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetMethod == null) {
				resetMethod = property.GetSetMethod();
				resetIsProperty = true;
			}
		}
		// Register Methods
		if (initMethod != null) {
			if (initIsShort) {
				SetInitForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
			}
			else {
				SetInitForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
			}
		}
		// The property check is made first because tickIsProperty is set only after both method
		// forms were missing.
		if (tickMethod != null) {
			if (tickIsProperty) {
				SetTickForward(3, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));	
			}
			else if (tickIsShort) {
				SetTickForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
			}
			else {
				SetTickForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
			}
		}
		if (resetMethod != null) {
			if (resetIsProperty) {
				SetResetForward(3, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
			}
			else if (resetIsShort) {
				SetResetForward(3, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
			}
			else {
				SetResetForward(3, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
			}
		}
	}
	/// <summary>
	/// Resets all forwards.
	/// </summary>
	public override void                 ResetForwards() {
		// After this, ID 3 is handled by the agent's own Tick and Reset.
		AIFMoveToWaypoint = null;
		AIFSMoveToWaypoint = null;
		ATFMoveToWaypoint = null;
		ATFSMoveToWaypoint = null;
		ATFPMoveToWaypoint = null;
		ARFMoveToWaypoint = null;
		ARFSMoveToWaypoint = null;
		ARFPMoveToWaypoint = null;
	}
	private bool                         init0 = true;
	private bool                         rst0 = false;
	/// <summary>
	/// Tick method for ID[0] [SquadAI.MoveTree]
	/// </summary>
	private BehaveResult                 Tick0(IAgent agent, Tree sender, object data) {
		rst0 = true;
		// The action is always ticked with ID 3. The init flag stays true until the action reports
		// Running once, so only the first tick of a run counts as init.
		BehaveResult result = sender.TickAgent(agent, 3, init0, sender, string.Empty, 0, data);
		sender.LastTickedAction = 3;
		// Any result other than Running sets init0 back to true. The next tick after a Success or
		// Failure then starts a fresh run.
		init0 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Failure) {
			// Success and Failure both reset the action right away. This also sets init0 to true,
			// so it does not rely on the line above.
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}
		else if  (result == BehaveResult.Success) {
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset method for ID[0] [SquadAI.MoveTree]
	/// </summary>
	private void                         Reset0(IAgent agent, Tree sender, object data) {
		// rst0 is set only by Tick0, so ResetAgent runs at most once per ticked run. Resets with
		// nothing ticked since the last one do nothing. Without this guard, Tick's own Reset after
		// a finished run would reset the agent a second time.
		if (!rst0) {
			return;
		}
		init0 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0, data);
		rst0 = false;
	}
}
