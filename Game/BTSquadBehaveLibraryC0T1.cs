/// <summary>
/// Runs a Behave tree whose root tries four branches in turn until one does not fail; each branch
/// is a sequence of an action leaf and then a referenced subtree, and the third branch adds a final
/// leaf. Leaves go through the sender's TickAgent and ResetAgent, which call the delegate
/// registered for the action ID. The five-argument form is preferred, then the tree-only form, then
/// a property, and otherwise the agent's own Tick or Reset runs. ReflectForwards fills those
/// delegate slots by name from the agent's public members. Composites keep a child index and a
/// reset flag in fields, so a Running result resumes at the same child on the next Tick.
/// </summary>
public class BTSquadBehaveLibraryC0T1 : Behave.Runtime.Tree {
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of every Tick, before any node runs, and
    /// reported through LastTickTime. Reset does not clear it, so it keeps the time of the most
    /// recent tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever ID was written last through either the LastTickedAction setter or the
    /// LastTickedDecorator setter. Reset clears the two typed fields directly rather than through
    /// those setters, so this value survives a Reset.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Copied from the sender at the start of Tick, then overwritten from each referenced subtree's
    /// ActiveContext after that subtree ticks. A tick therefore ends with the context of the last
    /// subtree ticked, or with the sender's context if no subtree ran. Reset sets it back to
    /// Unknown.
    /// </summary>
    private BLSquadBehaveLibrary.ContextType activeContext;
    /// <summary>
    /// Mirrors the init argument of the most recent TickAgent call and is exposed as TickInit. It
    /// is never cleared, so between dispatches it keeps the last value seen.
    /// </summary>
    private bool m_Init;
    private int activeComponent = -1;
    /// <summary>
    /// Holds the action ID only while TickAgent or ResetAgent is dispatching it, and goes back to
    /// -1 on every normal return path. If a forwarded delegate throws, the exception leaves the ID
    /// in place.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Written by leaves only through the LastTickedAction setter of the tree they receive as
    /// sender. It starts as Unknown and returns to Unknown in the constructor and in Reset.
    /// </summary>
    private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
    private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Each action ID has eight delegate slots. AIF and AIFS are the init forwards in five-argument
    /// and tree-only form. ATF, ATFS and ATFP are the tick forwards in five-argument, tree-only and
    /// property form, and ARF, ARFS and ARFP are the matching reset forwards. Storing a non-null
    /// delegate through a Set*Forward method clears the other forms of the same phase, so at most
    /// one slot per phase and ID is non-null. This group serves ID 1, which ReflectForwards fills
    /// from the IsEnemyNearby members.
    /// </summary>
    private Behave.Runtime.TickForward AIFIsEnemyNearby;
    private Behave.Runtime.TickForwardShort AIFSIsEnemyNearby;
    private Behave.Runtime.TickForward ATFIsEnemyNearby;
    private Behave.Runtime.TickForwardShort ATFSIsEnemyNearby;
    private Behave.Runtime.TickForwardProperty ATFPIsEnemyNearby;
    private Behave.Runtime.ResetForward ARFIsEnemyNearby;
    private Behave.Runtime.ResetForwardShort ARFSIsEnemyNearby;
    private Behave.Runtime.ResetForwardProperty ARFPIsEnemyNearby;
    /// <summary>
    /// The eight slots for ID 2, which ReflectForwards fills from the UpdateWaypoint members; none
    /// of this file's leaves sends ID 2.
    /// </summary>
    private Behave.Runtime.TickForward AIFUpdateWaypoint;
    private Behave.Runtime.TickForwardShort AIFSUpdateWaypoint;
    private Behave.Runtime.TickForward ATFUpdateWaypoint;
    private Behave.Runtime.TickForwardShort ATFSUpdateWaypoint;
    private Behave.Runtime.TickForwardProperty ATFPUpdateWaypoint;
    private Behave.Runtime.ResetForward ARFUpdateWaypoint;
    private Behave.Runtime.ResetForwardShort ARFSUpdateWaypoint;
    private Behave.Runtime.ResetForwardProperty ARFPUpdateWaypoint;
    /// <summary>
    /// The slots for ID 4, filled from the ReportSuccess members. ID 4 is the action the last leaf
    /// of the third root branch (Tick13) sends.
    /// </summary>
    private Behave.Runtime.TickForward AIFReportSuccess;
    private Behave.Runtime.TickForwardShort AIFSReportSuccess;
    private Behave.Runtime.TickForward ATFReportSuccess;
    private Behave.Runtime.TickForwardShort ATFSReportSuccess;
    private Behave.Runtime.TickForwardProperty ATFPReportSuccess;
    private Behave.Runtime.ResetForward ARFReportSuccess;
    private Behave.Runtime.ResetForwardShort ARFSReportSuccess;
    private Behave.Runtime.ResetForwardProperty ARFPReportSuccess;
    /// <summary>
    /// The slots for ID 5, filled from the GeneralAttack members; no leaf in this file sends ID 5.
    /// </summary>
    private Behave.Runtime.TickForward AIFGeneralAttack;
    private Behave.Runtime.TickForwardShort AIFSGeneralAttack;
    private Behave.Runtime.TickForward ATFGeneralAttack;
    private Behave.Runtime.TickForwardShort ATFSGeneralAttack;
    private Behave.Runtime.TickForwardProperty ATFPGeneralAttack;
    private Behave.Runtime.ResetForward ARFGeneralAttack;
    private Behave.Runtime.ResetForwardShort ARFSGeneralAttack;
    private Behave.Runtime.ResetForwardProperty ARFPGeneralAttack;
    /// <summary>
    /// The slots for ID 8, filled from the TargetAttack members; no leaf in this file sends ID 8.
    /// </summary>
    private Behave.Runtime.TickForward AIFTargetAttack;
    private Behave.Runtime.TickForwardShort AIFSTargetAttack;
    private Behave.Runtime.TickForward ATFTargetAttack;
    private Behave.Runtime.TickForwardShort ATFSTargetAttack;
    private Behave.Runtime.TickForwardProperty ATFPTargetAttack;
    private Behave.Runtime.ResetForward ARFTargetAttack;
    private Behave.Runtime.ResetForwardShort ARFSTargetAttack;
    private Behave.Runtime.ResetForwardProperty ARFPTargetAttack;
    /// <summary>
    /// The slots for ID 3, filled from the MoveToWaypoint members; no leaf in this file sends ID 3.
    /// </summary>
    private Behave.Runtime.TickForward AIFMoveToWaypoint;
    private Behave.Runtime.TickForwardShort AIFSMoveToWaypoint;
    private Behave.Runtime.TickForward ATFMoveToWaypoint;
    private Behave.Runtime.TickForwardShort ATFSMoveToWaypoint;
    private Behave.Runtime.TickForwardProperty ATFPMoveToWaypoint;
    private Behave.Runtime.ResetForward ARFMoveToWaypoint;
    private Behave.Runtime.ResetForwardShort ARFSMoveToWaypoint;
    private Behave.Runtime.ResetForwardProperty ARFPMoveToWaypoint;
    /// <summary>
    /// The slots for ID 6, filled from the HasMoveAttackOrder members. ID 6 is the first step of
    /// the first root branch (Tick1).
    /// </summary>
    private Behave.Runtime.TickForward AIFHasMoveAttackOrder;
    private Behave.Runtime.TickForwardShort AIFSHasMoveAttackOrder;
    private Behave.Runtime.TickForward ATFHasMoveAttackOrder;
    private Behave.Runtime.TickForwardShort ATFSHasMoveAttackOrder;
    private Behave.Runtime.TickForwardProperty ATFPHasMoveAttackOrder;
    private Behave.Runtime.ResetForward ARFHasMoveAttackOrder;
    private Behave.Runtime.ResetForwardShort ARFSHasMoveAttackOrder;
    private Behave.Runtime.ResetForwardProperty ARFPHasMoveAttackOrder;
    /// <summary>
    /// The slots for ID 7, filled from the HasAttackOrder members. ID 7 is the first step of the
    /// second root branch (Tick4).
    /// </summary>
    private Behave.Runtime.TickForward AIFHasAttackOrder;
    private Behave.Runtime.TickForwardShort AIFSHasAttackOrder;
    private Behave.Runtime.TickForward ATFHasAttackOrder;
    private Behave.Runtime.TickForwardShort ATFSHasAttackOrder;
    private Behave.Runtime.TickForwardProperty ATFPHasAttackOrder;
    private Behave.Runtime.ResetForward ARFHasAttackOrder;
    private Behave.Runtime.ResetForwardShort ARFSHasAttackOrder;
    private Behave.Runtime.ResetForwardProperty ARFPHasAttackOrder;
    /// <summary>
    /// The slots for ID 9, filled from the HasMoveOrder members. ID 9 is the first step of the
    /// third root branch (Tick7).
    /// </summary>
    private Behave.Runtime.TickForward AIFHasMoveOrder;
    private Behave.Runtime.TickForwardShort AIFSHasMoveOrder;
    private Behave.Runtime.TickForward ATFHasMoveOrder;
    private Behave.Runtime.TickForwardShort ATFSHasMoveOrder;
    private Behave.Runtime.TickForwardProperty ATFPHasMoveOrder;
    private Behave.Runtime.ResetForward ARFHasMoveOrder;
    private Behave.Runtime.ResetForwardShort ARFSHasMoveOrder;
    private Behave.Runtime.ResetForwardProperty ARFPHasMoveOrder;
    /// <summary>
    /// The slots for ID 10, filled from the HasPatrolOrder members. ID 10 is the first step of the
    /// fourth and last root branch (Tick10).
    /// </summary>
    private Behave.Runtime.TickForward AIFHasPatrolOrder;
    private Behave.Runtime.TickForwardShort AIFSHasPatrolOrder;
    private Behave.Runtime.TickForward ATFHasPatrolOrder;
    private Behave.Runtime.TickForwardShort ATFSHasPatrolOrder;
    private Behave.Runtime.TickForwardProperty ATFPHasPatrolOrder;
    private Behave.Runtime.ResetForward ARFHasPatrolOrder;
    private Behave.Runtime.ResetForwardShort ARFSHasPatrolOrder;
    private Behave.Runtime.ResetForwardProperty ARFPHasPatrolOrder;

