/*
 * Runs a fixed behaviour tree named SquadAI.MoveAttackTree, written out as a state machine. The
 * root selector first tries a three-step sequence (action IDs 1, 5, then 2). If that sequence
 * fails, it tries a second sequence that runs a nested tree and then action ID 4. Each leaf asks
 * the sender tree's TickAgent and ResetAgent to run its action by numeric ID. Those methods call
 * delegates stored by the Set*Forward methods or found on the agent by ReflectForwards, and
 * otherwise fall back to the agent's own Tick and Reset. Child indices, init flags and reset flags
 * live in fields across ticks, so a Running node resumes on the next call, and only a tree that is
 * its own sender resets itself when a tick finishes.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Each node of the asset is a private TickN and ResetN pair with its own fields. The suffix N is
/// the node index, which is not the action ID passed to TickAgent: node 1 runs ID 1, node 3 runs ID
/// 2, node 5 runs ID 4 and node 6 runs ID 5. Keep the two numberings apart when editing.
/// </summary>
public class BTSquadBehaveLibraryC0T0 : Tree
{
    /// <summary>Creates an instance of library.SquadAI.MoveAttackTree.</summary>
    /// <param name="agent">The agent this tree node instance belongs to.</param>
    /// <param name="reflectAgent">True to reflect tick forwards on the given agent.</param>
    internal BTSquadBehaveLibraryC0T0(IAgent agent, bool reflectAgent)
    {
        // Initialize core.
        Core.Init();

        // Binds the tree to the agent through the base Tree before any forward is looked up. The
        // parameterless constructor below does neither step, so every forward stays null and each
        // action falls back to agent.Tick and agent.Reset until forwards are registered by hand.
        Init(agent);

        // With reflection on, public members of the agent named after each action are bound as
        // init, tick and reset forwards. With it off, nothing is registered here, and forwards can
        // still be added later through the Set*Forward overloads.
        if (reflectAgent)
            ReflectForwards(agent);        
    }

    /// <summary>Creates an instance of library.SquadAI.MoveAttackTree.</summary>
    /// <param name="agent">The agent this tree node instance belongs to. May not be null.</param>
    internal BTSquadBehaveLibraryC0T0(IAgent agent) : this(agent, reflectAgent: true)
    {
    }

    /// <summary>Creates an instance of library.SquadAI.MoveAttackTree.</summary>
    internal BTSquadBehaveLibraryC0T0()
    {
        // Initialize core.
        Core.Init();
    }

    #region Tree variables

    /// <summary>The state of the last ticked asset component.</summary>
    private int activeComponent = -1;

    /// <summary>The ID of the currently ticked action.</summary>
    private int activeID = -1;

    /// <summary>The time the tree was last ticked.</summary>
    private float lastTickTime;

    /// <summary>Within the last tick, the ID of the item that was last ticked.</summary>
    private int lastTicked;

    /// <summary>The ID of the last ticked action on this tree asset.</summary>
    private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;

    /// <summary>The ID of the last ticked decorator on this tree asset.</summary>
    private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

    /// <summary>Currently active context.</summary>
    private BLSquadBehaveLibrary.ContextType activeContext;

    /// <summary>Variable for the TickInit property.</summary>
    private bool m_Init;

    /// <summary>Whether action node 1 is initialized on its next tick.</summary>
    private bool init1 = true;

    /// <summary>Whether action node 3 is initialized on its next tick.</summary>
    private bool init3 = true;

    /// <summary>Reference to the tree of node 4.</summary>
    private Tree ref4 = new BTSquadBehaveLibraryC0T4();

    /// <summary>Whether action node 5 is initialized on its next tick.</summary>
    private bool init5 = true;

    /// <summary>Whether action node 6 is initialized on its next tick.</summary>
    private bool init6 = true;

    /// <summary>Init forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    TickForward AIFMoveToWaypoint;

    /// <summary>Init forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    TickForwardShort AIFSMoveToWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    TickForward ATFMoveToWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    TickForwardShort ATFSMoveToWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    TickForwardProperty ATFPMoveToWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    ResetForward ARFMoveToWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    ResetForwardShort ARFSMoveToWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.MoveToWaypoint</c>.</summary>
    ResetForwardProperty ARFPMoveToWaypoint;

    /// <summary>Init forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    TickForward AIFIsEnemyNearby;

    /// <summary>Init forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    TickForwardShort AIFSIsEnemyNearby;

    /// <summary>Tick forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    TickForward ATFIsEnemyNearby;

    /// <summary>Tick forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    TickForwardShort ATFSIsEnemyNearby;

    /// <summary>Tick forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    TickForwardProperty ATFPIsEnemyNearby;

    /// <summary>Reset forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    ResetForward ARFIsEnemyNearby;

    /// <summary>Reset forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    ResetForwardShort ARFSIsEnemyNearby;

    /// <summary>Reset forward for action <c>library.SquadAI.IsEnemyNearby</c>.</summary>
    ResetForwardProperty ARFPIsEnemyNearby;

    /// <summary>Init forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    TickForward AIFUpdateWaypoint;

    /// <summary>Init forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    TickForwardShort AIFSUpdateWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    TickForward ATFUpdateWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    TickForwardShort ATFSUpdateWaypoint;

    /// <summary>Tick forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    TickForwardProperty ATFPUpdateWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    ResetForward ARFUpdateWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    ResetForwardShort ARFSUpdateWaypoint;

    /// <summary>Reset forward for action <c>library.SquadAI.UpdateWaypoint</c>.</summary>
    ResetForwardProperty ARFPUpdateWaypoint;

    /// <summary>Init forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    TickForward AIFReportSuccess;

    /// <summary>Init forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    TickForwardShort AIFSReportSuccess;

    /// <summary>Tick forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    TickForward ATFReportSuccess;

    /// <summary>Tick forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    TickForwardShort ATFSReportSuccess;

    /// <summary>Tick forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    TickForwardProperty ATFPReportSuccess;

    /// <summary>Reset forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    ResetForward ARFReportSuccess;

    /// <summary>Reset forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    ResetForwardShort ARFSReportSuccess;

    /// <summary>Reset forward for action <c>library.SquadAI.ReportSuccess</c>.</summary>
    ResetForwardProperty ARFPReportSuccess;

    /// <summary>Init forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    TickForward AIFGeneralAttack;

    /// <summary>Init forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    TickForwardShort AIFSGeneralAttack;

    /// <summary>Tick forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    TickForward ATFGeneralAttack;

    /// <summary>Tick forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    TickForwardShort ATFSGeneralAttack;

    /// <summary>Tick forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    TickForwardProperty ATFPGeneralAttack;

    /// <summary>Reset forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    ResetForward ARFGeneralAttack;

    /// <summary>Reset forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    ResetForwardShort ARFSGeneralAttack;

    /// <summary>Reset forward for action <c>library.SquadAI.GeneralAttack</c>.</summary>
    ResetForwardProperty ARFPGeneralAttack;

    #endregion Tree variables

    #region Properties

    /// <summary>The currently active context. Possible contexts can be accessed via the Contexts property.</summary>
    public override int ActiveContext
    {
        // Converts the stored enum back to its integer form. The field is copied from the sender
        // at the start of each Tick and from the nested tree after node 4 ticks, and Reset sets it
        // to Unknown.
        get { return (int)activeContext; }
    }

    public override float Frequency
    {
        // Constant rate reported to the runtime. Nothing in this class reads it, so spacing ticks
        // apart is up to whoever calls Tick.
        get { return 20f; }
    }

    /// <summary>Gets the ID of the currently ticked action.</summary>
    public override int ActiveID
    {
        // Holds an action ID only while TickAgent or ResetAgent is inside a forward or the agent
        // fallback. Every return path of those two methods sets it back to -1, so any other read
        // sees -1.
        get { return activeID; }
    }

    /// <summary>Gets the ID of the last ticked action or decorator.</summary>
    public override int LastTicked
    {
        // One slot is shared by actions and decorators. Whichever of the LastTickedAction or
        // LastTickedDecorator setters ran most recently decides the value.
        get { return lastTicked; }
    }

    /// <summary>The ID of the last ticked action on this tree asset.</summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            // Leaf nodes write this on the sender after each TickAgent call. When this tree is the
            // sender it therefore holds 1, 5, 2 or 4, depending on which leaf ran last.
            lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
            // Mirrors the value into lastTicked so LastTicked reports the latest write of either
            // kind. For example, setting action 4 and then decorator 2 leaves LastTicked at 2
            // while LastTickedAction still reads 4.
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>The ID of the last ticked decorator on this tree asset.</summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
            // Same mirroring as for actions, so a decorator write overwrites the shared slot even
            // if an action was recorded later in the same tick.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        // Stamped from Resources.Time at the start of each Tick, before any node runs. It
        // therefore records when the tick began, not when the nodes finished.
        get { return lastTickTime; }
    }

    public override string Name
    {
        // Also returned by ToString, so logs and debug output show this text for instances of this
        // tree.
        get { return "SquadAI.MoveAttackTree"; }
    }

    /// <summary>Returns a string representation for this tree node.</summary>
    /// <returns>A string representation for this tree node.</returns>
    public override string ToString()
    {
        return Name;
    }

    #endregion Properties

    #region Methods

    /// <summary>Gets the state of the last ticked asset component.</summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>Gets a value indicating whether the current action tick is an init tick.</summary>
    public override bool TickInit
    {
        // Copies the init flag of the latest TickAgent call. Unlike activeID it is not cleared on
        // exit, so after a call it keeps the last value until the next TickAgent.
        get { return m_Init; }
    }

    /// <summary>Gets the tree node instance data size ("Size of byte[]").</summary>
    public override int DataSize
    {
        // Fixed count reported to the runtime. This class neither allocates nor reads such a
        // buffer itself.
        get { return 133; }
    }

    /// <summary>Gets a value indicating whether the tree node supports debugging and the SetDebugTrack method.</summary>
    public override bool DebugAvailable
    {
        // Debugging is reported as unavailable, in line with the asset, component and reference
        // getters below, which all return null.
        get { return false; }
    }

    /// <summary>Gets the asset tree node data object.</summary>
    public override object AssetData
    {
        // No asset object is exposed, so tools that inspect the tree through these getters get
        // null for the asset, the active component and the referenced tree.
        get { return null; }
    }

    /// <summary>Gets the active node asset in the last tick.</summary>
    public override object ActiveAssetComponent
    {
        get { return null; }
    }

    /// <summary>Gets the active node asset that is referenced in the last tick.</summary>
    public override object ActiveReferenceTree
    {
        get { return null; }
    }

    /// <summary>Tick this node.</summary>
    /// <param name="agent">The calling agent/blackboard.</param>
    /// <param name="sender">The tree node that calls this tick/callback. A tree node can use this parameter to store instance data for said node type.</param>
    /// <param name="data">Custom data.</param>
    /// <returns>The result of the tick operation.</returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The caller's context is copied first so ActiveContext is current while nodes run. When
        // this tree is the root, sender is this tree, and the value is simply its own context from
        // before.
        activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
        // Runs before the node walk, so LastTickTime is updated even if the tick ends at once with
        // Failure.
        lastTickTime = Resources.Time;
        // Node 7, the selector, is the root of the asset, so every tick enters the node graph
        // there and works down through the sequences.
        BehaveResult ret = Tick7(agent, sender, data);
        // Only a tree ticked as its own sender resets itself when a tick finishes with Success or
        // Failure. When this tree is nested under another, that caller must call Reset, as Tick4
        // and Reset4 do for ref4. Running leaves all indices and flags in place so the next call
        // resumes the same child.
        if (ret != BehaveResult.Running && sender == this)
            Reset(agent, sender, data);
        return ret;
    }

    /// <summary>Resets this node.</summary>
    /// <param name="agent">The calling agent/blackboard.</param>
    /// <param name="sender">The tree node that calls this tick/callback. A tree node can use this parameter to store instance data for said node type.</param>
    /// <param name="data">Custom data.</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Clears the recorded action, decorator and context. lastTicked and lastTickTime keep
        // their values.
        lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
        lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
        activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
        // Cascades down the node graph. Each ResetN does nothing unless its node was ticked since
        // its last reset, so only actions that were actually started receive a ResetAgent call.
        Reset7(agent, sender, data);
    }

    /// <summary>Invokes init or tick forwards for actions in this tree asset.</summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID and m_Init are set before any forward runs, so a forward or agent.Tick can read
        // ActiveID and TickInit from this tree while it works.
        activeID = id;
        m_Init = init;
        // Switches on the action ID, not the node index: 1 is IsEnemyNearby, 2 UpdateWaypoint, 3
        // MoveToWaypoint, 4 ReportSuccess and 5 GeneralAttack. This matches the IDs used by the
        // Set*Forward overloads and ReflectForwards.
        switch (id)
        {
            // None of this class's own nodes passes ID 3. This case is reached only when some
            // caller invokes TickAgent with that ID and this tree as the target.
            case 3:
                // The init forward runs only on an init tick, and the full-signature variant wins
                // over the short one when both are set. Only Failure from init stops the action.
                // Success or Running from init falls through to the tick forward in the same call.
                if (init)
                {
                    if (AIFMoveToWaypoint != null) { if (AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSMoveToWaypoint != null) { if (AIFSMoveToWaypoint(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    
                }
                // Tick variants are tried in the order full, short, property. Each Set*Forward
                // registration of a non-null tick clears the other two for the same ID, so after
                // any such registration only that variant is present.
                if (ATFMoveToWaypoint != null) 
                { 
                	BehaveResult res = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
                	activeID = -1;
                	return res;
                }
                if (ATFSMoveToWaypoint != null)
                { 
                	BehaveResult res = ATFSMoveToWaypoint(sender);
                	activeID = -1;
                	return res;
                }
                if (ATFPMoveToWaypoint != null)
                { 
                	// The property variant takes no arguments. It is the getter of a BehaveResult
                	// property on the agent, so it cannot see the sender, parameters or data.
                	BehaveResult res = ATFPMoveToWaypoint();
                	activeID = -1;
                	return res;
                }
                // Reached when no tick forward exists for this ID, even if an init forward just
                // ran. Control then goes to agent.Tick after the switch with the same init flag,
                // so init work can happen twice: once in the init forward and once in the agent.
                break;
            // ID 1, IsEnemyNearby, is the first step of the first sequence, ticked by node 1. It
            // uses the same init-then-tick dispatch as ID 3.
            case 1:
                if (init)
                {
                    if (AIFIsEnemyNearby != null) { if (AIFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSIsEnemyNearby != null) { if (AIFSIsEnemyNearby(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    
                }
                if (ATFIsEnemyNearby != null) 
                { 
                	BehaveResult res = ATFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
                	activeID = -1;
                	return res;
                }
                if (ATFSIsEnemyNearby != null)
                { 
                	BehaveResult res = ATFSIsEnemyNearby(sender);
                	activeID = -1;
                	return res;
                }
                if (ATFPIsEnemyNearby != null)
                { 
                	BehaveResult res = ATFPIsEnemyNearby();
                	activeID = -1;
                	return res;
                }
                break;
            // ID 2, UpdateWaypoint, is ticked by node 3 as the last step of the first sequence.
            // Its failure makes the whole first option fail.
            case 2:
                if (init)
                {
                    if (AIFUpdateWaypoint != null) { if (AIFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSUpdateWaypoint != null) { if (AIFSUpdateWaypoint(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    
                }
                if (ATFUpdateWaypoint != null) 
                { 
                	BehaveResult res = ATFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data);
                	activeID = -1;
                	return res;
                }
                if (ATFSUpdateWaypoint != null)
                { 
                	BehaveResult res = ATFSUpdateWaypoint(sender);
                	activeID = -1;
                	return res;
                }
                if (ATFPUpdateWaypoint != null)
                { 
                	BehaveResult res = ATFPUpdateWaypoint();
                	activeID = -1;
                	return res;
                }
                break;
            // ID 4, ReportSuccess, is ticked by node 5. That happens only after the nested tree in
            // node 4 has returned Success, and one tick later.
            case 4:
                if (init)
                {
                    if (AIFReportSuccess != null) { if (AIFReportSuccess(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSReportSuccess != null) { if (AIFSReportSuccess(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    
                }
                if (ATFReportSuccess != null) 
                { 
                	BehaveResult res = ATFReportSuccess(sender, stringParameter, floatParameter, agent, data);
                	activeID = -1;
                	return res;
                }
                if (ATFSReportSuccess != null)
                { 
                	BehaveResult res = ATFSReportSuccess(sender);
                	activeID = -1;
                	return res;
                }
                if (ATFPReportSuccess != null)
                { 
                	BehaveResult res = ATFPReportSuccess();
                	activeID = -1;
                	return res;
                }
                break;
            // ID 5, GeneralAttack, is ticked by node 6 between nodes 1 and 3. While it returns
            // Running, the first sequence stays on it.
            case 5:
                if (init)
                {
                    if (AIFGeneralAttack != null) { if (AIFGeneralAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSGeneralAttack != null) { if (AIFSGeneralAttack(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    
                }
                if (ATFGeneralAttack != null) 
                { 
                	BehaveResult res = ATFGeneralAttack(sender, stringParameter, floatParameter, agent, data);
                	activeID = -1;
                	return res;
                }
                if (ATFSGeneralAttack != null)
                { 
                	BehaveResult res = ATFSGeneralAttack(sender);
                	activeID = -1;
                	return res;
                }
                if (ATFPGeneralAttack != null)
                { 
                	BehaveResult res = ATFPGeneralAttack();
                	activeID = -1;
                	return res;
                }
                break;

        }
        // Fallback for IDs with no tick forward and for any ID outside the switch. The agent ticks
        // itself, receiving the sender tree and the init flag, and its result is passed back
        // unchanged.
        BehaveResult ret = agent.Tick(sender, init);
        // Cleared here as on every other exit, so ActiveID reads -1 whenever no action is being
        // run.
        activeID = -1;
        return ret;
    }

    /// <summary>Invokes reset forwards for actions in this tree asset.</summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Uses the same ID mapping as TickAgent. At most one reset variant runs per call, tried in
        // the order full, short, property.
        activeID = id;
        switch (id)
        {
            case 3:
                // The property variant is the setter of the agent's BehaveResult property. It is
                // always handed BehaveResult.Success, whether the action ended in success, failure
                // or was cut off while Running.
                if (ARFMoveToWaypoint != null) { ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSMoveToWaypoint != null) { ARFSMoveToWaypoint(sender); activeID = -1; return; }
                else if (ARFPMoveToWaypoint != null) { ARFPMoveToWaypoint(BehaveResult.Success); activeID = -1; return; }
                
                // No reset forward for ID 3, so control falls to agent.Reset after the switch.
                break;
            // ID 1 is reset after node 1 finishes, or when a selector or sequence reset reaches
            // node 1 while it is still marked as ticked.
            case 1:
                if (ARFIsEnemyNearby != null) { ARFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSIsEnemyNearby != null) { ARFSIsEnemyNearby(sender); activeID = -1; return; }
                else if (ARFPIsEnemyNearby != null) { ARFPIsEnemyNearby(BehaveResult.Success); activeID = -1; return; }
                
                break;
            case 2:
                if (ARFUpdateWaypoint != null) { ARFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSUpdateWaypoint != null) { ARFSUpdateWaypoint(sender); activeID = -1; return; }
                else if (ARFPUpdateWaypoint != null) { ARFPUpdateWaypoint(BehaveResult.Success); activeID = -1; return; }
                
                break;
            case 4:
                if (ARFReportSuccess != null) { ARFReportSuccess(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSReportSuccess != null) { ARFSReportSuccess(sender); activeID = -1; return; }
                else if (ARFPReportSuccess != null) { ARFPReportSuccess(BehaveResult.Success); activeID = -1; return; }
                
                break;
            // ID 5 is reset when node 6 finishes, or when the first sequence is reset while
            // GeneralAttack has been started and not yet reset.
            case 5:
                if (ARFGeneralAttack != null) { ARFGeneralAttack(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSGeneralAttack != null) { ARFSGeneralAttack(sender); activeID = -1; return; }
                else if (ARFPGeneralAttack != null) { ARFPGeneralAttack(BehaveResult.Success); activeID = -1; return; }
                
                break;

        }
        // Fallback reset for IDs without a reset forward and for unknown IDs. The agent receives
        // only the sender, not the parameters or data.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>Registers an init forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="init">The new init method to call.</param>
    public override void SetInitForward(int id, TickForward init)
    {
        // Stores the full-signature init forward. A non-null value also clears the short init
        // variant for the same ID, so TickAgent never has both. Passing null clears only this
        // variant and leaves any short one in place.
        switch (id)
        {
            // Example for ID 3: registering a short init, then a full one, leaves only the full
            // one. Registering null after that leaves neither, because the short one was already
            // cleared.
            case 3:
            {
                AIFMoveToWaypoint = init;
                if (init != null)
                    AIFSMoveToWaypoint = null;
                break;
            }
            case 1:
            {
                AIFIsEnemyNearby = init;
                if (init != null)
                    AIFSIsEnemyNearby = null;
                break;
            }
            case 2:
            {
                AIFUpdateWaypoint = init;
                if (init != null)
                    AIFSUpdateWaypoint = null;
                break;
            }
            case 4:
            {
                AIFReportSuccess = init;
                if (init != null)
                    AIFSReportSuccess = null;
                break;
            }
            case 5:
            {
                AIFGeneralAttack = init;
                if (init != null)
                    AIFSGeneralAttack = null;
                break;
            }
            default:
            {
                // IDs outside 1 to 5 are not stored anywhere. The log line includes how the
                // library classifies the ID, so a decorator ID or a number that is not an action
                // at all can be told apart.
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a tick forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="tick">The new tick method to call.</param>
    public override void SetTickForward(int id, TickForward tick)
    {
        // A non-null full tick forward clears both the short and the property tick variants for
        // the same ID. The latest registration then decides which delegate TickAgent calls.
        switch (id)
        {
            case 3:
            {
                // Assigned before the clearing below, so passing null here removes only the full
                // variant of ID 3's tick forward.
                ATFMoveToWaypoint = tick;
                if (tick != null)
                    ATFSMoveToWaypoint = null;

                if (tick != null)
                    ATFPMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ATFIsEnemyNearby = tick;
                if (tick != null)
                    ATFSIsEnemyNearby = null;

                if (tick != null)
                    ATFPIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ATFUpdateWaypoint = tick;
                if (tick != null)
                    ATFSUpdateWaypoint = null;

                if (tick != null)
                    ATFPUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ATFReportSuccess = tick;
                if (tick != null)
                    ATFSReportSuccess = null;

                if (tick != null)
                    ATFPReportSuccess = null;

                break;
            }
            case 5:
            {
                ATFGeneralAttack = tick;
                if (tick != null)
                    ATFSGeneralAttack = null;

                if (tick != null)
                    ATFPGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a reset forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="reset">The new reset method to call.</param>
    public override void SetResetForward(int id, ResetForward reset)
    {
        // Same rule for reset forwards: a non-null full reset clears the short and property reset
        // variants for that ID, and null clears only the full one.
        switch (id)
        {
            case 3:
            {
                ARFMoveToWaypoint = reset;
                if (reset != null)
                    ARFSMoveToWaypoint = null;

                if (reset != null)
                    ARFPMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ARFIsEnemyNearby = reset;
                if (reset != null)
                    ARFSIsEnemyNearby = null;

                if (reset != null)
                    ARFPIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ARFUpdateWaypoint = reset;
                if (reset != null)
                    ARFSUpdateWaypoint = null;

                if (reset != null)
                    ARFPUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ARFReportSuccess = reset;
                if (reset != null)
                    ARFSReportSuccess = null;

                if (reset != null)
                    ARFPReportSuccess = null;

                break;
            }
            case 5:
            {
                ARFGeneralAttack = reset;
                if (reset != null)
                    ARFSGeneralAttack = null;

                if (reset != null)
                    ARFPGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers an init forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="init">The new init method to call.</param>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        // Short-signature init registration, mirroring the full one. A non-null value removes the
        // full init forward for the ID, which would otherwise be tried first and hide this one.
        switch (id)
        {
            case 3:
            {
                AIFSMoveToWaypoint = init;
                if (init != null)
                    AIFMoveToWaypoint = null;
                break;
            }
            case 1:
            {
                AIFSIsEnemyNearby = init;
                if (init != null)
                    AIFIsEnemyNearby = null;
                break;
            }
            case 2:
            {
                AIFSUpdateWaypoint = init;
                if (init != null)
                    AIFUpdateWaypoint = null;
                break;
            }
            case 4:
            {
                AIFSReportSuccess = init;
                if (init != null)
                    AIFReportSuccess = null;
                break;
            }
            case 5:
            {
                AIFSGeneralAttack = init;
                if (init != null)
                    AIFGeneralAttack = null;
                break;
            }
            default:
            {
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a tick forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="tick">The new tick method to call.</param>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        // Short tick registration. The clearing matters here because TickAgent tries the full
        // variant first. If an older full forward were kept, it would keep running instead of this
        // newer short one.
        switch (id)
        {
            case 3:
            {
                // Short tick forwards receive only the sender tree. Any string, float or data
                // given to TickAgent is not passed on to them.
                ATFSMoveToWaypoint = tick;
                if (tick != null)
                    ATFMoveToWaypoint = null;

                if (tick != null)
                    ATFPMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ATFSIsEnemyNearby = tick;
                if (tick != null)
                    ATFIsEnemyNearby = null;

                if (tick != null)
                    ATFPIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ATFSUpdateWaypoint = tick;
                if (tick != null)
                    ATFUpdateWaypoint = null;

                if (tick != null)
                    ATFPUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ATFSReportSuccess = tick;
                if (tick != null)
                    ATFReportSuccess = null;

                if (tick != null)
                    ATFPReportSuccess = null;

                break;
            }
            case 5:
            {
                ATFSGeneralAttack = tick;
                if (tick != null)
                    ATFGeneralAttack = null;

                if (tick != null)
                    ATFPGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a reset forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="reset">The new reset method to call.</param>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        // Short reset registration. It clears the full and property reset variants for the ID, as
        // the other reset overloads do.
        switch (id)
        {
            case 3:
            {
                ARFSMoveToWaypoint = reset;
                if (reset != null)
                    ARFMoveToWaypoint = null;

                if (reset != null)
                    ARFPMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ARFSIsEnemyNearby = reset;
                if (reset != null)
                    ARFIsEnemyNearby = null;

                if (reset != null)
                    ARFPIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ARFSUpdateWaypoint = reset;
                if (reset != null)
                    ARFUpdateWaypoint = null;

                if (reset != null)
                    ARFPUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ARFSReportSuccess = reset;
                if (reset != null)
                    ARFReportSuccess = null;

                if (reset != null)
                    ARFPReportSuccess = null;

                break;
            }
            case 5:
            {
                ARFSGeneralAttack = reset;
                if (reset != null)
                    ARFGeneralAttack = null;

                if (reset != null)
                    ARFPGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a tick forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="tick">The new tick method to call.</param>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        // Property tick registration. TickAgent tries this variant last, so clearing the full and
        // short variants is what lets a non-null property tick actually run.
        switch (id)
        {
            case 3:
            {
                ATFPMoveToWaypoint = tick;
                if (tick != null)
                    ATFMoveToWaypoint = null;

                if (tick != null)
                    ATFSMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ATFPIsEnemyNearby = tick;
                if (tick != null)
                    ATFIsEnemyNearby = null;

                if (tick != null)
                    ATFSIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ATFPUpdateWaypoint = tick;
                if (tick != null)
                    ATFUpdateWaypoint = null;

                if (tick != null)
                    ATFSUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ATFPReportSuccess = tick;
                if (tick != null)
                    ATFReportSuccess = null;

                if (tick != null)
                    ATFSReportSuccess = null;

                break;
            }
            case 5:
            {
                ATFPGeneralAttack = tick;
                if (tick != null)
                    ATFGeneralAttack = null;

                if (tick != null)
                    ATFSGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Registers a reset forward for an action in this tree.</summary>
    /// <param name="id">The library-specific ID of the action.</param>
    /// <param name="reset">The new reset method to call.</param>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        // Property reset registration. The setter stored here is called with BehaveResult.Success
        // by ResetAgent, and non-null values clear the full and short reset variants.
        switch (id)
        {
            case 3:
            {
                ARFPMoveToWaypoint = reset;
                if (reset != null)
                    ARFMoveToWaypoint = null;

                if (reset != null)
                    ARFSMoveToWaypoint = null;

                break;
            }
            case 1:
            {
                ARFPIsEnemyNearby = reset;
                if (reset != null)
                    ARFIsEnemyNearby = null;

                if (reset != null)
                    ARFSIsEnemyNearby = null;

                break;
            }
            case 2:
            {
                ARFPUpdateWaypoint = reset;
                if (reset != null)
                    ARFUpdateWaypoint = null;

                if (reset != null)
                    ARFSUpdateWaypoint = null;

                break;
            }
            case 4:
            {
                ARFPReportSuccess = reset;
                if (reset != null)
                    ARFReportSuccess = null;

                if (reset != null)
                    ARFSReportSuccess = null;

                break;
            }
            case 5:
            {
                ARFPGeneralAttack = reset;
                if (reset != null)
                    ARFGeneralAttack = null;

                if (reset != null)
                    ARFSGeneralAttack = null;

                break;
            }
            default:
            {
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>Reflectively searches methods that are named according to the ID schema and registers them as tick/init forwards.</summary>
    /// <remarks>The method should have the same name and parameter number as the action/decorator.</remarks>
    /// <param name="target">An object that inherits from Agent.</param>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing and leaves existing forwards untouched. A non-null
        // target only adds or replaces forwards for members it actually has.
        if (target != null)
        {
            // Lookups use the runtime type of target, so public members declared on a derived
            // agent class are found too.
            Type tType = target.GetType();
            System.Reflection.MethodInfo initMethod, tickMethod, resetMethod;
            System.Reflection.PropertyInfo propertyView;
            // These flags record which signature matched, so the matching delegate type can be
            // created. They are cleared again before each action's lookups.
            bool useInitShort = false;
            bool tickIsShort = false;
            bool resetIsShort = false;
            bool tickIsProperty = false;
            bool resetIsProperty = false;
            // Names are built as Init, Tick or Reset, then the action name, then Action. The
            // five-parameter list matching TickForward is tried first, and only public instance
            // methods count.
            initMethod = tType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // A method with the right name and parameters but another return type is dropped
            // instead of bound, since creating a TickForward from it would throw.
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            
            tickMethod = tType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            
            resetMethod = tType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Reset methods must return void. One with a BehaveResult or other return type is
            // ignored.
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            
            // The single-Tree-parameter overload is tried only when no full-signature init exists.
            // If an agent declares both, the full one is used.
            if (initMethod == null)
            {
                initMethod = tType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                // useInitShort is true only if the short lookup succeeded. A missing init leaves
                // the method null and the flag false, and nothing is registered.
                useInitShort = (initMethod != null);
            }
            
            if (tickMethod == null)
            {
                tickMethod = tType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                // Same fallback for tick: a full-signature method wins, otherwise a one-parameter
                // overload sets tickIsShort.
                tickIsShort = (tickMethod != null);
            }
            
            if (resetMethod == null)
            {
                resetMethod = tType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = (resetMethod != null);
            }
            
            // The property view must be a public instance BehaveResult property with no index
            // parameters. It only fills the tick or reset slots that no method filled.
            propertyView = tType.GetProperty("MoveToWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new Type[] { }, null);
            if (propertyView != null)
            {
                if (tickMethod == null)
                {
                    // The getter becomes the tick forward. GetGetMethod returns null for a missing
                    // or non-public getter, and then no tick is registered even though
                    // tickIsProperty is set.
                    tickMethod = propertyView.GetGetMethod();
                    tickIsProperty = true;
                }
                if (resetMethod == null)
                {
                    // The setter becomes the reset forward, called by ResetAgent with
                    // BehaveResult.Success. A missing or non-public setter gives null, and nothing
                    // is registered.
                    resetMethod = propertyView.GetSetMethod();
                    resetIsProperty = true;
                }
            }
            // Each delegate is bound to target as an instance method, and the Set*Forward calls
            // then clear the other variants for ID 3 in the usual way.
            if (initMethod != null)
            {
                if (useInitShort)
                    SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            
            // Checked property first, then short, then full. At most one flag can be true, since
            // the property is used only when both method lookups failed.
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
                        
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
            
            // Flags are cleared before the next action, so a short or property match for
            // MoveToWaypoint does not leak into IsEnemyNearby's registration.
            useInitShort = false;
            tickIsShort = false;
            resetIsShort = false;
            tickIsProperty = false;
            resetIsProperty = false;
            // Same lookup sequence for IsEnemyNearby. What it finds is registered under ID 1, the
            // action node 1 ticks first in the first sequence.
            initMethod = tType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            
            tickMethod = tType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            
            resetMethod = tType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            
            if (initMethod == null)
            {
                initMethod = tType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                useInitShort = (initMethod != null);
            }
            
            if (tickMethod == null)
            {
                tickMethod = tType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = (tickMethod != null);
            }
            
            if (resetMethod == null)
            {
                resetMethod = tType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = (resetMethod != null);
            }
            
            // Example: an agent with a public BehaveResult IsEnemyNearbyAction { get; set; } and
            // no matching methods gets the getter as ID 1's property tick forward and the setter
            // as its property reset forward.
            propertyView = tType.GetProperty("IsEnemyNearbyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new Type[] { }, null);
            if (propertyView != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyView.GetGetMethod();
                    tickIsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyView.GetSetMethod();
                    resetIsProperty = true;
                }
            }
            if (initMethod != null)
            {
                if (useInitShort)
                    SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
                        
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
            
            useInitShort = false;
            tickIsShort = false;
            resetIsShort = false;
            tickIsProperty = false;
            resetIsProperty = false;
            // UpdateWaypoint members are registered under ID 2, the action node 3 runs as the last
            // step of the first sequence.
            initMethod = tType.GetMethod("InitUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            
            tickMethod = tType.GetMethod("TickUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            
            resetMethod = tType.GetMethod("ResetUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            
            if (initMethod == null)
            {
                initMethod = tType.GetMethod("InitUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                useInitShort = (initMethod != null);
            }
            
            if (tickMethod == null)
            {
                tickMethod = tType.GetMethod("TickUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = (tickMethod != null);
            }
            
            if (resetMethod == null)
            {
                resetMethod = tType.GetMethod("ResetUpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = (resetMethod != null);
            }
            
            propertyView = tType.GetProperty("UpdateWaypointAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new Type[] { }, null);
            if (propertyView != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyView.GetGetMethod();
                    tickIsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyView.GetSetMethod();
                    resetIsProperty = true;
                }
            }
            if (initMethod != null)
            {
                if (useInitShort)
                    SetInitForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(2, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
                        
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(2, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(2, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(2, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
            
            useInitShort = false;
            tickIsShort = false;
            resetIsShort = false;
            tickIsProperty = false;
            resetIsProperty = false;
            // ReportSuccess members are registered under ID 4, the action node 5 runs after the
            // nested tree succeeds.
            initMethod = tType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            
            tickMethod = tType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            
            resetMethod = tType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            
            if (initMethod == null)
            {
                initMethod = tType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                useInitShort = (initMethod != null);
            }
            
            if (tickMethod == null)
            {
                tickMethod = tType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = (tickMethod != null);
            }
            
            if (resetMethod == null)
            {
                resetMethod = tType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = (resetMethod != null);
            }
            
            propertyView = tType.GetProperty("ReportSuccessAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new Type[] { }, null);
            if (propertyView != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyView.GetGetMethod();
                    tickIsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyView.GetSetMethod();
                    resetIsProperty = true;
                }
            }
            if (initMethod != null)
            {
                if (useInitShort)
                    SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
                        
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
            
            useInitShort = false;
            tickIsShort = false;
            resetIsShort = false;
            tickIsProperty = false;
            resetIsProperty = false;
            // GeneralAttack members are registered under ID 5, the action node 6 runs in the
            // middle of the first sequence.
            initMethod = tType.GetMethod("InitGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            
            tickMethod = tType.GetMethod("TickGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            
            resetMethod = tType.GetMethod("ResetGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            
            if (initMethod == null)
            {
                initMethod = tType.GetMethod("InitGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                useInitShort = (initMethod != null);
            }
            
            if (tickMethod == null)
            {
                tickMethod = tType.GetMethod("TickGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = (tickMethod != null);
            }
            
            if (resetMethod == null)
            {
                resetMethod = tType.GetMethod("ResetGeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod != null && resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = (resetMethod != null);
            }
            
            propertyView = tType.GetProperty("GeneralAttackAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new Type[] { }, null);
            if (propertyView != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyView.GetGetMethod();
                    tickIsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyView.GetSetMethod();
                    resetIsProperty = true;
                }
            }
            if (initMethod != null)
            {
                if (useInitShort)
                    SetInitForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(5, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
                        
            // The reset for ID 5 is registered last. Once this block ends, all five actions have
            // been looked up, each one independently of the others.
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(5, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(5, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(5, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
            
        }
    }

    /// <summary>Clears all registered forwards.</summary>
    public override void ResetForwards()
    {
        // Nulls every variant of every forward for all five IDs. Afterwards TickAgent and
        // ResetAgent use agent.Tick and agent.Reset for each action. Node state such as the idx
        // and init flags is not touched.
        AIFMoveToWaypoint = null;
        AIFSMoveToWaypoint = null;
        ATFMoveToWaypoint = null;
        ATFSMoveToWaypoint = null;
        ATFPMoveToWaypoint = null;
        ARFMoveToWaypoint = null;
        ARFSMoveToWaypoint = null;
        ARFPMoveToWaypoint = null;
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
    }

    #endregion Methods

    #region Ticks

    /// <summary>Internal tick for instance <c>Sequence0</c>.</summary>
    private bool rst0;

    /// <summary>
    /// Index of the child the first sequence is on: 0 for node 1, 1 for node 6, 2 for node 3. It
    /// persists across ticks while a child is Running and returns to 0 on any reset of the
    /// sequence.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Sequence over nodes 1, 6 and 3. Failure from any child fails and resets the sequence. A
    /// child's Success moves on one step but the sequence still returns Running, so the next child
    /// starts on the next tick. Example: if all three succeed immediately, the first tick leaves
    /// idx0 at 1, the second at 2, and the third reaches 3, resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marks the sequence as touched before any child runs, so a later Reset0 does real work
        // instead of returning early.
        rst0 = true;
        switch (idx0)
        {
            case 0:
            {
                BehaveResult result = Tick1(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx0 += 1;
                        // In this first case idx0 becomes 1, so the check cannot pass here. The
                        // same check passes only after the third child succeeds.
                        if (idx0 >= 3)
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        // Leads to the final return of Running. The sequence yields after every
                        // successful child that is not the last.
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
                // A Running child also ends up here, with idx0 unchanged, so the same child is
                // ticked again on the next call.
                break;
            }
            case 1:
            {
                BehaveResult result = Tick6(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx0 += 1;
                        if (idx0 >= 3)
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
                break;
            }
            case 2:
            {
                BehaveResult result = Tick3(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx0 += 1;
                        if (idx0 >= 3)
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
                break;
            }
            // Between calls idx0 only holds 0, 1 or 2, because reaching 3 resets it to 0.
            default:
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst0, so resetting an untouched sequence costs nothing and sends no ResetAgent to
    /// its actions. When it does run, it rewinds idx0 and resets all three children, whose own
    /// guards skip any that were not ticked.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        // Example: when Tick0 returns Success it has already called Reset0 and cleared rst0. The
        // Reset7 that follows calls Reset0 again, which returns here at once.
        if (!rst0)
            return;
        
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset6(agent, sender, data);
        Reset3(agent, sender, data);
        
        
        rst0 = false;
    }

    /// <summary>Internal tick for instance <c>ActionNode1</c>.</summary>
    private bool rst1;

    /// <summary>
    /// Leaf for node 1. It asks the sender tree, which is not always this one, to run action ID 1,
    /// passing an empty string and 0 as this node's string and float parameters.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "", 0f, data);
        // Written after the call returns, so the sender's LastTicked names this action only once
        // it has run.
        sender.LastTickedAction = 1;
        // After Running, the next tick of node 1 is a continuation with init false. After Success
        // or Failure the flag would be true, and Reset1 sets it true anyway.
        init1 = !(result == BehaveResult.Running);
       
        if (result == BehaveResult.Success)
        {
            // A finished action is reset at once, so ResetAgent runs for it after success as well
            // as after failure.
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// The guard keeps ResetAgent from being called for an action that was never ticked or was
    /// already reset. For example, when Reset0 runs after node 1 has succeeded, Reset1 returns here
    /// because Tick1 already cleared rst1.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1)
            return;
        
        // Restores the init flag so the next tick of node 1 starts the action afresh, even if it
        // was cut off while Running.
        init1 = true;
        sender.ResetAgent(agent, 1, sender, "", 0f, data);
        
        
        rst1 = false;
    }

    /// <summary>Internal tick for instance <c>Sequence2</c>.</summary>
    private bool rst2;

    /// <summary>
    /// Index of the second sequence: 0 ticks node 4 (the nested tree) and 1 ticks node 5. Reaching
    /// 2 completes the sequence.
    /// </summary>
    private int idx2;

    /// <summary>
    /// Second option of the selector. It runs the nested tree, then action ID 4. Like Tick0 it
    /// moves on at most one child per tick, so ReportSuccess starts on the tick after the nested
    /// tree succeeds.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        switch (idx2)
        {
            case 0:
            {
                BehaveResult result = Tick4(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx2 += 1;
                        // Cannot pass in this first case, since idx2 only becomes 1. The sequence
                        // returns Running and node 5 waits for the next tick.
                        if (idx2 >= 2)
                        {
                            Reset2(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
                // A Running nested tree lands here with idx2 still 0, so the subtree is ticked
                // again next time.
                break;
            }
            case 1:
            {
                BehaveResult result = Tick5(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx2 += 1;
                        if (idx2 >= 2)
                        {
                            Reset2(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
                break;
            }
            default:
            {
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds idx2 and resets both children. Reset4 rewinds the nested tree only if it was ticked
    /// since its last reset.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2)
            return;
        
        idx2 = 0;
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        
        
        rst2 = false;
    }

    /// <summary>Internal tick for instance <c>ActionNode3</c>.</summary>
    private bool rst3;

    /// <summary>
    /// Leaf for node 3, which runs action ID 2 as the final step of the first sequence. It follows
    /// the same init and reset pattern as node 1.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        BehaveResult result = sender.TickAgent(agent, 2, init3, sender, "", 0f, data);
        sender.LastTickedAction = 2;
        // Keeps init3 false only while UpdateWaypoint is Running, so continuation ticks pass init
        // false to TickAgent.
        init3 = !(result == BehaveResult.Running);
       
        if (result == BehaveResult.Success)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Runs ResetAgent for ID 2 only if node 3 was ticked since its last reset.
    /// </summary>
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3)
            return;
        
        init3 = true;
        sender.ResetAgent(agent, 2, sender, "", 0f, data);
        
        
        rst3 = false;
    }

    /// <summary>Internal tick for instance <c>TreeNode4</c>.</summary>
    private bool rst4;

    /// <summary>
    /// Node 4 ticks the nested tree held in ref4, passing this call's sender through instead of
    /// ref4 itself. Reset4 resets the nested tree explicitly whenever it finishes or the sequence
    /// is reset.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        BehaveResult result = ref4.Tick(agent, sender, data);
        // Takes over the nested tree's context after it ticks, so ActiveContext reflects the
        // subtree while it runs, and the next root Tick copies it from the sender again.
        activeContext = ((BLSquadBehaveLibrary.ContextType)ref4.ActiveContext);
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset4(agent, sender, data);
                return BehaveResult.Failure;
            }
        }
        // Running passes through without a reset, so the nested tree keeps its own progress for
        // the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// ref4 is created once per instance of this tree and reused across runs. This reset is what
    /// rewinds it between runs.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4)
            return;
        
        ref4.Reset(agent, sender, data);
        rst4 = false;
    }

    /// <summary>Internal tick for instance <c>ActionNode5</c>.</summary>
    private bool rst5;

    /// <summary>
    /// Leaf for node 5, running action ID 4 after the nested tree has succeeded. Its result decides
    /// the second sequence.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        BehaveResult result = sender.TickAgent(agent, 4, init5, sender, "", 0f, data);
        sender.LastTickedAction = 4;
        // Keeps the action in continuation mode only while it is Running.
        init5 = !(result == BehaveResult.Running);
       
        if (result == BehaveResult.Success)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Runs ResetAgent for ID 4 only if node 5 was ticked since its last reset.
    /// </summary>
    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5)
            return;
        
        init5 = true;
        sender.ResetAgent(agent, 4, sender, "", 0f, data);
        
        
        rst5 = false;
    }

    /// <summary>Internal tick for instance <c>ActionNode6</c>.</summary>
    private bool rst6;

    /// <summary>
    /// Leaf for node 6, running action ID 5 between node 1 and node 3. While it is Running, the
    /// first sequence and the root stay on it.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        BehaveResult result = sender.TickAgent(agent, 5, init6, sender, "", 0f, data);
        sender.LastTickedAction = 5;
        // init6 becomes false only on Running, so the next tick continues GeneralAttack instead of
        // starting it again.
        init6 = !(result == BehaveResult.Running);
       
        if (result == BehaveResult.Success)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Runs ResetAgent for ID 5 only if node 6 was ticked since its last reset.
    /// </summary>
    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6)
            return;
        
        init6 = true;
        sender.ResetAgent(agent, 5, sender, "", 0f, data);
        
        
        rst6 = false;
    }

    /// <summary>Internal tick for instance <c>Selector7</c>.</summary>
    private bool rst7;

    /// <summary>
    /// Index of the selector option being tried: 0 is the first sequence (Tick0), 1 the second
    /// (Tick2). It reaches 2 only when both have failed.
    /// </summary>
    private int idx7;

    /// <summary>
    /// Root selector. Success from either option ends the tree with Success. Failure moves on to
    /// the next option within the same tick by calling Tick7 again, and failure of both gives
    /// Failure. Example: node 1 fails, so Tick0 fails, idx7 becomes 1, and Tick7 recurses and ticks
    /// Tick2 in the same call. If Tick2 returns Running, Running is returned and the next tick
    /// resumes at Tick2.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        switch (idx7)
        {
            case 0:
            {
                BehaveResult result = Tick0(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Failure:
                    {
                        idx7 += 1;
                        // With two options, idx7 reaches 2 only after the second option fails. The
                        // selector then resets and reports Failure.
                        if (idx7 >= 2)
                        {
                            Reset7(agent, sender, data);
                            return BehaveResult.Failure;
                        }
                        else if (idx7 - 1 == 0)
                            return Tick7(agent, sender, data);
                        else if (idx7 - 1 == 1)
                            return Tick7(agent, sender, data);
                        break;
                    }
                    case BehaveResult.Success:
                    {
                        // Success ends the selector whichever option produced it. Reset7 rewinds
                        // idx7 so the next run starts with the first sequence again.
                        Reset7(agent, sender, data);
                        return BehaveResult.Success;
                    }
                }
                // Running keeps idx7, so while the second option runs, the first sequence is not
                // re-checked until the selector resets.
                break;
            }
            case 1:
            {
                BehaveResult result = Tick2(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Failure:
                    {
                        idx7 += 1;
                        if (idx7 >= 2)
                        {
                            Reset7(agent, sender, data);
                            return BehaveResult.Failure;
                        }
                        else if (idx7 - 1 == 0)
                            return Tick7(agent, sender, data);
                        else if (idx7 - 1 == 1)
                            return Tick7(agent, sender, data);
                        break;
                    }
                    case BehaveResult.Success:
                    {
                        Reset7(agent, sender, data);
                        return BehaveResult.Success;
                    }
                }
                break;
            }
            default:
            {
                // Between calls idx7 only holds 0 or 1, because reaching 2 resets it to 0.
                Reset7(agent, sender, data);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds to the first option and resets both sequences. Because Reset0 and Reset2 are
    /// guarded, only a sequence that was ticked since its last reset does any work.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        if (!rst7)
            return;
        
        idx7 = 0;
        Reset0(agent, sender, data);
        Reset2(agent, sender, data);
        
        
        rst7 = false;
    }

    #endregion Ticks
}
