/*
 * Runs a two-step sequence for an agent: first the action with ID 8, then the action with ID 4,
 * advancing one step per tick and reporting Running until both have succeeded. Tick enters through
 * Tick2, which uses idx2 to pick the current child and calls Tick0 or Tick1. Each of these calls
 * TickAgent on the sender tree, which either invokes a delegate registered for that ID or falls
 * back to the agent's own Tick. Delegates are registered through the SetInitForward,
 * SetTickForward and SetResetForward overloads, either directly or by ReflectForwards, which finds
 * matching methods or a property on a target object by name. The init, rst and idx fields are
 * shared between the tick and reset paths, so a child is reset only if it was ticked since its
 * last reset.
 */
using System;
using Behave.Runtime;

public class BTSquadBehaveLibraryC0T2 : Tree
{
    private int activeComponent = -1;
    /// <summary>
    /// ID of the action currently inside TickAgent or ResetAgent. It is set on entry and put back
    /// to -1 before each normal return, so it is -1 whenever no forward or agent call is in
    /// progress.
    /// </summary>
    private int activeID = -1;
    private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
    private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
    private float lastTickTime = 0f;
    /// <summary>
    /// Holds whichever value was written last through the LastTickedAction or LastTickedDecorator
    /// setters, stored as a plain int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Copied from the sender tree on every Tick, so a tree ticked by another tree reports that
    /// sender's context. Reset sets it back to Unknown.
    /// </summary>
    private BLSquadBehaveLibrary.ContextType activeContext;
    /// <summary>
    /// Mirrors the init flag of the most recent TickAgent call and is exposed as TickInit.
    /// </summary>
    private bool m_Init = false;
    /// <summary>
    /// True when the next tick of action 8 starts it afresh. Tick0 clears it while that action
    /// reports Running and sets it again once the action finishes or is reset. init1 plays the same
    /// role for action 4.
    /// </summary>
    private bool init0 = true;
    private bool init1 = true;
    
    /// <summary>
    /// With reflectAgent true, the agent object itself is scanned by ReflectForwards, so matching
    /// public methods or properties on it become the forwards for IDs 4 and 8.
    /// </summary>
    internal BTSquadBehaveLibraryC0T2(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }
    
    /// <summary>
    /// Convenience overload that always reflects forwards from the agent.
    /// </summary>
    internal BTSquadBehaveLibraryC0T2(IAgent agent) : this(agent,  true){}
    
    /// <summary>
    /// Only initialises Core. Init is not called here and no forwards are registered; they must be
    /// added through the Set...Forward overloads or ReflectForwards.
    /// </summary>
    internal BTSquadBehaveLibraryC0T2()
    {
        Core.Init();
    }
    
    public override int ActiveContext {
        get { return (int)activeContext; }
    }
    
    public override float Frequency
    {
        get { return 20f; }
    }
    
    public override int ActiveID {
        get { return activeID; }
    }
    
    public override int LastTicked {
        get { return lastTicked; }
    }
    