    /// <summary>
    /// Builds a tree bound to an agent. The leaf bookkeeping is set to its starting values, and
    /// each referenced subtree slot gets a new instance owned by this tree, so one tree of this
    /// type never shares subtree progress with another. The runtime core and the base tree are then
    /// initialised. Only after that, and only when reflectAgent is true, are the agent's public
    /// members bound as forwards. With false, forwards must be registered through the Set*Forward
    /// methods; otherwise TickAgent falls back to agent.Tick for every ID.
    /// </summary>
    internal BTSquadBehaveLibraryC0T1(Behave.Runtime.IAgent agent, bool reflectAgent) {
        // -1 in activeID is the value every TickAgent and ResetAgent path restores when a dispatch
        // ends.
        activeComponent = -1;
        activeID = -1;
        lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
        lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

        // With these flags true, each leaf's first TickAgent call passes init as true, which is
        // what lets TickAgent run the registered init forward for that action.
        init1 = true;
        // New subtree instances for the four referencing nodes. Each keeps its own progress
        // between ticks, and Reset on this tree reaches them through Reset2, Reset5, Reset8 and
        // Reset11.
        ref2 = new BTSquadBehaveLibraryC0T0();
        init4 = true;
        ref5 = new BTSquadBehaveLibraryC0T2();
        init7 = true;
        ref8 = new BTSquadBehaveLibraryC0T4();
        init10 = true;
        ref11 = new BTSquadBehaveLibraryC0T3();
        init13 = true;

        // The order is core initialisation, then base initialisation with the agent, then optional
        // reflection. The parameterless constructor performs only the first of these steps.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // Binds forwards from the agent object itself. Any member not found leaves that ID's slots
        // empty.
        if(reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Convenience overload that always binds forwards from the agent's members by reflection.
    /// </summary>
    internal BTSquadBehaveLibraryC0T1(Behave.Runtime.IAgent agent) : this(agent, true) {}

    /// <summary>
    /// Creates a tree with no agent. Only the runtime core is initialised: base.Init is not called,
    /// no forwards are bound, and the leaf flags and subtree instances come from the field
    /// initialisers alone.
    /// </summary>
    internal BTSquadBehaveLibraryC0T1() {
        Behave.Runtime.Core.Init();
    }

    #region Behave.Runtime.Tree Properties
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// A fixed value of 20 reported to the runtime. The tree itself never reads it.
    /// </summary>
    public override float Frequency { get { return 20f; } }

    public override int ActiveID { get { return activeID; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// The setter writes both the typed field and lastTicked, so LastTicked then reports this
    /// action ID. For example, leaf Tick1 writes 6 on the sender after each tick, leaving both
    /// LastTickedAction and LastTicked at 6 on that tree.
    /// </summary>
    public override int LastTickedAction {
        get { return (int)lastTickedAction; }
        set {
            lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Same pattern for decorators: writing an ID here replaces lastTicked, so LastTicked reports
    /// whichever of the two setters ran last. No node in this tree writes this property.
    /// </summary>
    public override int LastTickedDecorator {
        get { return (int)lastTickedDecorator; }
        set {
            lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name { get { return "SquadAI.SquadRootTree"; } }
    public override string ToString() { return Name; }
    #endregion

    #region Behave.Runtime.Tree NonActions & Flow Control Properties

    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return m_Init; } }
    public override int DataSize { get { return 582; } }

    // DEBUG
    public override bool DebugAvailable { get { return false; } }
    public override object AssetData { get { return null; } }
    public override object ActiveAssetComponent { get { return null; } }
    public override object ActiveReferenceTree { get { return null; } }
    #endregion

    #region Behave.Runtime.Tree Methods
    /// <summary>
    /// Entry point for one tick. It takes the sender's context, records the time and runs the root
    /// selector Tick12. It calls Reset only when this tree is its own sender and the result is
    /// final. When another tree passes itself as sender, the reset is left to the caller; the
    /// referencing nodes in this file (Tick2, Tick5, Tick8, Tick11) reset their subtrees themselves
    /// after a final result.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // As root, sender is this tree, so the value is copied onto itself. When nested, the tree
        // takes the outer tree's current context.
        activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick12(agent, sender, data);
        // Tick12 already resets its own nodes on Success or Failure, so this Reset mainly clears
        // lastTickedAction, lastTickedDecorator and activeContext. The Reset12 inside it finds
        // rst12 false and returns at once.
        if(result != Behave.Runtime.BehaveResult.Running && sender == this)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Clears the last-ticked markers and the context, then asks the root selector to reset. Every
    /// node below resets only if it was ticked since its last reset, so calling this on a fresh or
    /// already reset tree makes no ResetAgent call at all.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
        lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
        activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
        Reset12(agent, sender, data);
    }
    /// <summary>
    /// Dispatches one action leaf for the given ID. With init true it first runs the init forward,
    /// the five-argument form before the tree-only one; a Failure there ends the call with Failure,
    /// while Success or Running from init is ignored. It then returns the result of the first tick
    /// forward present, checked in five-argument, tree-only, property order. If the ID has no tick
    /// forward, or is outside 1 to 10, the call ends with agent.Tick(sender, init). stringParameter
    /// and floatParameter reach only the five-argument forwards.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
        // A forward reading ActiveID or TickInit during the call sees this ID and this init flag.
        activeID = id; m_Init = init;
        Behave.Runtime.BehaveResult result;
        switch(id) {
            case 1:
                // The init step runs only when the calling leaf passes init true. The leaves in
                // this file do so on the first tick of each activation and after every reset.
                if(init) {
                    if(AIFIsEnemyNearby != null) {
                        // Failure from init returns at once: the tick forward is not called and
                        // the leaf receives Failure as its result.
                        if(AIFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSIsEnemyNearby != null) {
                        if(AIFSIsEnemyNearby(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // After registration at most one tick slot per ID is non-null, so this chain in
                // effect picks by form. For example, a delegate set with SetTickForward(1,
                // TickForwardShort) is found at the second test and called with the sender only.
                if(ATFIsEnemyNearby != null) {
                    result = ATFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSIsEnemyNearby != null) {
                    result = ATFSIsEnemyNearby(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPIsEnemyNearby != null) {
                    result = ATFPIsEnemyNearby();
                    activeID = -1;
                    return result;
                }
                // ID 1 has no tick forward, so the switch is left and the agent's own Tick handles
                // it. The same init flag is passed, even if an init forward already ran above.
                break;
            // The leaves in this file never send IDs 1, 2, 3, 5 or 8. Those cases serve callers
            // that tick an action through this instance as sender, and they follow the same
            // init-then-tick pattern as ID 1.
            case 2:
                if(init) {
                    if(AIFUpdateWaypoint != null) {
                        if(AIFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSUpdateWaypoint != null) {
                        if(AIFSUpdateWaypoint(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFUpdateWaypoint != null) {
                    result = ATFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSUpdateWaypoint != null) {
                    result = ATFSUpdateWaypoint(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPUpdateWaypoint != null) {
                    result = ATFPUpdateWaypoint();
                    activeID = -1;
                    return result;
                }
                break;
            // ID 4 is sent by Tick13 at the end of the third root branch when this tree is its own
            // sender.
            case 4:
                if(init) {
                    if(AIFReportSuccess != null) {
                        if(AIFReportSuccess(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSReportSuccess != null) {
                        if(AIFSReportSuccess(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFReportSuccess != null) {
                    result = ATFReportSuccess(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSReportSuccess != null) {
                    result = ATFSReportSuccess(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPReportSuccess != null) {
                    result = ATFPReportSuccess();
                    activeID = -1;
                    return result;
                }
                break;
            case 5:
                if(init) {
                    if(AIFGeneralAttack != null) {
                        if(AIFGeneralAttack(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSGeneralAttack != null) {
                        if(AIFSGeneralAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFGeneralAttack != null) {
                    result = ATFGeneralAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSGeneralAttack != null) {
                    result = ATFSGeneralAttack(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPGeneralAttack != null) {
                    result = ATFPGeneralAttack();
                    activeID = -1;
                    return result;
                }
                break;
            case 8:
                if(init) {
                    if(AIFTargetAttack != null) {
                        if(AIFTargetAttack(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSTargetAttack != null) {
                        if(AIFSTargetAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFTargetAttack != null) {
                    result = ATFTargetAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSTargetAttack != null) {
                    result = ATFSTargetAttack(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPTargetAttack != null) {
                    result = ATFPTargetAttack();
                    activeID = -1;
                    return result;
                }
                break;
            case 3:
                if(init) {
                    if(AIFMoveToWaypoint != null) {
                        if(AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSMoveToWaypoint != null) {
                        if(AIFSMoveToWaypoint(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFMoveToWaypoint != null) {
                    result = ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSMoveToWaypoint != null) {
                    result = ATFSMoveToWaypoint(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPMoveToWaypoint != null) {
                    result = ATFPMoveToWaypoint();
                    activeID = -1;
                    return result;
                }
                break;
            // ID 6 is sent by Tick1, the first step of the first root branch. A Failure here makes
            // the root move on to its second branch.
            case 6:
                if(init) {
                    if(AIFHasMoveAttackOrder != null) {
                        if(AIFHasMoveAttackOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSHasMoveAttackOrder != null) {
                        if(AIFSHasMoveAttackOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFHasMoveAttackOrder != null) {
                    result = ATFHasMoveAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSHasMoveAttackOrder != null) {
                    result = ATFSHasMoveAttackOrder(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPHasMoveAttackOrder != null) {
                    result = ATFPHasMoveAttackOrder();
                    activeID = -1;
                    return result;
                }
                break;
            // ID 7 is sent by Tick4, the first step of the second root branch.
            case 7:
                if(init) {
                    if(AIFHasAttackOrder != null) {
                        if(AIFHasAttackOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSHasAttackOrder != null) {
                        if(AIFSHasAttackOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFHasAttackOrder != null) {
                    result = ATFHasAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSHasAttackOrder != null) {
                    result = ATFSHasAttackOrder(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPHasAttackOrder != null) {
                    result = ATFPHasAttackOrder();
                    activeID = -1;
                    return result;
                }
                break;
            // ID 9 is sent by Tick7, the first step of the three-step third root branch.
            case 9:
                if(init) {
                    if(AIFHasMoveOrder != null) {
                        if(AIFHasMoveOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSHasMoveOrder != null) {
                        if(AIFSHasMoveOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFHasMoveOrder != null) {
                    result = ATFHasMoveOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSHasMoveOrder != null) {
                    result = ATFSHasMoveOrder(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPHasMoveOrder != null) {
                    result = ATFPHasMoveOrder();
                    activeID = -1;
                    return result;
                }
                break;
            // ID 10 is sent by Tick10, the first step of the last root branch. Failure here, with
            // every earlier branch failed, fails the whole root.
            case 10:
                if(init) {
                    if(AIFHasPatrolOrder != null) {
                        if(AIFHasPatrolOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if(AIFSHasPatrolOrder != null) {
                        if(AIFSHasPatrolOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                if(ATFHasPatrolOrder != null) {
                    result = ATFHasPatrolOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } else if(ATFSHasPatrolOrder != null) {
                    result = ATFSHasPatrolOrder(sender);
                    activeID = -1;
                    return result;
                } else if(ATFPHasPatrolOrder != null) {
                    result = ATFPHasPatrolOrder();
                    activeID = -1;
                    return result;
                }
                break;
        }
        // Reached for any ID without a tick forward. agent.Tick's result is returned unchanged as
        // the leaf's result.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }
    /// <summary>
    /// Mirrors TickAgent for the reset phase. The five-argument reset forward comes first, then the
    /// tree-only one, then the property setter. If none is set for the ID, or the ID is outside 1
    /// to 10, agent.Reset(sender) runs instead. The leaves in this file call this after each
    /// Success or Failure, and when a reset above interrupts a leaf that is still running.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
        activeID = id;
        switch(id) {
            case 1:
                if(ARFIsEnemyNearby != null) {
                    ARFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSIsEnemyNearby != null) {
                    ARFSIsEnemyNearby(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPIsEnemyNearby != null) {
                    // A property-based reset assigns Success to the property, so the agent's
                    // setter receives Success on every reset of ID 1.
                    ARFPIsEnemyNearby(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 2:
                if(ARFUpdateWaypoint != null) {
                    ARFUpdateWaypoint(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSUpdateWaypoint != null) {
                    ARFSUpdateWaypoint(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPUpdateWaypoint != null) {
                    ARFPUpdateWaypoint(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            // ID 4 is reset here after Tick13 completes, or when Reset6 interrupts it while it is
            // running.
            case 4:
                if(ARFReportSuccess != null) {
                    ARFReportSuccess(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSReportSuccess != null) {
                    ARFSReportSuccess(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPReportSuccess != null) {
                    ARFPReportSuccess(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 5:
                if(ARFGeneralAttack != null) {
                    ARFGeneralAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSGeneralAttack != null) {
                    ARFSGeneralAttack(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPGeneralAttack != null) {
                    ARFPGeneralAttack(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 8:
                if(ARFTargetAttack != null) {
                    ARFTargetAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSTargetAttack != null) {
                    ARFSTargetAttack(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPTargetAttack != null) {
                    ARFPTargetAttack(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 3:
                if(ARFMoveToWaypoint != null) {
                    ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSMoveToWaypoint != null) {
                    ARFSMoveToWaypoint(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPMoveToWaypoint != null) {
                    ARFPMoveToWaypoint(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            // ID 6 is reset after each completion of Tick1, so the action's reset runs whether the
            // check succeeded or failed.
            case 6:
                if(ARFHasMoveAttackOrder != null) {
                    ARFHasMoveAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSHasMoveAttackOrder != null) {
                    ARFSHasMoveAttackOrder(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPHasMoveAttackOrder != null) {
                    ARFPHasMoveAttackOrder(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 7:
                if(ARFHasAttackOrder != null) {
                    ARFHasAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSHasAttackOrder != null) {
                    ARFSHasAttackOrder(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPHasAttackOrder != null) {
                    ARFPHasAttackOrder(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 9:
                if(ARFHasMoveOrder != null) {
                    ARFHasMoveOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSHasMoveOrder != null) {
                    ARFSHasMoveOrder(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPHasMoveOrder != null) {
                    ARFPHasMoveOrder(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
            case 10:
                if(ARFHasPatrolOrder != null) {
                    ARFHasPatrolOrder(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if(ARFSHasPatrolOrder != null) {
                    ARFSHasPatrolOrder(sender);
                    activeID = -1;
                    return;
                }
                else if(ARFPHasPatrolOrder != null) {
                    ARFPHasPatrolOrder(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else break;
        }
        // Fallback for IDs with no reset forward. activeID goes back to -1 afterwards, as on the
        // forward paths.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Stores the five-argument init forward for an ID. A non-null delegate evicts the tree-only
    /// init forward for the same ID, so TickAgent never has two init forwards to choose from.
    /// Passing null clears only this slot and leaves a registered tree-only forward active. For
    /// example, SetInitForward(7, shortInit) followed by SetInitForward(7, (TickForward)null) still
    /// runs shortInit.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch(id) {
            case 1:
                AIFIsEnemyNearby = init;
                if(init != null) AIFSIsEnemyNearby = null;
                break;
            case 2:
                AIFUpdateWaypoint = init;
                if(init != null) AIFSUpdateWaypoint = null;
                break;
            case 4:
                AIFReportSuccess = init;
                if(init != null) AIFSReportSuccess = null;
                break;
            case 5:
                AIFGeneralAttack = init;
                if(init != null) AIFSGeneralAttack = null;
                break;
            case 8:
                AIFTargetAttack = init;
                if(init != null) AIFSTargetAttack = null;
                break;
            case 3:
                AIFMoveToWaypoint = init;
                if(init != null) AIFSMoveToWaypoint = null;
                break;
            case 6:
                AIFHasMoveAttackOrder = init;
                if(init != null) AIFSHasMoveAttackOrder = null;
                break;
            case 7:
                AIFHasAttackOrder = init;
                if(init != null) AIFSHasAttackOrder = null;
                break;
            case 9:
                AIFHasMoveOrder = init;
                if(init != null) AIFSHasMoveOrder = null;
                break;
            case 10:
                AIFHasPatrolOrder = init;
                if(init != null) AIFSHasPatrolOrder = null;
                break;
            // IDs outside 1 to 10 are not stored and nothing is thrown. The logged text includes
            // the ID and what BLSquadBehaveLibrary.IsAction and IsDecorator report for it.
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores the five-argument tick forward. A non-null value clears both the tree-only and the
    /// property tick slots for that ID, leaving the precedence chain in TickAgent with a single
    /// candidate.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch(id) {
            case 1:
                ATFIsEnemyNearby = tick;
                if(tick != null) ATFSIsEnemyNearby = null;
                // The competing forms are cleared only for a non-null value, so passing null here
                // removes this form without disabling another form registered earlier.
                if(tick != null) ATFPIsEnemyNearby = null;
                break;
            case 2:
                ATFUpdateWaypoint = tick;
                if(tick != null) ATFSUpdateWaypoint = null;
                if(tick != null) ATFPUpdateWaypoint = null;
                break;
            case 4:
                ATFReportSuccess = tick;
                if(tick != null) ATFSReportSuccess = null;
                if(tick != null) ATFPReportSuccess = null;
                break;
            case 5:
                ATFGeneralAttack = tick;
                if(tick != null) ATFSGeneralAttack = null;
                if(tick != null) ATFPGeneralAttack = null;
                break;
            case 8:
                ATFTargetAttack = tick;
                if(tick != null) ATFSTargetAttack = null;
                if(tick != null) ATFPTargetAttack = null;
                break;
            case 3:
                ATFMoveToWaypoint = tick;
                if(tick != null) ATFSMoveToWaypoint = null;
                if(tick != null) ATFPMoveToWaypoint = null;
                break;
            case 6:
                ATFHasMoveAttackOrder = tick;
                if(tick != null) ATFSHasMoveAttackOrder = null;
                if(tick != null) ATFPHasMoveAttackOrder = null;
                break;
            case 7:
                ATFHasAttackOrder = tick;
                if(tick != null) ATFSHasAttackOrder = null;
                if(tick != null) ATFPHasAttackOrder = null;
                break;
            case 9:
                ATFHasMoveOrder = tick;
                if(tick != null) ATFSHasMoveOrder = null;
                if(tick != null) ATFPHasMoveOrder = null;
                break;
            case 10:
                ATFHasPatrolOrder = tick;
                if(tick != null) ATFSHasPatrolOrder = null;
                if(tick != null) ATFPHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Reset counterpart of the five-argument tick setter. A non-null forward clears the tree-only
    /// and property reset slots of the ID, and unknown IDs are logged and dropped.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch(id) {
            case 1:
                ARFIsEnemyNearby = reset;
                if(reset != null) ARFSIsEnemyNearby = null;
                if(reset != null) ARFPIsEnemyNearby = null;
                break;
            case 2:
                ARFUpdateWaypoint = reset;
                if(reset != null) ARFSUpdateWaypoint = null;
                if(reset != null) ARFPUpdateWaypoint = null;
                break;
            case 4:
                ARFReportSuccess = reset;
                if(reset != null) ARFSReportSuccess = null;
                if(reset != null) ARFPReportSuccess = null;
                break;
            case 5:
                ARFGeneralAttack = reset;
                if(reset != null) ARFSGeneralAttack = null;
                if(reset != null) ARFPGeneralAttack = null;
                break;
            case 8:
                ARFTargetAttack = reset;
                if(reset != null) ARFSTargetAttack = null;
                if(reset != null) ARFPTargetAttack = null;
                break;
            case 3:
                ARFMoveToWaypoint = reset;
                if(reset != null) ARFSMoveToWaypoint = null;
                if(reset != null) ARFPMoveToWaypoint = null;
                break;
            case 6:
                ARFHasMoveAttackOrder = reset;
                if(reset != null) ARFSHasMoveAttackOrder = null;
                if(reset != null) ARFPHasMoveAttackOrder = null;
                break;
            case 7:
                ARFHasAttackOrder = reset;
                if(reset != null) ARFSHasAttackOrder = null;
                if(reset != null) ARFPHasAttackOrder = null;
                break;
            case 9:
                ARFHasMoveOrder = reset;
                if(reset != null) ARFSHasMoveOrder = null;
                if(reset != null) ARFPHasMoveOrder = null;
                break;
            case 10:
                ARFHasPatrolOrder = reset;
                if(reset != null) ARFSHasPatrolOrder = null;
                if(reset != null) ARFPHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores the tree-only init forward, which TickAgent calls with just the sender. A non-null
    /// value clears the five-argument init slot for the ID, and unknown IDs are logged as in the
    /// other setters.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
        switch(id) {
            case 1:
                AIFSIsEnemyNearby = init;
                if(init != null) AIFIsEnemyNearby = null;
                break;
            case 2:
                AIFSUpdateWaypoint = init;
                if(init != null) AIFUpdateWaypoint = null;
                break;
            case 4:
                AIFSReportSuccess = init;
                if(init != null) AIFReportSuccess = null;
                break;
            case 5:
                AIFSGeneralAttack = init;
                if(init != null) AIFGeneralAttack = null;
                break;
            case 8:
                AIFSTargetAttack = init;
                if(init != null) AIFTargetAttack = null;
                break;
            case 3:
                AIFSMoveToWaypoint = init;
                if(init != null) AIFMoveToWaypoint = null;
                break;
            case 6:
                AIFSHasMoveAttackOrder = init;
                if(init != null) AIFHasMoveAttackOrder = null;
                break;
            case 7:
                AIFSHasAttackOrder = init;
                if(init != null) AIFHasAttackOrder = null;
                break;
            case 9:
                AIFSHasMoveOrder = init;
                if(init != null) AIFHasMoveOrder = null;
                break;
            case 10:
                AIFSHasPatrolOrder = init;
                if(init != null) AIFHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Tree-only tick setter. A non-null value clears the five-argument and property tick slots, so
    /// TickAgent calls whichever form was last registered with a non-null delegate.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
        switch(id) {
            case 1:
                ATFSIsEnemyNearby = tick;
                if(tick != null) ATFIsEnemyNearby = null;
                if(tick != null) ATFPIsEnemyNearby = null;
                break;
            case 2:
                ATFSUpdateWaypoint = tick;
                if(tick != null) ATFUpdateWaypoint = null;
                if(tick != null) ATFPUpdateWaypoint = null;
                break;
            case 4:
                ATFSReportSuccess = tick;
                if(tick != null) ATFReportSuccess = null;
                if(tick != null) ATFPReportSuccess = null;
                break;
            case 5:
                ATFSGeneralAttack = tick;
                if(tick != null) ATFGeneralAttack = null;
                if(tick != null) ATFPGeneralAttack = null;
                break;
            case 8:
                ATFSTargetAttack = tick;
                if(tick != null) ATFTargetAttack = null;
                if(tick != null) ATFPTargetAttack = null;
                break;
            case 3:
                ATFSMoveToWaypoint = tick;
                if(tick != null) ATFMoveToWaypoint = null;
                if(tick != null) ATFPMoveToWaypoint = null;
                break;
            case 6:
                ATFSHasMoveAttackOrder = tick;
                if(tick != null) ATFHasMoveAttackOrder = null;
                if(tick != null) ATFPHasMoveAttackOrder = null;
                break;
            case 7:
                ATFSHasAttackOrder = tick;
                if(tick != null) ATFHasAttackOrder = null;
                if(tick != null) ATFPHasAttackOrder = null;
                break;
            case 9:
                ATFSHasMoveOrder = tick;
                if(tick != null) ATFHasMoveOrder = null;
                if(tick != null) ATFPHasMoveOrder = null;
                break;
            case 10:
                ATFSHasPatrolOrder = tick;
                if(tick != null) ATFHasPatrolOrder = null;
                if(tick != null) ATFPHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Tree-only reset setter with the same eviction rule: a non-null value clears the
    /// five-argument and property reset slots of the ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
        switch(id) {
            case 1:
                ARFSIsEnemyNearby = reset;
                if(reset != null) ARFIsEnemyNearby = null;
                if(reset != null) ARFPIsEnemyNearby = null;
                break;
            case 2:
                ARFSUpdateWaypoint = reset;
                if(reset != null) ARFUpdateWaypoint = null;
                if(reset != null) ARFPUpdateWaypoint = null;
                break;
            case 4:
                ARFSReportSuccess = reset;
                if(reset != null) ARFReportSuccess = null;
                if(reset != null) ARFPReportSuccess = null;
                break;
            case 5:
                ARFSGeneralAttack = reset;
                if(reset != null) ARFGeneralAttack = null;
                if(reset != null) ARFPGeneralAttack = null;
                break;
            case 8:
                ARFSTargetAttack = reset;
                if(reset != null) ARFTargetAttack = null;
                if(reset != null) ARFPTargetAttack = null;
                break;
            case 3:
                ARFSMoveToWaypoint = reset;
                if(reset != null) ARFMoveToWaypoint = null;
                if(reset != null) ARFPMoveToWaypoint = null;
                break;
            case 6:
                ARFSHasMoveAttackOrder = reset;
                if(reset != null) ARFHasMoveAttackOrder = null;
                if(reset != null) ARFPHasMoveAttackOrder = null;
                break;
            case 7:
                ARFSHasAttackOrder = reset;
                if(reset != null) ARFHasAttackOrder = null;
                if(reset != null) ARFPHasAttackOrder = null;
                break;
            case 9:
                ARFSHasMoveOrder = reset;
                if(reset != null) ARFHasMoveOrder = null;
                if(reset != null) ARFPHasMoveOrder = null;
                break;
            case 10:
                ARFSHasPatrolOrder = reset;
                if(reset != null) ARFHasPatrolOrder = null;
                if(reset != null) ARFPHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores a property getter as the tick forward. TickAgent calls it with no arguments and
    /// returns its value, and a non-null value clears the other two tick forms. There is no
    /// property form for init.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
        switch(id) {
            case 1:
                ATFPIsEnemyNearby = tick;
                if(tick != null) ATFIsEnemyNearby = null;
                if(tick != null) ATFSIsEnemyNearby = null;
                break;
            case 2:
                ATFPUpdateWaypoint = tick;
                if(tick != null) ATFUpdateWaypoint = null;
                if(tick != null) ATFSUpdateWaypoint = null;
                break;
            case 4:
                ATFPReportSuccess = tick;
                if(tick != null) ATFReportSuccess = null;
                if(tick != null) ATFSReportSuccess = null;
                break;
            case 5:
                ATFPGeneralAttack = tick;
                if(tick != null) ATFGeneralAttack = null;
                if(tick != null) ATFSGeneralAttack = null;
                break;
            case 8:
                ATFPTargetAttack = tick;
                if(tick != null) ATFTargetAttack = null;
                if(tick != null) ATFSTargetAttack = null;
                break;
            case 3:
                ATFPMoveToWaypoint = tick;
                if(tick != null) ATFMoveToWaypoint = null;
                if(tick != null) ATFSMoveToWaypoint = null;
                break;
            case 6:
                ATFPHasMoveAttackOrder = tick;
                if(tick != null) ATFHasMoveAttackOrder = null;
                if(tick != null) ATFSHasMoveAttackOrder = null;
                break;
            case 7:
                ATFPHasAttackOrder = tick;
                if(tick != null) ATFHasAttackOrder = null;
                if(tick != null) ATFSHasAttackOrder = null;
                break;
            case 9:
                ATFPHasMoveOrder = tick;
                if(tick != null) ATFHasMoveOrder = null;
                if(tick != null) ATFSHasMoveOrder = null;
                break;
            case 10:
                ATFPHasPatrolOrder = tick;
                if(tick != null) ATFHasPatrolOrder = null;
                if(tick != null) ATFSHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores a property setter as the reset forward; ResetAgent calls it with
    /// BehaveResult.Success. A non-null value clears the other two reset forms for the ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
        switch(id) {
            case 1:
                ARFPIsEnemyNearby = reset;
                if(reset != null) ARFIsEnemyNearby = null;
                if(reset != null) ARFSIsEnemyNearby = null;
                break;
            case 2:
                ARFPUpdateWaypoint = reset;
                if(reset != null) ARFUpdateWaypoint = null;
                if(reset != null) ARFSUpdateWaypoint = null;
                break;
            case 4:
                ARFPReportSuccess = reset;
                if(reset != null) ARFReportSuccess = null;
                if(reset != null) ARFSReportSuccess = null;
                break;
            case 5:
                ARFPGeneralAttack = reset;
                if(reset != null) ARFGeneralAttack = null;
                if(reset != null) ARFSGeneralAttack = null;
                break;
            case 8:
                ARFPTargetAttack = reset;
                if(reset != null) ARFTargetAttack = null;
                if(reset != null) ARFSTargetAttack = null;
                break;
            case 3:
                ARFPMoveToWaypoint = reset;
                if(reset != null) ARFMoveToWaypoint = null;
                if(reset != null) ARFSMoveToWaypoint = null;
                break;
            case 6:
                ARFPHasMoveAttackOrder = reset;
                if(reset != null) ARFHasMoveAttackOrder = null;
                if(reset != null) ARFSHasMoveAttackOrder = null;
                break;
            case 7:
                ARFPHasAttackOrder = reset;
                if(reset != null) ARFHasAttackOrder = null;
                if(reset != null) ARFSHasAttackOrder = null;
                break;
            case 9:
                ARFPHasMoveOrder = reset;
                if(reset != null) ARFHasMoveOrder = null;
                if(reset != null) ARFSHasMoveOrder = null;
                break;
            case 10:
                ARFPHasPatrolOrder = reset;
                if(reset != null) ARFHasPatrolOrder = null;
                if(reset != null) ARFSHasPatrolOrder = null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Binds forwards by name from the target's public instance members, one action ID after
    /// another. For a name X it looks for InitXAction, TickXAction and ResetXAction with the
    /// five-argument signature, then with a single Tree parameter, and finally for a non-indexed
    /// public BehaveResult property XAction whose getter stands in for tick and whose setter stands
    /// in for reset. Members with a non-matching return type count as missing. Anything not found
    /// is skipped without an error, and any forward already registered for that phase stays in
    /// place.
    /// </summary>
    public override void ReflectForwards(object target) {
        // A null target binds nothing. Otherwise the blocks below run in this order with these
        // IDs: IsEnemyNearby 1, UpdateWaypoint 2, ReportSuccess 4, GeneralAttack 5, TargetAttack
        // 8, MoveToWaypoint 3, HasMoveAttackOrder 6, HasAttackOrder 7, HasMoveOrder 9,
        // HasPatrolOrder 10. Renaming one of these members on the agent unbinds its ID without any
        // message, and TickAgent then falls back to agent.Tick.
        if(target != null) {
            var targetType = target.GetType();
            // First try the five-argument form (Tree, string, float, IAgent, object), the only
            // form to which TickAgent passes the string and float parameters.
            var init = targetType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            var tick = targetType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            var reset = targetType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            // These flags record which form each of the three lookups ended with and decide which
            // delegate type is created below. They are cleared before every later ID.
            var useInitShort = false;
            var useTickShort = false;
            var useResetShort = false;
            var useTickProperty = false;
            var useResetProperty = false;
            // Return types are checked after lookup: init and tick must return BehaveResult, and
            // reset must return void. A method with the right parameters but the wrong return type
            // is dropped here, and the tree-only form is tried next. For example, a void
            // TickIsEnemyNearbyAction(Tree, string, float, IAgent, object) is rejected, and a
            // BehaveResult TickIsEnemyNearbyAction(Tree) would then be used.
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            // Only reached when no valid five-argument init exists. A match here marks init as
            // tree-only, so it is wrapped as TickForwardShort.
            if(init == null) {
                init = targetType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            // Last resort for tick and reset: a public instance property IsEnemyNearbyAction of
            // type BehaveResult with no index parameters. It plays no part in init.
            var tickResetProperty = targetType.GetProperty("IsEnemyNearbyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                // The property getter is used only if neither method form of tick was found, so a
                // method always wins over the property.
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    // GetSetMethod returns null for a property without a public setter. In that
                    // case no reset is registered for the ID, even though the flag is set.
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            // Each found member becomes a delegate bound to the target instance and goes through
            // the matching Set*Forward overload, which clears the competing forms for the ID.
            if(init != null) {
                if(useInitShort) SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            // The property flag is tested first, but the three tick flags never overlap:
            // useTickShort needs a method match, and useTickProperty is set only when no method
            // was found.
            if(tick != null) {
                if(useTickProperty) SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            // Reset follows the same order: property setter, then tree-only method, then
            // five-argument method, depending on which lookup succeeded.
            if(reset != null) {
                if(useResetProperty) SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // The form flags are cleared before the next ID. Without this, a tree-only match for
            // one ID would have the next ID's five-argument method wrapped as TickForwardShort, a
            // type whose signature it does not match.
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // UpdateWaypoint members are registered under ID 2, using the same lookup steps as ID
            // 1.
            init = targetType.GetMethod("InitUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetUpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            // tickResetProperty is reassigned for each ID, so a property found for an earlier ID
            // is never applied to this one.
            tickResetProperty = targetType.GetProperty("UpdateWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // ReportSuccess members are registered under ID 4, the action that ends the third root
            // branch.
            init = targetType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("ReportSuccessAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // GeneralAttack members are registered under ID 5.
            init = targetType.GetMethod("InitGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetGeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("GeneralAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(5, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(5, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(5, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(5, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // TargetAttack members are registered under ID 8.
            init = targetType.GetMethod("InitTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetTargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("TargetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(8, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(8, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(8, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(8, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // MoveToWaypoint members are registered under ID 3.
            init = targetType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("MoveToWaypointAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // HasMoveAttackOrder members are registered under ID 6, the first step of the first
            // root branch.
            init = targetType.GetMethod("InitHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetHasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("HasMoveAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // HasAttackOrder members are registered under ID 7, the first step of the second root
            // branch.
            init = targetType.GetMethod("InitHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetHasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("HasAttackOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(7, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(7, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(7, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(7, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // HasMoveOrder members are registered under ID 9, the first step of the third root
            // branch.
            init = targetType.GetMethod("InitHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetHasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("HasMoveOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            useInitShort = false;
            useTickShort = false;
            useResetShort = false;
            useTickProperty = false;
            useResetProperty = false;
            // HasPatrolOrder members are registered under ID 10, the first step of the last root
            // branch. This is the final block, so the method ends after it.
            init = targetType.GetMethod("InitHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            tick = targetType.GetMethod("TickHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            reset = targetType.GetMethod("ResetHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
            if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
            if(reset == null || reset.ReturnType != typeof(void)) reset = null;
            if(init == null) {
                init = targetType.GetMethod("InitHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
                else useInitShort = true;
            }
            if(tick == null) {
                tick = targetType.GetMethod("TickHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
                else useTickShort = true;
            }
            if(reset == null) {
                reset = targetType.GetMethod("ResetHasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
                if(reset == null || reset.ReturnType != typeof(void)) reset = null;
                else useResetShort = true;
            }
            tickResetProperty = targetType.GetProperty("HasPatrolOrderAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
            if(tickResetProperty != null) {
                if(tick == null) {
                    tick = tickResetProperty.GetGetMethod();
                    useTickProperty = true;
                }
                if(reset == null) {
                    reset = tickResetProperty.GetSetMethod();
                    useResetProperty = true;
                }
            }
            if(init != null) {
                if(useInitShort) SetInitForward(10, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                else SetInitForward(10, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
            }
            if(tick != null) {
                if(useTickProperty) SetTickForward(10, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                else {
                    if(useTickShort) SetTickForward(10, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                    else SetTickForward(10, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if(reset != null) {
                if(useResetProperty) SetResetForward(10, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                else {
                    if(useResetShort) SetResetForward(10, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                    else SetResetForward(10, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
        }
    }
    /// <summary>
    /// Clears all eighty forward slots, eight forms for each of the ten IDs, so every later
    /// TickAgent and ResetAgent call falls back to the agent until forwards are registered again.
    /// Tree progress (child indices, init flags and reset flags) is left as it is.
    /// </summary>
    public override void ResetForwards() {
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
        AIFTargetAttack = null;
        AIFSTargetAttack = null;
        ATFTargetAttack = null;
        ATFSTargetAttack = null;
        ATFPTargetAttack = null;
        ARFTargetAttack = null;
        ARFSTargetAttack = null;
        ARFPTargetAttack = null;
        AIFMoveToWaypoint = null;
        AIFSMoveToWaypoint = null;
        ATFMoveToWaypoint = null;
        ATFSMoveToWaypoint = null;
        ATFPMoveToWaypoint = null;
        ARFMoveToWaypoint = null;
        ARFSMoveToWaypoint = null;
        ARFPMoveToWaypoint = null;
        AIFHasMoveAttackOrder = null;
        AIFSHasMoveAttackOrder = null;
        ATFHasMoveAttackOrder = null;
        ATFSHasMoveAttackOrder = null;
        ATFPHasMoveAttackOrder = null;
        ARFHasMoveAttackOrder = null;
        ARFSHasMoveAttackOrder = null;
        ARFPHasMoveAttackOrder = null;
        AIFHasAttackOrder = null;
        AIFSHasAttackOrder = null;
        ATFHasAttackOrder = null;
        ATFSHasAttackOrder = null;
        ATFPHasAttackOrder = null;
        ARFHasAttackOrder = null;
        ARFSHasAttackOrder = null;
        ARFPHasAttackOrder = null;
        AIFHasMoveOrder = null;
        AIFSHasMoveOrder = null;
        ATFHasMoveOrder = null;
        ATFSHasMoveOrder = null;
        ATFPHasMoveOrder = null;
        ARFHasMoveOrder = null;
        ARFSHasMoveOrder = null;
        ARFPHasMoveOrder = null;
        AIFHasPatrolOrder = null;
        AIFSHasPatrolOrder = null;
        ATFHasPatrolOrder = null;
        ATFSHasPatrolOrder = null;
        ATFPHasPatrolOrder = null;
        ARFHasPatrolOrder = null;
        ARFSHasPatrolOrder = null;
        ARFPHasPatrolOrder = null;
    }
    #endregion

    #region Tree Execution
    /// <summary>
    /// idx0 is the next child of the first root branch's sequence (0 or 1). rst0 marks that the
    /// sequence has been ticked since its last reset, which is what lets Reset0 skip work.
    /// </summary>
    private int idx0; private bool rst0;
    /// <summary>
    /// Sequence over Tick1 (action ID 6) and Tick2 (the subtree in ref2). A child's Success moves
    /// idx0 on but returns Running instead of ticking the next child in the same call, so finishing
    /// both children takes at least two ticks. Any child Failure resets the sequence and fails it,
    /// which lets the root selector try its next branch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst0 = true;
        switch(idx0) {
            case 0: {
                var result = Tick1(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        // Example: on the first call ID 6 succeeds, idx0 becomes 1 and Running is
                        // returned. The next call ticks ref2, whose Success makes idx0 2, which is
                        // not below 2, so the sequence resets and succeeds.
                        ++idx0;
                        if(idx0 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // A Running child leaves idx0 unchanged, so the same child is ticked again on the
                // next call.
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1: {
                var result = Tick2(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx0;
                        if(idx0 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // Only reached if idx0 is outside 0 and 1; the sequence then counts as finished and
        // succeeds.
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Resets the sequence and both children only if the sequence was ticked since its last reset.
    /// The children guard themselves the same way, so only a leaf or subtree whose last result was
    /// Running actually gets a ResetAgent or Reset call.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst0) return;
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// True means the next TickAgent for ID 6 starts an activation, so the init forward runs. It
    /// becomes false after a Running result and true again after Success, Failure or a reset.
    /// </summary>
    private bool init1 = true;
    private bool rst1;
    /// <summary>
    /// Leaf for action ID 6. It ticks through sender, not this, so when this tree is nested the
    /// outer tree's forwards and LastTickedAction are used. On a final result it resets itself at
    /// once, so the action's reset runs after every completion as well as when the leaf is
    /// interrupted.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst1 = true;
        var result = sender.TickAgent(agent, 6, init1, sender, string.Empty, 0, data);
        sender.LastTickedAction = 6;
        // Example: Running on the first call sets init1 to false, so the next call passes init
        // false and the init forward is skipped. Success then sets it to true, and Reset1 sets it
        // true again as well.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        } else if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Guarded by rst1, so ResetAgent for ID 6 is called once per activation: right after
    /// completion, or when an outer reset interrupts a running leaf. It is never called for a leaf
    /// not ticked since its last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst1) return;
        init1 = true;
        sender.ResetAgent(agent, 6, sender, string.Empty, 0, data);
        rst1 = false;
    }

    /// <summary>
    /// This tree's own instance of the subtree, ticked as the second step of the first root branch.
    /// Its progress lives in that instance between ticks.
    /// </summary>
    private Behave.Runtime.Tree ref2 = new BTSquadBehaveLibraryC0T0();
    private bool rst2;
    /// <summary>
    /// Passes on this call's sender instead of this tree, and resets the subtree here through
    /// Reset2 whenever it returns Success or Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst2 = true;
        var result = ref2.Tick(agent, sender, data);
        // The subtree's ActiveContext replaces this tree's after every tick of the subtree,
        // whatever the result.
        activeContext = (BLSquadBehaveLibrary.ContextType)ref2.ActiveContext;
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the subtree only if it was ticked since its last reset: either it is mid-run, or it
    /// is the tick that just finished it.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst2) return;
        ref2.Reset(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Second root branch, with the same shape as Tick0: action ID 7 (Tick4) and then the subtree
    /// in ref5. Each Success advances idx3 and returns Running until idx3 reaches 2, and any
    /// Failure resets the branch and fails it.
    /// </summary>
    private int idx3; private bool rst3;
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst3 = true;
        switch(idx3) {
            case 0: {
                var result = Tick4(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx3;
                        if(idx3 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1: {
                var result = Tick5(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx3;
                        if(idx3 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Guarded like Reset0, so an outer reset cancels only an ID 7 leaf or ref5 subtree that is
    /// still running.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst3) return;
        idx3 = 0;
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// First-tick flag for the ID 7 leaf, updated the same way as init1.
    /// </summary>
    private bool init4 = true;
    private bool rst4;
    /// <summary>
    /// Leaf for action ID 7, ticked through the sender. On a final result it calls ResetAgent for
    /// ID 7 at once through Reset4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst4 = true;
        var result = sender.TickAgent(agent, 7, init4, sender, string.Empty, 0, data);
        sender.LastTickedAction = 7;
        init4 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        } else if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst4) return;
        init4 = true;
        sender.ResetAgent(agent, 7, sender, string.Empty, 0, data);
        rst4 = false;
    }

    /// <summary>
    /// This tree's own instance of subtree C0T2, the second step of the second root branch.
    /// </summary>
    private Behave.Runtime.Tree ref5 = new BTSquadBehaveLibraryC0T2();
    private bool rst5;
    /// <summary>
    /// Same handling as Tick2, for ref5: copy the subtree's context after each tick and reset the
    /// subtree on a final result.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst5 = true;
        var result = ref5.Tick(agent, sender, data);
        activeContext = (BLSquadBehaveLibrary.ContextType)ref5.ActiveContext;
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset5(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst5) return;
        ref5.Reset(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Third root branch, a three-step sequence: action ID 9 (Tick7), the subtree in ref8, then
    /// action ID 4 (Tick13). As in the other sequences, each Success returns Running, so a full
    /// pass needs at least three ticks; idx6 runs 0, 1, 2, and 3 ends it.
    /// </summary>
    private int idx6; private bool rst6;
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst6 = true;
        switch(idx6) {
            case 0: {
                var result = Tick7(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx6;
                        // Example: idx6 goes from 0 to 1 and from 1 to 2 with Running each time.
                        // When Tick13 succeeds, idx6 becomes 3, which fails the < 3 test, so the
                        // sequence resets and succeeds.
                        if(idx6 < 3) return Behave.Runtime.BehaveResult.Running;
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1: {
                var result = Tick8(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx6;
                        if(idx6 < 3) return Behave.Runtime.BehaveResult.Running;
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 2: {
                // Final step: action ID 4 runs only after both earlier steps have succeeded in
                // this activation.
                var result = Tick13(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx6;
                        if(idx6 < 3) return Behave.Runtime.BehaveResult.Running;
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Resets all three children, each only if it is mid-run. Reset13 is included so that an
    /// interrupted ID 4 leaf also gets its ResetAgent call.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst6) return;
        idx6 = 0;
        Reset7(agent, sender, data);
        Reset8(agent, sender, data);
        Reset13(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// First-tick flag for the ID 9 leaf, updated the same way as init1.
    /// </summary>
    private bool init7 = true;
    private bool rst7;
    /// <summary>
    /// Leaf for action ID 9, the first step of the third branch. Its Failure makes the root move on
    /// to the fourth branch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst7 = true;
        var result = sender.TickAgent(agent, 9, init7, sender, string.Empty, 0, data);
        sender.LastTickedAction = 9;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        } else if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst7) return;
        init7 = true;
        sender.ResetAgent(agent, 9, sender, string.Empty, 0, data);
        rst7 = false;
    }

    /// <summary>
    /// This tree's own instance of subtree C0T4, the middle step of the third root branch.
    /// </summary>
    private Behave.Runtime.Tree ref8 = new BTSquadBehaveLibraryC0T4();
    private bool rst8;
    /// <summary>
    /// Same handling as Tick2, for ref8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst8 = true;
        var result = ref8.Tick(agent, sender, data);
        activeContext = (BLSquadBehaveLibrary.ContextType)ref8.ActiveContext;
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst8) return;
        ref8.Reset(agent, sender, data);
        rst8 = false;
    }

    /// <summary>
    /// Fourth and last root branch: action ID 10 (Tick10) and then the subtree in ref11. If it
    /// fails, the whole root fails, since no branch is left.
    /// </summary>
    private int idx9; private bool rst9;
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst9 = true;
        switch(idx9) {
            case 0: {
                var result = Tick10(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx9;
                        if(idx9 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1: {
                var result = Tick11(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        ++idx9;
                        if(idx9 < 2) return Behave.Runtime.BehaveResult.Running;
                        Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Guarded like the other sequence resets. It cancels only a running ID 10 leaf or ref11
    /// subtree.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst9) return;
        idx9 = 0;
        Reset10(agent, sender, data);
        Reset11(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// First-tick flag for the ID 10 leaf, updated the same way as init1.
    /// </summary>
    private bool init10 = true;
    private bool rst10;
    /// <summary>
    /// Leaf for action ID 10, ticked through the sender and reset through ResetAgent right after a
    /// final result.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst10 = true;
        var result = sender.TickAgent(agent, 10, init10, sender, string.Empty, 0, data);
        sender.LastTickedAction = 10;
        init10 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        } else if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst10) return;
        init10 = true;
        sender.ResetAgent(agent, 10, sender, string.Empty, 0, data);
        rst10 = false;
    }

    /// <summary>
    /// This tree's own instance of subtree C0T3, the second step of the last root branch.
    /// </summary>
    private Behave.Runtime.Tree ref11 = new BTSquadBehaveLibraryC0T3();
    private bool rst11;
    /// <summary>
    /// Same handling as Tick2, for ref11.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst11 = true;
        var result = ref11.Tick(agent, sender, data);
        activeContext = (BLSquadBehaveLibrary.ContextType)ref11.ActiveContext;
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst11) return;
        ref11.Reset(agent, sender, data);
        rst11 = false;
    }

    /// <summary>
    /// idx12 is the root selector's current branch, 0 to 3. rst12 marks that the root has run since
    /// its last reset.
    /// </summary>
    private int idx12; private bool rst12;
    /// <summary>
    /// Root selector over the four branches in order. A branch's Success ends the root with
    /// Success. A Running branch keeps idx12, so later ticks resume that branch and do not re-check
    /// earlier branches until the root resets. A Failure moves on to the next branch within the
    /// same call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst12 = true;
        switch(idx12) {
            case 0: {
                var result = Tick0(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        // Example: branch 0 fails, idx12 becomes 1, and Tick12 calls itself to
                        // start branch 1 at once. If all four branches fail, idx12 reaches 4 after
                        // four nested calls, the root resets and Failure is returned, so the
                        // recursion is at most four calls deep.
                        ++idx12;
                        if(idx12 < 4) return Tick12(agent, sender, data);
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // Running from the first branch is returned as it is, and the root's Tick then
                // skips its Reset.
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1: {
                var result = Tick3(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        ++idx12;
                        if(idx12 < 4) return Tick12(agent, sender, data);
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 2: {
                var result = Tick6(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        ++idx12;
                        if(idx12 < 4) return Tick12(agent, sender, data);
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case 3: {
                var result = Tick9(agent, sender, data);
                switch(result) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        ++idx12;
                        if(idx12 < 4) return Tick12(agent, sender, data);
                        Reset12(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // Only reached if idx12 is outside 0 to 3; the selector then counts as out of branches and
        // fails.
        Reset12(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Resets the selector and all four branches. Each branch and its children act only if mid-run,
    /// so ResetAgent or a subtree Reset is called only for parts that are still running.
    /// </summary>
    private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst12) return;
        idx12 = 0;
        Reset0(agent, sender, data);
        Reset3(agent, sender, data);
        Reset6(agent, sender, data);
        Reset9(agent, sender, data);
        rst12 = false;
    }

    /// <summary>
    /// First-tick flag for the ID 4 leaf that ends the third branch, updated the same way as init1.
    /// </summary>
    private bool init13 = true;
    private bool rst13;
    /// <summary>
    /// Leaf for action ID 4, ticked through the sender with the same handling as Tick1. Its Success
    /// completes the third branch, and with it the root.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        rst13 = true;
        var result = sender.TickAgent(agent, 4, init13, sender, string.Empty, 0, data);
        sender.LastTickedAction = 4;
        init13 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset13(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        } else if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset13(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Guarded reset for ID 4. It runs ResetAgent once per activation, either right after
    /// completion or on interruption by Reset6.
    /// </summary>
    private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(!rst13) return;
        init13 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 0, data);
        rst13 = false;
    }
    #endregion
}
