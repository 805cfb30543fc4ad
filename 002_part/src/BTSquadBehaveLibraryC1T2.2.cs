using Behave.Runtime;

/// <summary>
/// Tree with a single context-selector node. It has no action cases, so every tick and reset goes
/// straight to the agent with id -1.
/// </summary>
public class BTSquadBehaveLibraryC1T2 : Tree {

	private float lastTickTime;
	private int lastTicked;

	private BLSquadBehaveLibrary.ContextType activeContext;

	// Track tick state
	private bool m_Init = false;

	public BTSquadBehaveLibraryC1T2(IAgent agent, bool reflectAgent) {
		// Register library if not registered
		Core.Init();

		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}

	public BTSquadBehaveLibraryC1T2(IAgent agent) : this(agent, true) {}
	
	public BTSquadBehaveLibraryC1T2() {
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
	/// As in the other trees, it resets itself only when ticked as the root and finished.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(agent, sender, data);

		if(result != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		activeContext = BLSquadBehaveLibrary.ContextType.Unknown;

		Reset0(agent, sender, data);
	}

	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		return agent.Tick(sender, init);
	}

	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		agent.Reset(sender);
	}

	/// <summary>
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForward init) {
		// This tree has no action nodes, so registering any forward only logs an error.
		Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Set tick function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="tick">Tick function callback; set 'null' to remove it</param>
	public override void SetTickForward(int id, TickForward tick) {
		Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Set reset function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="reset">Reset function callback; set 'null' to remove it</param>
	public override void SetResetForward(int id, ResetForward reset) {
		Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Set init function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="init">Init function callback; set 'null' to remove it</param>
	public override void SetInitForward(int id, TickForwardShort init) {
		Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Set tick function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="tick">Tick function callback; set 'null' to remove it</param>
	public override void SetTickForward(int id, TickForwardShort tick) {
		Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Set reset function for specific node id
	/// </summary>
	/// <param name="id">ID of the node</param>
	/// <param name="reset">Reset function callback; set 'null' to remove it</param>
	public override void SetResetForward(int id, ResetForwardShort reset) {
		Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
			BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Reflect internal library function callbacks in specific object (target)
	/// </summary>
	/// <param name="target">Object that stores the callbacks in public methods or properties</param>
	public override void ReflectForwards(object target) {
	}

	public override void ResetForwards() {
	}

	// ContextSelectorNode
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		// Id -1 tells the agent that no specific action is meant, and init is always false here.
		return sender.TickAgent(agent, -1, false, sender, string.Empty, 0, data);
	}
	private void Reset0(IAgent agent, Tree sender, object data) {
		sender.ResetAgent(agent, -1, sender, string.Empty, 0, data);
	}
}