    public override int LastTickedAction {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
            // Writing an action also overwrites lastTicked, so LastTicked reports the most recent
            // write from either this setter or the decorator setter.
            lastTicked = (int)lastTickedAction;
        }
    }
    
    public override int LastTickedDecorator {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
            // Writing a decorator likewise replaces any action value held in lastTicked.
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    public override float LastTickTime {
        get { return lastTickTime; }
    }
    
    public override string Name {
        get {return "SquadAI.AttackTree"; }
    }
    
    public override string ToString() {
        return Name;
    }
    
    public override int ActiveComponent {
        get { return activeComponent; }
    }
    
    public override bool TickInit {
        get { return m_Init; }
    }
    
    public override int DataSize {
        get { return 54; }
    }
    
    public override bool DebugAvailable {
        get { return false; }
    }
    
    public override object AssetData {
        get { return null; }
    }
    
    public override object ActiveAssetComponent {
        get { return null; }
    }
    
    public override object ActiveReferenceTree {
        get { return null; }
    }
    
    /// <summary>
    /// Entry point for one tick. A finished result (Success or Failure) triggers Reset here only
    /// when this tree is its own sender. When another tree is the sender, this method does no
    /// reset.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Context comes from the sender, which is this tree itself when it is ticked directly.
        activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        // Tick2 runs the sequence. Passing sender through means the child actions are dispatched
        // via the sender's TickAgent, which is not necessarily this tree's.
        BehaveResult result = Tick2(agent, sender, data);
        if (result != BehaveResult.Running && sender == this)
            Reset(agent, sender, data);
        return result;
    }
    
    /// <summary>
    /// Clears the recorded action, decorator and context, then unwinds the sequence. Reset2 does
    /// nothing if the sequence has not been ticked since its last reset.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
        lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
        activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
        Reset2(agent, sender, data);
    }
    
    /// <summary>
    /// Dispatches one action tick by ID. For IDs 4 and 8 on a first tick (init true), an init
    /// forward runs first, and a Failure from it ends the call with Failure. Any other init result
    /// is ignored, and the tick forward runs in the same call. Tick forwards are tried in the order
    /// full signature, short (sender only), property getter, and the first non-null one decides the
    /// result.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        m_Init = init;
        switch (id)
        {
            case 4:
                if (init)
                {
                    // The full-signature init forward takes precedence; the short one is consulted
                    // only when the full one is null.
                    if (AIFReportSuccess != null)
                    {
                        if (AIFReportSuccess(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSReportSuccess != null && AIFSReportSuccess(sender) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // The setters keep at most one of the three tick forwards for an ID non-null, so
                // at most one of these branches applies.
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
                // Reached when no tick forward exists for ID 4, even if an init forward ran above.
                // The agent's own Tick after the switch then supplies the result.
                break;
            case 8:
                if (init)
                {
                    if (AIFTargetAttack != null)
                    {
                        if (AIFTargetAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSTargetAttack != null && AIFSTargetAttack(sender) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFTargetAttack != null)
                {
                    BehaveResult res = ATFTargetAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return res;
                }
                if (ATFSTargetAttack != null)
                {
                    BehaveResult res = ATFSTargetAttack(sender);
                    activeID = -1;
                    return res;
                }
                if (ATFPTargetAttack != null)
                {
                    BehaveResult res = ATFPTargetAttack();
                    activeID = -1;
                    return res;
                }
                // Same fall-through for ID 8 when it has no tick forward.
                break;
            default : 
            { 
                // IDs other than 4 and 8 go straight to the agent, and no init forward is
                // consulted for them.
                BehaveResult res = agent.Tick(sender, init);
                activeID = -1;
                return res; 
            } 
        }
        BehaveResult agentResult = agent.Tick(sender, init);
        activeID = -1;
        return agentResult;
    }
    
    /// <summary>
    /// Mirrors TickAgent for resets. The first non-null of the full, short and property forwards
    /// for the ID is called, and the property setter receives Success. If none is registered, or
    /// the ID is neither 4 nor 8, agent.Reset is called instead. Unlike TickAgent, there is no
    /// separate init step.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        switch (id)
        {
            case 4:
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
            case 8:
                if (ARFTargetAttack != null)
                {
                    ARFTargetAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSTargetAttack != null)
                {
                    ARFSTargetAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPTargetAttack != null)
                {
                    ARFPTargetAttack(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
        }
        agent.Reset(sender);
        activeID = -1;
    }
    
    /// <summary>
    /// Registers the full-signature init forward. A non-null value displaces the short init forward
    /// for that ID, while null clears only this slot. Init has no property form. IDs other than 4
    /// and 8 are logged as errors and nothing is stored.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 4:
                AIFReportSuccess = init;
                if (init != null)
                    AIFSReportSuccess = null;
                break;
            case 8:
                AIFTargetAttack = init;
                if (init != null)
                    AIFSTargetAttack = null;
                break;
            default:
                // The message reports how BLSquadBehaveLibrary classifies the rejected ID, as an
                // action, a decorator or neither.
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Applies the same displacement rule across three forms. A non-null full tick forward clears
    /// the short and property ones for that ID, so TickAgent's precedence never has to choose
    /// between two live forwards.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 4:
                ATFReportSuccess = tick;
                if (tick != null)
                    ATFSReportSuccess = null;
                if (tick != null)
                    ATFPReportSuccess = null;
                break;
            case 8:
                ATFTargetAttack = tick;
                if (tick != null)
                    ATFSTargetAttack = null;
                if (tick != null)
                    ATFPTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Reset counterpart: a non-null full reset forward clears the short and property reset
    /// forwards for the ID.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 4:
                ARFReportSuccess = reset;
                if (reset != null)
                    ARFSReportSuccess = null;
                if (reset != null)
                    ARFPReportSuccess = null;
                break;
            case 8:
                ARFTargetAttack = reset;
                if (reset != null)
                    ARFSTargetAttack = null;
                if (reset != null)
                    ARFPTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Short-form init setter. A non-null value clears the full-signature init forward, the reverse
    /// of the other overload.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            case 4:
                AIFSReportSuccess = init;
                if (init != null)
                    AIFReportSuccess = null;
                break;
            case 8:
                AIFSTargetAttack = init;
                if (init != null)
                    AIFTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// A non-null short tick forward clears the full and property forms. For example, setting a
    /// short forward after a full one leaves only the short one, and TickAgent then uses it.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            case 4:
                ATFSReportSuccess = tick;
                if (tick != null)
                    ATFReportSuccess = null;
                if (tick != null)
                    ATFPReportSuccess = null;
                break;
            case 8:
                ATFSTargetAttack = tick;
                if (tick != null)
                    ATFTargetAttack = null;
                if (tick != null)
                    ATFPTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// A non-null short reset forward clears the full and property reset forms for the ID.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            case 4:
                ARFSReportSuccess = reset;
                if (reset != null)
                    ARFReportSuccess = null;
                if (reset != null)
                    ARFPReportSuccess = null;
                break;
            case 8:
                ARFSTargetAttack = reset;
                if (reset != null)
                    ARFTargetAttack = null;
                if (reset != null)
                    ARFPTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Uses a property getter as the tick forward. When non-null, it clears the full and short
    /// forms, so it becomes the only tick forward even though TickAgent tries this form last.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            case 4:
                ATFPReportSuccess = tick;
                if (tick != null)
                    ATFReportSuccess = null;
                if (tick != null)
                    ATFSReportSuccess = null;
                break;
            case 8:
                ATFPTargetAttack = tick;
                if (tick != null)
                    ATFTargetAttack = null;
                if (tick != null)
                    ATFSTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Uses a property setter as the reset forward; ResetAgent calls it with Success. When
    /// non-null, it clears the other two reset forms.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case 4:
                ARFPReportSuccess = reset;
                if (reset != null)
                    ARFReportSuccess = null;
                if (reset != null)
                    ARFSReportSuccess = null;
                break;
            case 8:
                ARFPTargetAttack = reset;
                if (reset != null)
                    ARFTargetAttack = null;
                if (reset != null)
                    ARFSTargetAttack = null;
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Binds forwards for IDs 4 and 8 from public instance members of target, found by name. Each
    /// member is looked up first with the full signature (Tree, string, float, IAgent, object),
    /// then with Tree alone. Init and tick methods must return BehaveResult and reset methods must
    /// return void; otherwise the lookup counts as missing. A public BehaveResult property named
    /// after the action fills in a missing tick (getter) or reset (setter). A null target does
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            Type targetType = target.GetType();
            
            // These flags record the shape of each member found. They choose the delegate type
            // passed to Delegate.CreateDelegate below, which throws if that type does not match
            // the member's real signature.
            bool initIsShort = false;
            bool tickIsShort = false;
            bool resetIsShort = false;
            bool tickIsProperty = false;
            bool resetIsProperty = false;
            
            System.Reflection.MethodInfo initMethod = targetType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // A method with the right name and parameters but another return type is treated as
            // not found, so the short-signature lookup is tried next.
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            System.Reflection.MethodInfo tickMethod = targetType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            System.Reflection.MethodInfo resetMethod = targetType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            // The short lookup runs only when no full-signature method was accepted, so the full
            // form wins when a type defines both.
            if (initMethod == null)
            {
                initMethod = targetType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                initIsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = targetType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = targetType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = resetMethod != null;
            }
            
            // The empty index-type array selects a non-indexed property, and that property must be
            // typed BehaveResult.
            System.Reflection.PropertyInfo property = targetType.GetProperty("ReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
             if (property != null)
             {
                 // The property is a fallback. Its getter is used only when no tick method was
                 // found, and its setter only when no reset method was found; properties have no
                 // init form.
                 if (tickMethod == null)
                 {
                     tickMethod = property.GetGetMethod();
                     tickIsProperty = true;
                 }
                 if (resetMethod == null)
                 {
                     // GetSetMethod returns null when there is no public setter, leaving
                     // resetMethod null so no reset forward is registered below.
                     resetMethod = property.GetSetMethod();
                     resetIsProperty = true;
                 }
             }
            // Registration goes through the public setters, so the displacement rules apply. For
            // example, binding a short tick method clears any full or property tick forward
            // already set for ID 4. Members that were not found leave previously registered
            // forwards untouched.
            if (initMethod != null)
            {
                if (initIsShort)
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
            // The shape flags must be cleared before the second action. Otherwise a short form
            // found for ID 4 would make ID 8's full-signature method be cast to the wrong delegate
            // type.
            initIsShort = false;
            tickIsShort = false;
            resetIsShort = false;
            tickIsProperty = false;
            resetIsProperty = false;
            // Same lookup sequence for the TargetAttack members, registered under ID 8.
            initMethod = targetType.GetMethod("InitTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                initMethod = null;
            tickMethod = targetType.GetMethod("TickTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                tickMethod = null;
            resetMethod = targetType.GetMethod("ResetTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                resetMethod = null;
            
            if (initMethod == null)
            {
                initMethod = targetType.GetMethod("InitTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                    initMethod = null;
                initIsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = targetType.GetMethod("TickTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                    tickMethod = null;
                tickIsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = targetType.GetMethod("ResetTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                    resetMethod = null;
                resetIsShort = resetMethod != null;
            }
            
            property = targetType.GetProperty("TargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
             if (property != null)
             {
                 if (tickMethod == null)
                 {
                     tickMethod = property.GetGetMethod();
                     tickIsProperty = true;
                 }
                 if (resetMethod == null)
                 {
                     resetMethod = property.GetSetMethod();
                     resetIsProperty = true;
                 }
             }
            if (initMethod != null)
            {
                if (initIsShort)
                    SetInitForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                else
                    SetInitForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
            if (tickMethod != null)
            {
                if (tickIsProperty)
                    SetTickForward(8, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                else if (tickIsShort)
                    SetTickForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                else
                    SetTickForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
            if (resetMethod != null)
            {
                if (resetIsProperty)
                    SetResetForward(8, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                else if (resetIsShort)
                    SetResetForward(8, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                else
                    SetResetForward(8, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }
    }
    
    /// <summary>
    /// Clears every init, tick and reset forward for both IDs, so TickAgent and ResetAgent fall
    /// back to the agent until forwards are set again.
    /// </summary>
    public override void ResetForwards()
    {
        AIFReportSuccess = null;
        AIFSReportSuccess = null;
        ATFReportSuccess = null;
        ATFSReportSuccess = null;
        ATFPReportSuccess = null;
        ARFReportSuccess = null;
        ARFSReportSuccess = null;
        ARFPReportSuccess = null;
        AIFTargetAttack = null;
        AIFSTargetAttack = null;
        ATFTargetAttack = null;
        ATFSTargetAttack = null;
        ATFPTargetAttack = null;
        ARFTargetAttack = null;
        ARFSTargetAttack = null;
        ARFPTargetAttack = null;
    }
    
    /// <summary>
    /// Forwards for ID 4, read by TickAgent and ResetAgent. The Set...Forward overloads keep at
    /// most one non-null slot per role (init, tick, reset).
    /// </summary>
    private TickForward AIFReportSuccess;
    private TickForwardShort AIFSReportSuccess;
    private TickForward ATFReportSuccess;
    private TickForwardShort ATFSReportSuccess;
    private TickForwardProperty ATFPReportSuccess;
    private ResetForward ARFReportSuccess;
    private ResetForwardShort ARFSReportSuccess;
    private ResetForwardProperty ARFPReportSuccess;
    /// <summary>
    /// Forwards for ID 8, kept under the same rules.
    /// </summary>
    private TickForward AIFTargetAttack;
    private TickForwardShort AIFSTargetAttack;
    private TickForward ATFTargetAttack;
    private TickForwardShort ATFSTargetAttack;
    private TickForwardProperty ATFPTargetAttack;
    private ResetForward ARFTargetAttack;
    private ResetForwardShort ARFSTargetAttack;
    private ResetForwardProperty ARFPTargetAttack;
    
    /// <summary>
    /// Runs action 8, the first step of the sequence. rst0 is raised before ticking so a later
    /// Reset0 knows this child has state to undo. On Success or Failure the child is reset at once,
    /// which also re-arms init0. On Running, init0 stays false so the next call continues the
    /// action rather than restarting it.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        rst0 = true;
        // Dispatched through the sender's TickAgent, so that tree's forwards and agent fallback
        // handle the call.
        BehaveResult result = sender.TickAgent(agent, 8, init0, sender, string.Empty , 0f, data);
        // Recorded after the tick returns, so during the tick the sender still shows its previous
        // LastTickedAction.
        sender.LastTickedAction = 8;
        init0 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Failure)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        }
        else if (result == BehaveResult.Success)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    
    private bool rst0 = false;
    
    /// <summary>
    /// Guarded by rst0, so a child that was never ticked, or was already reset after finishing,
    /// gets no second ResetAgent call. Reset2 relies on this when it resets both children.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0)
            return;
        init0 = true;
        sender.ResetAgent(agent, 8, sender, string.Empty, 0f, data);
        rst0 = false;
    }
    
    /// <summary>
    /// Second step, action 4. It follows the same pattern as Tick0, using init1 and rst1.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent(agent, 4, init1, sender, string.Empty , 0f, data);
        sender.LastTickedAction = 4;
        init1 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        else if (result == BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    
    private bool rst1 = false;
    
    /// <summary>
    /// Same guard as Reset0, applied to action 4.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
        rst1 = false;
    }
    
    /// <summary>
    /// Index of the sequence child to tick next: 0 for action 8 and 1 for action 4. Any other value
    /// is treated as a finished sequence.
    /// </summary>
    private int idx2 = 0;
    
    /// <summary>
    /// Ticks one child per call. A child's Success advances idx2 and returns Running unless it was
    /// the last child, so the next child starts on the following tick. Example: on the first tick
    /// action 8 succeeds, idx2 becomes 1 and the result is Running. On the second tick action 4
    /// succeeds, idx2 becomes 2, Reset2 sets it back to 0 and the result is Success. Any Failure
    /// resets the whole sequence and fails.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        BehaveResult tick;
        switch (idx2)
        {
            case 0:
                tick = Tick0(agent, sender, data);
                break;
            case 1:
                tick = Tick1(agent, sender, data);
                break;
            // For an out-of-range index, the sequence resets and reports Success without ticking
            // any child.
            default:
                Reset2(agent, sender, data);
                return BehaveResult.Success;
        }
        switch (tick)
        {
            case BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(agent, sender, data);
                    return BehaveResult.Success;
                }
                break;
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
                return BehaveResult.Failure;
        }
        // Reached when a child returns Running, or after a Success that was not from the final
        // child.
        return BehaveResult.Running;
    }
    
    private bool rst2 = false;
    
    /// <summary>
    /// Rewinds to the first child and resets both children, and each child's own rst flag skips
    /// children with nothing to undo. For example, after a Failure in action 8, Reset1 does nothing
    /// because action 4 never ran since its last reset.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        // Every Tick2 call raises rst2, so a sequence untouched since its last reset is left
        // alone.
        if (!rst2)
            return;
        idx2 = 0;
        Reset0(agent, sender, data);
        Reset1(agent, sender, data);
        rst2 = false;
    }
}
