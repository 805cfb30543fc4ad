/*
 * Runs one behaviour tree for an agent as a Behave.Runtime.Tree. A root selector first ticks an id
 * 14 condition, then tries three order branches and an idle branch, each a condition leaf followed
 * by a nested subtree. Leaves report through sender.TickAgent and sender.ResetAgent with a numeric
 * id. Those two methods route the id to an init, tick or reset callback held in per-id delegate
 * fields, or to the agent's generic Tick and Reset when none is held. The SetInitForward,
 * SetTickForward and SetResetForward overloads fill those fields, and ReflectForwards calls them
 * after finding matching public members on the agent by name. Progress persists between calls in
 * idx fields, rst flags and init flags, and Tick resets the whole tree when it is the root and has
 * finished.
 */
using System;

public class BTSquadBehaveLibraryC1T0 : Behave.Runtime.Tree {

        /// <summary>
        /// Set from Behave.Runtime.Resources.Time at the start of every Tick call, before any node
        /// runs, and read through LastTickTime. Reset does not touch it, so after a reset it still
        /// holds the time of the most recent tick.
        /// </summary>
        private float		   lastTickTime;

        /// <summary>
        /// Shared slot written by both the LastTickedAction and LastTickedDecorator setters, so it
        /// holds the integer of whichever was assigned last. Reset writes the two typed fields
        /// directly instead of going through the setters, so this value survives a reset and
        /// LastTicked can still report the last id afterwards.
        /// </summary>
        private int				lastTicked;

        /// <summary>
        /// Written through sender.LastTickedAction by each leaf in this file after it ticks. When
        /// this tree is its own sender it therefore records the most recent of ids 9, 11, 12, 13 or
        /// 14. Reset puts it back to Unknown.
        /// </summary>
        private BLSquadBehaveLibrary.ActionType	lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;

        /// <summary>
        /// No method in this file assigns a decorator id. The field changes only through the
        /// LastTickedDecorator setter, and Reset returns it to Unknown.
        /// </summary>
        private BLSquadBehaveLibrary.DecoratorType	lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;

        /// <summary>
        /// Init flag for the id 9 leaf in Tick5. It starts true and is passed as the init argument
        /// to TickAgent. It stays false while that leaf reports Running, and Reset5 sets it back to
        /// true. Example: Running, Running, Success gives init values true, false, false across the
        /// three ticks.
        /// </summary>
        private bool			init5 = true;

        /// <summary>
        /// Init flag for the id 11 leaf in Tick6. It follows the same true, false while Running,
        /// true after reset cycle as init5.
        /// </summary>
        private bool			init6 = true;

        /// <summary>
        /// Init flag for the id 12 leaf in Tick7. It is restored to true by Reset7.
        /// </summary>
        private bool			init7 = true;

        /// <summary>
        /// Init flag for the id 13 leaf in Tick8. It is restored to true by Reset8.
        /// </summary>
        private bool			init8 = true;

        /// <summary>
        /// Init flag for the id 14 leaf in Tick9, the root selector's first check. It is restored
        /// to true by Reset9.
        /// </summary>
        private bool			init9 = true;

        /// <summary>
        /// Subtree ticked by Tick10 as the second step of the move-order sequence in Tick1, after
        /// the id 9 condition passes. It is ticked and reset only through Tick10 and Reset10.
        /// </summary>
        private Behave.Runtime.Tree		ref10 = new BTSquadBehaveLibraryC1T1();

        /// <summary>
        /// Subtree ticked by Tick11 as the second step of the target-attack sequence in Tick3,
        /// after the id 12 condition passes. The field numbering does not follow branch order, so
        /// ref11 belongs to the third branch.
        /// </summary>
        private Behave.Runtime.Tree		ref11 = new BTSquadBehaveLibraryC1T3();

        /// <summary>
        /// Subtree ticked by Tick12 as the second step of the idle sequence in Tick4, after the id
        /// 13 condition passes.
        /// </summary>
        private Behave.Runtime.Tree		ref12 = new BTSquadBehaveLibraryC1T2();

        /// <summary>
        /// Subtree ticked by Tick13 as the second step of the general-attack sequence in Tick2,
        /// after the id 11 condition passes.
        /// </summary>
        private Behave.Runtime.Tree		ref13 = new BTSquadBehaveLibraryC1T4();

        /// <summary>
        /// Read through ActiveID. During a dispatch it holds the id being run, so a callback that
        /// serves several ids can read sender.ActiveID to learn which one invoked it. It holds -1
        /// at construction and between dispatches.
        /// </summary>
        private int				activeID = -1;

        /// <summary>
        /// Set to -1 at declaration and in the constructor, and no method in this class changes it.
        /// ActiveComponent therefore reports -1 for every instance.
        /// </summary>
        private int				activeComponent = -1;

        /// <summary>
        /// Copied from sender.ActiveContext at the start of Tick, then overwritten by whichever
        /// subtree step (Tick10 to Tick13) ran last in that call. Reset sets it to Unknown. When
        /// this tree is its own sender, the first copy reads back its own current value.
        /// </summary>
        private BLSquadBehaveLibrary.ContextType	activeContext = BLSquadBehaveLibrary.ContextType.Unknown;

        /// <summary>
        /// Last init flag passed to TickAgent, exposed through TickInit. It is not cleared when the
        /// dispatch ends, so between ticks it keeps the value from the most recent dispatch.
        /// </summary>
        private bool			m_Init;

        /// <summary>
        /// The eight fields in each group hold one action's callbacks, in this order: init with
        /// full parameters, init with sender only, tick full, tick short, tick through a property
        /// getter, reset full, reset short, reset through a property setter. This group serves id
        /// 3, the id that ReflectForwards, TickAgent and ResetAgent all pair with the
        /// MoveToWaypoint names.
        /// </summary>
        private Behave.Runtime.TickForward		AIFMoveToWaypoint;

        /// <summary>
        /// Init callback for id 3 taking only the sender tree. TickAgent uses it only when
        /// AIFMoveToWaypoint is null. Because a non-null value in either init setter clears the
        /// other slot, at most one of the two is non-null.
        /// </summary>
        private Behave.Runtime.TickForwardShort		AIFSMoveToWaypoint;

        /// <summary>
        /// Tick callback for id 3 with the full parameter list. TickAgent checks it before the
        /// short and property forms, and its result is returned unchanged to the leaf that asked.
        /// </summary>
        private Behave.Runtime.TickForward		ATFMoveToWaypoint;

        /// <summary>
        /// Tick callback for id 3 that receives only the sender tree. It gets none of the string,
        /// float, agent or data arguments that TickAgent was given.
        /// </summary>
        private Behave.Runtime.TickForwardShort		ATFSMoveToWaypoint;

        /// <summary>
        /// Tick callback for id 3 taking no arguments. ReflectForwards binds it to a public
        /// BehaveResult property getter, so it can read only state held on the bound agent object.
        /// </summary>
        private Behave.Runtime.TickForwardProperty		ATFPMoveToWaypoint;

        /// <summary>
        /// Reset callback for id 3 with the full parameter list. It returns void, so nothing a
        /// reset does can change the result already returned to the tree.
        /// </summary>
        private Behave.Runtime.ResetForward		ARFMoveToWaypoint;

        /// <summary>
        /// Reset callback for id 3 that receives only the sender tree.
        /// </summary>
        private Behave.Runtime.ResetForwardShort	ARFSMoveToWaypoint;

        /// <summary>
        /// Reset callback for id 3 taking a BehaveResult. ReflectForwards binds it to the setter of
        /// the id 3 property when no reset method is found, independent of whether that property's
        /// getter became the tick.
        /// </summary>
        private Behave.Runtime.ResetForwardProperty	ARFPMoveToWaypoint;

        /// <summary>
        /// Callback group for id 15, paired with the HasValidPath names. No leaf in this file ticks
        /// id 15, so these run only when some caller passes 15 to TickAgent or ResetAgent on this
        /// tree.
        /// </summary>
        private Behave.Runtime.TickForward		AIFHasValidPath;

        private Behave.Runtime.TickForwardShort		AIFSHasValidPath;

        private Behave.Runtime.TickForward		ATFHasValidPath;

        private Behave.Runtime.TickForwardShort		ATFSHasValidPath;

        private Behave.Runtime.TickForwardProperty		ATFPHasValidPath;

        private Behave.Runtime.ResetForward		ARFHasValidPath;

        private Behave.Runtime.ResetForwardShort	ARFSHasValidPath;

        private Behave.Runtime.ResetForwardProperty	ARFPHasValidPath;

        /// <summary>
        /// Callback group for id 16, paired with the UpdatePath names. It is not ticked by any leaf
        /// in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFUpdatePath;

        private Behave.Runtime.TickForwardShort		AIFSUpdatePath;

        private Behave.Runtime.TickForward		ATFUpdatePath;

        private Behave.Runtime.TickForwardShort		ATFSUpdatePath;

        private Behave.Runtime.TickForwardProperty		ATFPUpdatePath;

        private Behave.Runtime.ResetForward		ARFUpdatePath;

        private Behave.Runtime.ResetForwardShort	ARFSUpdatePath;

        private Behave.Runtime.ResetForwardProperty	ARFPUpdatePath;

        /// <summary>
        /// Callback group for id 17, paired with the IsTargetInRange names. It is not ticked by any
        /// leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFIsTargetInRange;

        private Behave.Runtime.TickForwardShort		AIFSIsTargetInRange;

        private Behave.Runtime.TickForward		ATFIsTargetInRange;

        private Behave.Runtime.TickForwardShort		ATFSIsTargetInRange;

        private Behave.Runtime.TickForwardProperty		ATFPIsTargetInRange;

        private Behave.Runtime.ResetForward		ARFIsTargetInRange;

        private Behave.Runtime.ResetForwardShort	ARFSIsTargetInRange;

        private Behave.Runtime.ResetForwardProperty	ARFPIsTargetInRange;

        /// <summary>
        /// Callback group for id 18, paired with the AttackTarget names. It is not ticked by any
        /// leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFAttackTarget;

        private Behave.Runtime.TickForwardShort		AIFSAttackTarget;

        private Behave.Runtime.TickForward		ATFAttackTarget;

        private Behave.Runtime.TickForwardShort		ATFSAttackTarget;

        private Behave.Runtime.TickForwardProperty		ATFPAttackTarget;

        private Behave.Runtime.ResetForward		ARFAttackTarget;

        private Behave.Runtime.ResetForwardShort	ARFSAttackTarget;

        private Behave.Runtime.ResetForwardProperty	ARFPAttackTarget;

        /// <summary>
        /// Callback group for id 19, paired with the UpdateTargetPath names. It is not ticked by
        /// any leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFUpdateTargetPath;

        private Behave.Runtime.TickForwardShort		AIFSUpdateTargetPath;

        private Behave.Runtime.TickForward		ATFUpdateTargetPath;

        private Behave.Runtime.TickForwardShort		ATFSUpdateTargetPath;

        private Behave.Runtime.TickForwardProperty		ATFPUpdateTargetPath;

        private Behave.Runtime.ResetForward		ARFUpdateTargetPath;

        private Behave.Runtime.ResetForwardShort	ARFSUpdateTargetPath;

        private Behave.Runtime.ResetForwardProperty	ARFPUpdateTargetPath;

        /// <summary>
        /// Callback group for id 1, paired with the IsEnemyNearby names. It is not ticked by any
        /// leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFIsEnemyNearby;

        private Behave.Runtime.TickForwardShort		AIFSIsEnemyNearby;

        private Behave.Runtime.TickForward		ATFIsEnemyNearby;

        private Behave.Runtime.TickForwardShort		ATFSIsEnemyNearby;

        private Behave.Runtime.TickForwardProperty		ATFPIsEnemyNearby;

        private Behave.Runtime.ResetForward		ARFIsEnemyNearby;

        private Behave.Runtime.ResetForwardShort	ARFSIsEnemyNearby;

        private Behave.Runtime.ResetForwardProperty	ARFPIsEnemyNearby;

        /// <summary>
        /// Callback group for id 22, paired with the Idle names. This is separate from the id 13
        /// IsIdle group that the idle branch's condition leaf uses.
        /// </summary>
        private Behave.Runtime.TickForward		AIFIdle;

        private Behave.Runtime.TickForwardShort		AIFSIdle;

        private Behave.Runtime.TickForward		ATFIdle;

        private Behave.Runtime.TickForwardShort		ATFSIdle;

        private Behave.Runtime.TickForwardProperty		ATFPIdle;

        private Behave.Runtime.ResetForward		ARFIdle;

        private Behave.Runtime.ResetForwardShort	ARFSIdle;

        private Behave.Runtime.ResetForwardProperty	ARFPIdle;

        /// <summary>
        /// Callback group for id 20, paired with the EnemyInRange names. It is not ticked by any
        /// leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFEnemyInRange;

        private Behave.Runtime.TickForwardShort		AIFSEnemyInRange;

        private Behave.Runtime.TickForward		ATFEnemyInRange;

        private Behave.Runtime.TickForwardShort		ATFSEnemyInRange;

        private Behave.Runtime.TickForwardProperty		ATFPEnemyInRange;

        private Behave.Runtime.ResetForward		ARFEnemyInRange;

        private Behave.Runtime.ResetForwardShort	ARFSEnemyInRange;

        private Behave.Runtime.ResetForwardProperty	ARFPEnemyInRange;

        /// <summary>
        /// Callback group for id 21, paired with the AttackEnemy names. It is not ticked by any
        /// leaf in this file.
        /// </summary>
        private Behave.Runtime.TickForward		AIFAttackEnemy;

        private Behave.Runtime.TickForwardShort		AIFSAttackEnemy;

        private Behave.Runtime.TickForward		ATFAttackEnemy;

        private Behave.Runtime.TickForwardShort		ATFSAttackEnemy;

        private Behave.Runtime.TickForwardProperty		ATFPAttackEnemy;

        private Behave.Runtime.ResetForward		ARFAttackEnemy;

        private Behave.Runtime.ResetForwardShort	ARFSAttackEnemy;

        private Behave.Runtime.ResetForwardProperty	ARFPAttackEnemy;

        /// <summary>
        /// Callback group for id 9, paired with the HasMoveOrder names. It is ticked by Tick5, the
        /// condition that opens the move-order branch, always with an empty string and 0 as
        /// parameters.
        /// </summary>
        private Behave.Runtime.TickForward		AIFHasMoveOrder;

        private Behave.Runtime.TickForwardShort		AIFSHasMoveOrder;

        private Behave.Runtime.TickForward		ATFHasMoveOrder;

        private Behave.Runtime.TickForwardShort		ATFSHasMoveOrder;

        private Behave.Runtime.TickForwardProperty		ATFPHasMoveOrder;

        private Behave.Runtime.ResetForward		ARFHasMoveOrder;

        private Behave.Runtime.ResetForwardShort	ARFSHasMoveOrder;

        private Behave.Runtime.ResetForwardProperty	ARFPHasMoveOrder;

        /// <summary>
        /// Callback group for id 11, paired with the HasGeneralAttackOrder names. It is ticked by
        /// Tick6, the condition that opens the general-attack branch.
        /// </summary>
        private Behave.Runtime.TickForward		AIFHasGeneralAttackOrder;

        private Behave.Runtime.TickForwardShort		AIFSHasGeneralAttackOrder;

        private Behave.Runtime.TickForward		ATFHasGeneralAttackOrder;

        private Behave.Runtime.TickForwardShort		ATFSHasGeneralAttackOrder;

        private Behave.Runtime.TickForwardProperty		ATFPHasGeneralAttackOrder;

        private Behave.Runtime.ResetForward		ARFHasGeneralAttackOrder;

        private Behave.Runtime.ResetForwardShort	ARFSHasGeneralAttackOrder;

        private Behave.Runtime.ResetForwardProperty	ARFPHasGeneralAttackOrder;

        /// <summary>
        /// Callback group for id 12, paired with the HasTargetAttackOrder names. It is ticked by
        /// Tick7, the condition that opens the target-attack branch.
        /// </summary>
        private Behave.Runtime.TickForward		AIFHasTargetAttackOrder;

        private Behave.Runtime.TickForwardShort		AIFSHasTargetAttackOrder;

        private Behave.Runtime.TickForward		ATFHasTargetAttackOrder;

        private Behave.Runtime.TickForwardShort		ATFSHasTargetAttackOrder;

        private Behave.Runtime.TickForwardProperty		ATFPHasTargetAttackOrder;

        private Behave.Runtime.ResetForward		ARFHasTargetAttackOrder;

        private Behave.Runtime.ResetForwardShort	ARFSHasTargetAttackOrder;

        private Behave.Runtime.ResetForwardProperty	ARFPHasTargetAttackOrder;

        /// <summary>
        /// Callback group for id 13, paired with the IsIdle names. It is ticked by Tick8, the
        /// condition that opens the idle branch.
        /// </summary>
        private Behave.Runtime.TickForward		AIFIsIdle;

        private Behave.Runtime.TickForwardShort		AIFSIsIdle;

        private Behave.Runtime.TickForward		ATFIsIdle;

        private Behave.Runtime.TickForwardShort		ATFSIsIdle;

        private Behave.Runtime.TickForwardProperty		ATFPIsIdle;

        private Behave.Runtime.ResetForward		ARFIsIdle;

        private Behave.Runtime.ResetForwardShort	ARFSIsIdle;

        private Behave.Runtime.ResetForwardProperty	ARFPIsIdle;

        /// <summary>
        /// Callback group for id 14, paired with the IsDead names. It is ticked by Tick9, the root
        /// selector's first child, so it runs whenever the selector starts from the top.
        /// </summary>
        private Behave.Runtime.TickForward		AIFIsDead;

        private Behave.Runtime.TickForwardShort		AIFSIsDead;

        private Behave.Runtime.TickForward		ATFIsDead;

        private Behave.Runtime.TickForwardShort		ATFSIsDead;

        private Behave.Runtime.TickForwardProperty		ATFPIsDead;

        private Behave.Runtime.ResetForward		ARFIsDead;

        private Behave.Runtime.ResetForwardShort	ARFSIsDead;

        private Behave.Runtime.ResetForwardProperty	ARFPIsDead;

        /// <summary>
        /// Index of the root selector's current child, 0 to 4. Tick0 advances it on Failure and
        /// Reset0 sets it back to 0. A value of 5 never persists, because reaching it calls Reset0
        /// in the same step.
        /// </summary>
        private int			idx0;

        /// <summary>
        /// Set at the top of every Tick0 call and cleared at the end of Reset0.
        /// </summary>
        private bool			rst0;

        /// <summary>
        /// Step of the move-order sequence: 0 means the id 9 condition runs next, and 1 means
        /// subtree ref10 runs next. Reaching 2 resets it to 0 in the same call.
        /// </summary>
        private int			idx1;

        /// <summary>
        /// True from the first Tick1 after a reset until Reset1 runs. It lets Reset1 skip both
        /// children when the branch was never entered.
        /// </summary>
        private bool			rst1;

        /// <summary>
        /// Step of the general-attack sequence: 0 for the id 11 condition, 1 for subtree ref13.
        /// </summary>
        private int			idx2;

        private bool			rst2;

        /// <summary>
        /// Step of the target-attack sequence: 0 for the id 12 condition, 1 for subtree ref11.
        /// </summary>
        private int			idx3;

        private bool			rst3;

        /// <summary>
        /// Step of the idle sequence: 0 for the id 13 condition, 1 for subtree ref12.
        /// </summary>
        private int			idx4;

        private bool			rst4;

        /// <summary>
        /// rst5 to rst9 mark the five condition leaves as ticked since their last reset. rst10 to
        /// rst13 do the same for the four subtree steps. Each matching ResetN returns at once when
        /// its flag is false, so an untouched node neither calls ResetAgent nor resets its subtree.
        /// </summary>
        private bool			rst5;

        private bool			rst6;

        private bool			rst7;

        private bool			rst8;

        private bool			rst9;

        /// <summary>
        /// rst10 to rst13 guard the subtree resets. A branch whose condition failed never sets its
        /// subtree flag, so the subtree's Reset is not called for it.
        /// </summary>
        private bool			rst10;

        private bool			rst11;

        private bool			rst12;

        private bool			rst13;

        /// <summary>
        /// The runtime and base tree are initialised before reflection, so callbacks are registered
        /// on a ready tree. The subtree fields are rebuilt here, so each instance owns its own
        /// subtree state.
        /// </summary>
        internal BTSquadBehaveLibraryC1T0(Behave.Runtime.IAgent agent, bool reflectAgent)
             {
            // The idx and rst fields are not assigned here. They start at the language defaults of
            // 0 and false, which is the same state Reset0 and the sequence resets leave behind, so
            // a new tree starts at the id 14 check.
            this.activeComponent = -1;
            this.activeID = -1;
            this.lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
            this.lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
            this.init5 = true;
            this.init6 = true;
            this.init7 = true;
            this.init8 = true;
            this.init9 = true;
            this.ref10 = new BTSquadBehaveLibraryC1T1();
            this.ref11 = new BTSquadBehaveLibraryC1T3();
            this.ref12 = new BTSquadBehaveLibraryC1T2();
            this.ref13 = new BTSquadBehaveLibraryC1T4();
            Behave.Runtime.Core.Init();
            base.Init(agent);
            // With reflectAgent false, no callbacks are registered, and every action goes to
            // agent.Tick and agent.Reset until they are registered by hand.
            if(reflectAgent)
             {
                // Delegates are bound to the agent object passed here. A later Tick with a
                // different agent still runs these callbacks on this agent, while the fallback
                // agent.Tick and agent.Reset use whichever agent the later call passes.
                this.ReflectForwards(agent);
                return;
            }
            return;
        }

        /// <summary>
        /// Shorthand for the two-argument constructor with reflection switched on.
        /// </summary>
        internal BTSquadBehaveLibraryC1T0(Behave.Runtime.IAgent agent) : this(agent, true) {
            return;
        }

        /// <summary>
        /// This constructor does not call base.Init with an agent and registers no callbacks. It is
        /// used when the tree is created only to be held as a subtree.
        /// </summary>
        internal BTSquadBehaveLibraryC1T0() {
            Behave.Runtime.Core.Init();
            return;
        }

        /// <summary>
        /// Between a Tick and the next Reset, this holds either the sender's context or the context
        /// of the last subtree ticked in that call. After Reset it is the integer of Unknown.
        /// </summary>
        public override int ActiveContext {
            get {
                return (int)this.activeContext;
            }
        }

        /// <summary>
        /// This is the rate the tree asks to be ticked at, 20 per time unit, as reported to the
        /// runtime.
        /// </summary>
        public override float Frequency {
            get {
                return 20.0f;
            }
        }

        public override int ActiveID {
            get {
                return this.activeID;
            }
        }

        /// <summary>
        /// Unlike LastTickedAction, this value is not cleared by Reset, because Reset writes the
        /// typed fields without using the setters that update lastTicked.
        /// </summary>
        public override int LastTicked {
            get {
                return this.lastTicked;
            }
        }

        /// <summary>
        /// After a Reset and before the next leaf tick, the getter returns the integer of
        /// ActionType.Unknown.
        /// </summary>
        public override int LastTickedAction {
            get {
                return (int)this.lastTickedAction;
            }
            // Setting the last action also sets lastTicked. LastTicked therefore holds whichever
            // of action or decorator was set most recently.
            set {
                this.lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
                this.lastTicked = (int)this.lastTickedAction;
                return;
            }
        }

        /// <summary>
        /// The getter returns the stored decorator id. The setter overwrites lastTicked just as the
        /// action setter does, so a decorator write hides an earlier action write from LastTicked.
        /// </summary>
        public override int LastTickedDecorator {
            get {
                return (int)this.lastTickedDecorator;
            }
            set {
                this.lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
                this.lastTicked = (int)this.lastTickedDecorator;
                return;
            }
        }

        /// <summary>
        /// The value is refreshed only when Tick is called on this instance. A tree used only as a
        /// nested subtree updates it when its parent calls its Tick.
        /// </summary>
        public override float LastTickTime {
            get {
                return this.lastTickTime;
            }
        }

        /// <summary>
        /// This name is a fixed string, the same for every instance and independent of the class
        /// name. ToString returns it as well.
        /// </summary>
        public override string Name {
            get {
                return "UnitAI.UnitRootTree";
            }
        }

        /// <summary>
        /// Returns the asset name of this tree.
        /// </summary>
        public override string ToString() {
            return this.Name;
        }

        public override int ActiveComponent {
            get {
                return this.activeComponent;
            }
        }

        /// <summary>
        /// True when the most recent TickAgent dispatch was the first tick of a leaf's run. A
        /// callback can read it through sender.TickInit.
        /// </summary>
        public override bool TickInit {
            get {
                return this.m_Init;
            }
        }

        /// <summary>
        /// Returns the approximate memory used by this tree for tick instances in bytes.
        /// </summary>
        public override int DataSize {
            // This is a constant. It does not change with the callbacks registered or with the
            // tree's progress.
            get {
                return 610;
            }
        }

        /// <summary>
        /// This tree provides no debug or asset data. This property and the three that follow
        /// return false or null in every state.
        /// </summary>
        public override bool DebugAvailable {
            get {
                return false;
            }
        }

        public override object AssetData {
            get {
                return null;
            }
        }

        public override object ActiveAssetComponent {
            get {
                return null;
            }
        }

        public override object ActiveReferenceTree {
            get {
                return null;
            }
        }

        /// <summary>
        /// Entry point for each tick. The context is first taken from sender, then replaced by a
        /// subtree's context if a subtree runs.
        /// </summary>
        public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
            // Time is sampled once per call, before any node runs, so every callback in this tick
            // sees the same LastTickTime.
            this.lastTickTime = Behave.Runtime.Resources.Time;
            // Tick0 is the root selector. All node progress is kept in fields, so this call
            // resumes where the last Running result left off instead of starting over.
            Behave.Runtime.BehaveResult treeResult = this.Tick0(agent, sender, data);
            // The tree resets itself only when it is the root (this == sender) and has finished.
            // When it runs as a subtree, the parent resets it through Reset, which keeps a
            // finished subtree's state from being cleared twice.
            if(treeResult != Behave.Runtime.BehaveResult.Running && this == sender) {
                this.Reset(agent, sender, data);
            }
            return treeResult;
        }

        /// <summary>
        /// This clears the reported action, decorator and context, then resets the node tree. Node
        /// state, callbacks and agent state are not touched beyond the reset callbacks of nodes
        /// that were ticked.
        /// </summary>
        public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
            this.lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
            this.activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
            // Calling Reset twice in a row is harmless. After the first call rst0 is false, so
            // Reset0 returns at once without calling any reset callbacks.
            Reset0(agent, sender, data);
            return;
        }

        /// <summary>
        /// Dispatches one action id to the agent callbacks registered on this tree. activeID holds
        /// id only for the duration of the call and is set back to -1 on every exit path, so
        /// ActiveID reads -1 outside a callback.
        /// </summary>
        public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
            // The id is stored before any callback runs, so a callback can read it through
            // sender.ActiveID.
            this.activeID = id;
            // m_Init is stored before dispatch so a callback can read sender.TickInit to tell a
            // first tick from a continuing one. It is not restored afterwards.
            this.m_Init = init;
            Behave.Runtime.BehaveResult treeResult;
            // Ids handled: 1, 3, 9, 11 to 22 (not 10). Any other id, or an id with no tick
            // callback registered, falls through to agent.Tick below.
            switch (id)
            {
            case 3:
              {
                // The init callback runs only on the first tick of a run. If it returns Failure,
                // the tick callback is skipped and the action fails at once. Any other init result
                // lets the tick proceed.
                if(init)
                 {
                    // When both init forms could apply, the full-signature form wins because of
                    // this else-if. The init setters also keep only one of the two non-null.
                    if(this.AIFMoveToWaypoint != null) {
                        if(this.AIFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSMoveToWaypoint != null && this.AIFSMoveToWaypoint(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                // Only one tick form is set at a time because the setters clear the others. The
                // check order is full signature, short (sender only), then property getter.
                if(this.ATFMoveToWaypoint != null) {
                    treeResult = this.ATFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSMoveToWaypoint != null) {
                    treeResult = this.ATFSMoveToWaypoint(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPMoveToWaypoint != null) {
                    // The property-getter tick is called with no arguments. Whatever state decides
                    // its result must live on the bound agent object.
                    treeResult = this.ATFPMoveToWaypoint();
                    this.activeID = -1;
                    return treeResult;
                }
                // break is reached only when no tick callback is registered for this id. Even if
                // an init callback exists and passed, the generic agent.Tick is used for the
                // result.
                break;
              }
            // Id 15 follows the same init-then-tick order as id 3. No leaf in this file ticks id
            // 15, so this case runs only when a caller passes 15 in.
            case 15:
              {
                if(init) {
                    if(this.AIFHasValidPath != null) {
                        if(this.AIFHasValidPath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSHasValidPath != null && this.AIFSHasValidPath(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                // For id 15 the tick result is returned as is, including Running. The caller
                // decides whether to tick again with init false.
                if(this.ATFHasValidPath != null) {
                    treeResult = this.ATFHasValidPath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSHasValidPath != null) {
                    treeResult = this.ATFSHasValidPath(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPHasValidPath != null) {
                    treeResult = this.ATFPHasValidPath();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 16 follows the same dispatch order as id 3: init only when init is true, then
            // full, short or property tick, else agent.Tick.
            case 16:
              {
                if(init) {
                    if(this.AIFUpdatePath != null) {
                        if(this.AIFUpdatePath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSUpdatePath != null && this.AIFSUpdatePath(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFUpdatePath != null) {
                    treeResult = this.ATFUpdatePath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSUpdatePath != null) {
                    treeResult = this.ATFSUpdatePath(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPUpdatePath != null) {
                    treeResult = this.ATFPUpdatePath();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 17 uses the same pattern. An init that returns Failure here ends the call before
            // any id 17 tick callback runs.
            case 17:
              {
                if(init) {
                    if(this.AIFIsTargetInRange != null) {
                        if(this.AIFIsTargetInRange(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSIsTargetInRange != null && this.AIFSIsTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFIsTargetInRange != null) {
                    treeResult = this.ATFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSIsTargetInRange != null) {
                    treeResult = this.ATFSIsTargetInRange(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPIsTargetInRange != null) {
                    treeResult = this.ATFPIsTargetInRange();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 18 uses the same pattern. A registered tick form is called even when no init form
            // is stored, and init then has no effect besides m_Init.
            case 18:
              {
                if(init) {
                    if(this.AIFAttackTarget != null) {
                        if(this.AIFAttackTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSAttackTarget != null && this.AIFSAttackTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFAttackTarget != null) {
                    treeResult = this.ATFAttackTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSAttackTarget != null) {
                    treeResult = this.ATFSAttackTarget(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPAttackTarget != null) {
                    treeResult = this.ATFPAttackTarget();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 19 uses the same pattern as id 3.
            case 19:
              {
                if(init) {
                    if(this.AIFUpdateTargetPath != null) {
                        if(this.AIFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSUpdateTargetPath != null && this.AIFSUpdateTargetPath(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFUpdateTargetPath != null) {
                    treeResult = this.ATFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSUpdateTargetPath != null) {
                    treeResult = this.ATFSUpdateTargetPath(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPUpdateTargetPath != null) {
                    treeResult = this.ATFPUpdateTargetPath();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // The cases are not in id order. Each id is handled on its own, so the position of a
            // case does not affect which callback runs.
            case 1:
              {
                if(init) {
                    if(this.AIFIsEnemyNearby != null) {
                        if(this.AIFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSIsEnemyNearby != null && this.AIFSIsEnemyNearby(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFIsEnemyNearby != null) {
                    treeResult = this.ATFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSIsEnemyNearby != null) {
                    treeResult = this.ATFSIsEnemyNearby(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPIsEnemyNearby != null) {
                    treeResult = this.ATFPIsEnemyNearby();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 22 is a separate action from id 13, although the names are similar. Each has its
            // own callbacks and its own case here.
            case 22:
              {
                if(init) {
                    if(this.AIFIdle != null) {
                        if(this.AIFIdle(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSIdle != null && this.AIFSIdle(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFIdle != null) {
                    treeResult = this.ATFIdle(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSIdle != null) {
                    treeResult = this.ATFSIdle(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPIdle != null) {
                    treeResult = this.ATFPIdle();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 20 uses the same pattern as id 3.
            case 20:
              {
                if(init) {
                    if(this.AIFEnemyInRange != null) {
                        if(this.AIFEnemyInRange(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSEnemyInRange != null && this.AIFSEnemyInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFEnemyInRange != null) {
                    treeResult = this.ATFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSEnemyInRange != null) {
                    treeResult = this.ATFSEnemyInRange(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPEnemyInRange != null) {
                    treeResult = this.ATFPEnemyInRange();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 21 uses the same pattern as id 3.
            case 21:
              {
                if(init) {
                    if(this.AIFAttackEnemy != null) {
                        if(this.AIFAttackEnemy(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSAttackEnemy != null && this.AIFSAttackEnemy(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFAttackEnemy != null) {
                    treeResult = this.ATFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSAttackEnemy != null) {
                    treeResult = this.ATFSAttackEnemy(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPAttackEnemy != null) {
                    treeResult = this.ATFPAttackEnemy();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 9 is ticked by Tick5 with an empty string and 0 as parameters, so a
            // full-signature callback for it always receives those values from this tree's leaves.
            // If its init returns Failure, the leaf still resets, so the id 9 reset callback runs
            // right after the failed init.
            case 9:
              {
                if(init) {
                    if(this.AIFHasMoveOrder != null) {
                        if(this.AIFHasMoveOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSHasMoveOrder != null && this.AIFSHasMoveOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFHasMoveOrder != null) {
                    treeResult = this.ATFHasMoveOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSHasMoveOrder != null) {
                    treeResult = this.ATFSHasMoveOrder(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPHasMoveOrder != null) {
                    treeResult = this.ATFPHasMoveOrder();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 11 is ticked by Tick6, the general-attack condition, with the same empty string
            // and 0 parameters as the other leaves.
            case 11:
              {
                if(init) {
                    if(this.AIFHasGeneralAttackOrder != null) {
                        if(this.AIFHasGeneralAttackOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSHasGeneralAttackOrder != null && this.AIFSHasGeneralAttackOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFHasGeneralAttackOrder != null) {
                    treeResult = this.ATFHasGeneralAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSHasGeneralAttackOrder != null) {
                    treeResult = this.ATFSHasGeneralAttackOrder(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPHasGeneralAttackOrder != null) {
                    treeResult = this.ATFPHasGeneralAttackOrder();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 12 is ticked by Tick7, the target-attack condition. A Failure here sends the root
            // selector on to the idle branch in the same tick.
            case 12:
              {
                if(init) {
                    if(this.AIFHasTargetAttackOrder != null) {
                        if(this.AIFHasTargetAttackOrder(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSHasTargetAttackOrder != null && this.AIFSHasTargetAttackOrder(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFHasTargetAttackOrder != null) {
                    treeResult = this.ATFHasTargetAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSHasTargetAttackOrder != null) {
                    treeResult = this.ATFSHasTargetAttackOrder(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPHasTargetAttackOrder != null) {
                    treeResult = this.ATFPHasTargetAttackOrder();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 13 is ticked by Tick8, the idle condition, the last branch the root selector
            // tries. A Failure here makes the whole tree fail for that tick.
            case 13:
              {
                if(init) {
                    if(this.AIFIsIdle != null) {
                        if(this.AIFIsIdle(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSIsIdle != null && this.AIFSIsIdle(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFIsIdle != null) {
                    treeResult = this.ATFIsIdle(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSIsIdle != null) {
                    treeResult = this.ATFSIsIdle(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPIsIdle != null) {
                    treeResult = this.ATFPIsIdle();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            // Id 14 is ticked by Tick9 whenever the root selector is at child 0. A Success from it
            // ends the tree's tick with Success.
            case 14:
              {
                if(init) {
                    if(this.AIFIsDead != null) {
                        if(this.AIFIsDead(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if(this.AIFSIsDead != null && this.AIFSIsDead(sender) == Behave.Runtime.BehaveResult.Failure) {
                        this.activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                if(this.ATFIsDead != null) {
                    treeResult = this.ATFIsDead(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFSIsDead != null) {
                    treeResult = this.ATFSIsDead(sender);
                    this.activeID = -1;
                    return treeResult;
                }
                if(this.ATFPIsDead != null) {
                    treeResult = this.ATFPIsDead();
                    this.activeID = -1;
                    return treeResult;
                }
                break;
              }
            
            }
            // Fallback for ids with no registered tick callback. It receives only sender and init,
            // not the string, float or data parameters.
            treeResult = agent.Tick(sender, init);
            // The id is cleared only after the agent returns, so agent.Tick can still read
            // ActiveID during the call.
            this.activeID = -1;
            return treeResult;
        }

        /// <summary>
        /// Calls the registered reset callback for id, or agent.Reset when there is none. As in
        /// TickAgent, activeID is set only during the call.
        /// </summary>
        public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
            // Unlike TickAgent, no init flag or previous result is involved. Whichever reset form
            // is stored is called each time the owning leaf resets.
            this.activeID = id;
            switch (id)
            {
            // The reset order for id 3 mirrors the tick order: full signature, then short, then
            // property setter. The reset setters keep at most one of them non-null.
            case 3:
              {
                // A full-signature reset receives the same string and float that the leaf passes.
                // For this file's leaves these are an empty string and 0.
                if(this.ARFMoveToWaypoint != null) {
                    this.ARFMoveToWaypoint(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                // The short reset form receives only the sender tree.
                if(this.ARFSMoveToWaypoint != null) {
                    this.ARFSMoveToWaypoint(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPMoveToWaypoint != null) {
                    // A property-style reset is the property's setter. It is always given Success,
                    // whatever the action last returned.
                    this.ARFPMoveToWaypoint(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 15 has no leaf in this file, so this case runs only when a caller passes 15 to
            // ResetAgent.
            case 15:
              {
                if(this.ARFHasValidPath != null) {
                    this.ARFHasValidPath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSHasValidPath != null) {
                    this.ARFSHasValidPath(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPHasValidPath != null) {
                    this.ARFPHasValidPath(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 16 follows the same full, short, property order. With none stored, it falls
            // through to agent.Reset.
            case 16:
              {
                if(this.ARFUpdatePath != null) {
                    this.ARFUpdatePath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSUpdatePath != null) {
                    this.ARFSUpdatePath(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPUpdatePath != null) {
                    this.ARFPUpdatePath(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 17 uses the same order.
            case 17:
              {
                if(this.ARFIsTargetInRange != null) {
                    this.ARFIsTargetInRange(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSIsTargetInRange != null) {
                    this.ARFSIsTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPIsTargetInRange != null) {
                    this.ARFPIsTargetInRange(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 18 uses the same order.
            case 18:
              {
                if(this.ARFAttackTarget != null) {
                    this.ARFAttackTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSAttackTarget != null) {
                    this.ARFSAttackTarget(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPAttackTarget != null) {
                    this.ARFPAttackTarget(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 19 uses the same order.
            case 19:
              {
                if(this.ARFUpdateTargetPath != null) {
                    this.ARFUpdateTargetPath(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSUpdateTargetPath != null) {
                    this.ARFSUpdateTargetPath(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPUpdateTargetPath != null) {
                    this.ARFPUpdateTargetPath(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 1 uses the same order.
            case 1:
              {
                if(this.ARFIsEnemyNearby != null) {
                    this.ARFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSIsEnemyNearby != null) {
                    this.ARFSIsEnemyNearby(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPIsEnemyNearby != null) {
                    this.ARFPIsEnemyNearby(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 22 uses the same order and is independent of the id 13 reset.
            case 22:
              {
                if(this.ARFIdle != null) {
                    this.ARFIdle(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSIdle != null) {
                    this.ARFSIdle(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPIdle != null) {
                    this.ARFPIdle(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 20 uses the same order.
            case 20:
              {
                if(this.ARFEnemyInRange != null) {
                    this.ARFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSEnemyInRange != null) {
                    this.ARFSEnemyInRange(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPEnemyInRange != null) {
                    this.ARFPEnemyInRange(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 21 uses the same order.
            case 21:
              {
                if(this.ARFAttackEnemy != null) {
                    this.ARFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSAttackEnemy != null) {
                    this.ARFSAttackEnemy(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPAttackEnemy != null) {
                    this.ARFPAttackEnemy(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 9 is reset by Reset5 whenever the move-order condition finishes or its branch is
            // reset after running.
            case 9:
              {
                if(this.ARFHasMoveOrder != null) {
                    this.ARFHasMoveOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSHasMoveOrder != null) {
                    this.ARFSHasMoveOrder(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPHasMoveOrder != null) {
                    this.ARFPHasMoveOrder(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 11 is reset by Reset6, after the general-attack condition finishes or its branch
            // resets.
            case 11:
              {
                if(this.ARFHasGeneralAttackOrder != null) {
                    this.ARFHasGeneralAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSHasGeneralAttackOrder != null) {
                    this.ARFSHasGeneralAttackOrder(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPHasGeneralAttackOrder != null) {
                    this.ARFPHasGeneralAttackOrder(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 12 is reset by Reset7, after the target-attack condition finishes or its branch
            // resets.
            case 12:
              {
                if(this.ARFHasTargetAttackOrder != null) {
                    this.ARFHasTargetAttackOrder(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSHasTargetAttackOrder != null) {
                    this.ARFSHasTargetAttackOrder(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPHasTargetAttackOrder != null) {
                    this.ARFPHasTargetAttackOrder(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 13 is reset by Reset8, after the idle condition finishes or its branch resets.
            case 13:
              {
                if(this.ARFIsIdle != null) {
                    this.ARFIsIdle(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSIsIdle != null) {
                    this.ARFSIsIdle(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPIsIdle != null) {
                    this.ARFPIsIdle(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            // Id 14 is reset by Reset9. Because that leaf resets on every final result, this runs
            // each time the id 14 check finishes.
            case 14:
              {
                if(this.ARFIsDead != null) {
                    this.ARFIsDead(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFSIsDead != null) {
                    this.ARFSIsDead(sender);
                    this.activeID = -1;
                    return;
                }
                if(this.ARFPIsDead != null) {
                    this.ARFPIsDead(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
              }
            
            }
            // Fallback reset for ids with no reset callback. It is also used for any id outside
            // the listed cases.
            agent.Reset(sender);
            // The id is cleared after agent.Reset returns, so the agent can read ActiveID during
            // the call.
            this.activeID = -1;
            return;
        }

        /// <summary>
        /// Registers the full-signature init callback. A non-null value clears the short form for
        /// the same id, so at most one init form is active. Null clears only this slot and leaves
        /// any short form in place.
        /// </summary>
        public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
            // Each case stores the delegate in the init slot for that id. The ids accepted here
            // are exactly the 15 ids handled by TickAgent.
            switch (id)
            {
            case 3:
              {
                // For id 3 the value is stored even when it is null, so passing null removes a
                // previously registered full init.
                this.AIFMoveToWaypoint = init;
                // The short form is cleared only for a non-null value. Example: a short init is
                // stored, then SetInitForward(3, (TickForward)null) is called. The short init
                // stays and still runs on the first tick.
                if(init != null) {
                    this.AIFSMoveToWaypoint = null;
                }
                break;
              }
            // Id 15 uses the same store-then-clear rule as id 3.
            case 15:
              {
                this.AIFHasValidPath = init;
                if(init != null) {
                    this.AIFSHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.AIFUpdatePath = init;
                if(init != null) {
                    this.AIFSUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.AIFIsTargetInRange = init;
                if(init != null) {
                    this.AIFSIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.AIFAttackTarget = init;
                if(init != null) {
                    this.AIFSAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.AIFUpdateTargetPath = init;
                if(init != null) {
                    this.AIFSUpdateTargetPath = null;
                }
                break;
              }
            // Id 1 uses the same rule. It has no link to the order of the cases.
            case 1:
              {
                this.AIFIsEnemyNearby = init;
                if(init != null) {
                    this.AIFSIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.AIFIdle = init;
                if(init != null) {
                    this.AIFSIdle = null;
                }
                break;
              }
            case 20:
              {
                this.AIFEnemyInRange = init;
                if(init != null) {
                    this.AIFSEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.AIFAttackEnemy = init;
                if(init != null) {
                    this.AIFSAttackEnemy = null;
                }
                break;
              }
            // Id 9 is the id ticked by the move-order leaf, so an init registered here runs on
            // that leaf's first tick of each run.
            case 9:
              {
                this.AIFHasMoveOrder = init;
                if(init != null) {
                    this.AIFSHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.AIFHasGeneralAttackOrder = init;
                if(init != null) {
                    this.AIFSHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.AIFHasTargetAttackOrder = init;
                if(init != null) {
                    this.AIFSHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.AIFIsIdle = init;
                if(init != null) {
                    this.AIFSIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.AIFIsDead = init;
                if(init != null) {
                    this.AIFSIsDead = null;
                }
                break;
              }
            // Ids this tree does not use are logged and ignored, not stored.
            default:
              {
                // No slot changes and no exception is thrown. The logged text includes the results
                // of BLSquadBehaveLibrary.IsAction and IsDecorator for the id.
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Registers the full-signature tick callback. A non-null value clears the short and
        /// property forms for the id, and null removes only this form.
        /// </summary>
        public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
            // A non-null value here makes the full-signature tick the only tick form stored for
            // the id. TickAgent checks this form first anyway.
            switch (id)
            {
            case 3:
              {
                // The value is stored even when it is null, which removes a full tick registered
                // earlier.
                this.ATFMoveToWaypoint = tick;
                // Example: after SetTickForward(3, shortCb) and then SetTickForward(3, fullCb),
                // ATFSMoveToWaypoint is null and only fullCb runs. If SetTickForward(3,
                // (TickForward)null) is then called, id 3 has no tick form left, and TickAgent
                // falls back to agent.Tick.
                if(tick != null) {
                    this.ATFSMoveToWaypoint = null;
                }
                // The same non-null test is repeated for the property slot. Both competing forms
                // are cleared together or not at all.
                if(tick != null) {
                    this.ATFPMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ATFHasValidPath = tick;
                if(tick != null) {
                    this.ATFSHasValidPath = null;
                }
                if(tick != null) {
                    this.ATFPHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ATFUpdatePath = tick;
                if(tick != null) {
                    this.ATFSUpdatePath = null;
                }
                if(tick != null) {
                    this.ATFPUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ATFIsTargetInRange = tick;
                if(tick != null) {
                    this.ATFSIsTargetInRange = null;
                }
                if(tick != null) {
                    this.ATFPIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ATFAttackTarget = tick;
                if(tick != null) {
                    this.ATFSAttackTarget = null;
                }
                if(tick != null) {
                    this.ATFPAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ATFUpdateTargetPath = tick;
                if(tick != null) {
                    this.ATFSUpdateTargetPath = null;
                }
                if(tick != null) {
                    this.ATFPUpdateTargetPath = null;
                }
                break;
              }
            // Id 1 uses the same rule as id 3: the new form is stored, and non-null clears the
            // short and property ticks.
            case 1:
              {
                this.ATFIsEnemyNearby = tick;
                if(tick != null) {
                    this.ATFSIsEnemyNearby = null;
                }
                if(tick != null) {
                    this.ATFPIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ATFIdle = tick;
                if(tick != null) {
                    this.ATFSIdle = null;
                }
                if(tick != null) {
                    this.ATFPIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ATFEnemyInRange = tick;
                if(tick != null) {
                    this.ATFSEnemyInRange = null;
                }
                if(tick != null) {
                    this.ATFPEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ATFAttackEnemy = tick;
                if(tick != null) {
                    this.ATFSAttackEnemy = null;
                }
                if(tick != null) {
                    this.ATFPAttackEnemy = null;
                }
                break;
              }
            // Id 9 is ticked by the move-order leaf, so a tick registered here decides whether the
            // move-order branch is entered.
            case 9:
              {
                this.ATFHasMoveOrder = tick;
                if(tick != null) {
                    this.ATFSHasMoveOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ATFHasGeneralAttackOrder = tick;
                if(tick != null) {
                    this.ATFSHasGeneralAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ATFHasTargetAttackOrder = tick;
                if(tick != null) {
                    this.ATFSHasTargetAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ATFIsIdle = tick;
                if(tick != null) {
                    this.ATFSIsIdle = null;
                }
                if(tick != null) {
                    this.ATFPIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ATFIsDead = tick;
                if(tick != null) {
                    this.ATFSIsDead = null;
                }
                if(tick != null) {
                    this.ATFPIsDead = null;
                }
                break;
              }
            default:
              {
                // An unknown id is only logged. The tree keeps running, and any tick of that id
                // would reach the default of TickAgent and go to agent.Tick.
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Registers the full-signature reset callback, with the same rule: non-null clears the
        /// short and property forms, and null removes only this form.
        /// </summary>
        public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
            // The cases match ResetAgent's ids one for one. A reset registered for any other id is
            // logged and dropped.
            switch (id)
            {
            case 3:
              {
                // Storing null removes the full reset for id 3 without touching a short or
                // property reset.
                this.ARFMoveToWaypoint = reset;
                if(reset != null) {
                    this.ARFSMoveToWaypoint = null;
                }
                // Both clears depend on the same non-null test, so at most one reset form stays
                // active after a non-null registration.
                if(reset != null) {
                    this.ARFPMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ARFHasValidPath = reset;
                if(reset != null) {
                    this.ARFSHasValidPath = null;
                }
                if(reset != null) {
                    this.ARFPHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ARFUpdatePath = reset;
                if(reset != null) {
                    this.ARFSUpdatePath = null;
                }
                if(reset != null) {
                    this.ARFPUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ARFIsTargetInRange = reset;
                if(reset != null) {
                    this.ARFSIsTargetInRange = null;
                }
                if(reset != null) {
                    this.ARFPIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ARFAttackTarget = reset;
                if(reset != null) {
                    this.ARFSAttackTarget = null;
                }
                if(reset != null) {
                    this.ARFPAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ARFUpdateTargetPath = reset;
                if(reset != null) {
                    this.ARFSUpdateTargetPath = null;
                }
                if(reset != null) {
                    this.ARFPUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.ARFIsEnemyNearby = reset;
                if(reset != null) {
                    this.ARFSIsEnemyNearby = null;
                }
                if(reset != null) {
                    this.ARFPIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ARFIdle = reset;
                if(reset != null) {
                    this.ARFSIdle = null;
                }
                if(reset != null) {
                    this.ARFPIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ARFEnemyInRange = reset;
                if(reset != null) {
                    this.ARFSEnemyInRange = null;
                }
                if(reset != null) {
                    this.ARFPEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ARFAttackEnemy = reset;
                if(reset != null) {
                    this.ARFSAttackEnemy = null;
                }
                if(reset != null) {
                    this.ARFPAttackEnemy = null;
                }
                break;
              }
            // Id 9's reset runs from Reset5. A reset registered here is called every time the
            // move-order condition finishes.
            case 9:
              {
                this.ARFHasMoveOrder = reset;
                if(reset != null) {
                    this.ARFSHasMoveOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ARFHasGeneralAttackOrder = reset;
                if(reset != null) {
                    this.ARFSHasGeneralAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ARFHasTargetAttackOrder = reset;
                if(reset != null) {
                    this.ARFSHasTargetAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ARFIsIdle = reset;
                if(reset != null) {
                    this.ARFSIsIdle = null;
                }
                if(reset != null) {
                    this.ARFPIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ARFIsDead = reset;
                if(reset != null) {
                    this.ARFSIsDead = null;
                }
                if(reset != null) {
                    this.ARFPIsDead = null;
                }
                break;
              }
            default:
              {
                // The id and the library's classification are logged, and nothing is stored.
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Short-form init registration, taking only sender. A non-null value clears the
        /// full-signature init for the same id.
        /// </summary>
        public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
            // This overload has the same shape as the full-signature init setter, with the roles
            // reversed: a non-null short init clears the full one.
            switch (id)
            {
            case 3:
              {
                // Storing null removes only the short init for id 3, leaving any full init in
                // place.
                this.AIFSMoveToWaypoint = init;
                if(init != null) {
                    this.AIFMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.AIFSHasValidPath = init;
                if(init != null) {
                    this.AIFHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.AIFSUpdatePath = init;
                if(init != null) {
                    this.AIFUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.AIFSIsTargetInRange = init;
                if(init != null) {
                    this.AIFIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.AIFSAttackTarget = init;
                if(init != null) {
                    this.AIFAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.AIFSUpdateTargetPath = init;
                if(init != null) {
                    this.AIFUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.AIFSIsEnemyNearby = init;
                if(init != null) {
                    this.AIFIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.AIFSIdle = init;
                if(init != null) {
                    this.AIFIdle = null;
                }
                break;
              }
            case 20:
              {
                this.AIFSEnemyInRange = init;
                if(init != null) {
                    this.AIFEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.AIFSAttackEnemy = init;
                if(init != null) {
                    this.AIFAttackEnemy = null;
                }
                break;
              }
            // Id 9's init runs on the first tick of the move-order leaf. With only this short form
            // stored, the callback sees the sender but not the agent or data.
            case 9:
              {
                this.AIFSHasMoveOrder = init;
                if(init != null) {
                    this.AIFHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.AIFSHasGeneralAttackOrder = init;
                if(init != null) {
                    this.AIFHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.AIFSHasTargetAttackOrder = init;
                if(init != null) {
                    this.AIFHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.AIFSIsIdle = init;
                if(init != null) {
                    this.AIFIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.AIFSIsDead = init;
                if(init != null) {
                    this.AIFIsDead = null;
                }
                break;
              }
            default:
              {
                // Unknown ids are logged and ignored, with the same message text as the
                // full-signature init setter.
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Short-form tick registration. A non-null value clears the full and property forms for
        /// the id.
        /// </summary>
        public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
            // After a non-null registration here, TickAgent reaches the short form because the
            // full form, checked first, has been cleared.
            switch (id)
            {
            case 3:
              {
                // The value is stored even when it is null, so this overload can also remove a
                // short tick.
                this.ATFSMoveToWaypoint = tick;
                if(tick != null) {
                    this.ATFMoveToWaypoint = null;
                }
                if(tick != null) {
                    this.ATFPMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ATFSHasValidPath = tick;
                if(tick != null) {
                    this.ATFHasValidPath = null;
                }
                if(tick != null) {
                    this.ATFPHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ATFSUpdatePath = tick;
                if(tick != null) {
                    this.ATFUpdatePath = null;
                }
                if(tick != null) {
                    this.ATFPUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ATFSIsTargetInRange = tick;
                if(tick != null) {
                    this.ATFIsTargetInRange = null;
                }
                if(tick != null) {
                    this.ATFPIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ATFSAttackTarget = tick;
                if(tick != null) {
                    this.ATFAttackTarget = null;
                }
                if(tick != null) {
                    this.ATFPAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ATFSUpdateTargetPath = tick;
                if(tick != null) {
                    this.ATFUpdateTargetPath = null;
                }
                if(tick != null) {
                    this.ATFPUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.ATFSIsEnemyNearby = tick;
                if(tick != null) {
                    this.ATFIsEnemyNearby = null;
                }
                if(tick != null) {
                    this.ATFPIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ATFSIdle = tick;
                if(tick != null) {
                    this.ATFIdle = null;
                }
                if(tick != null) {
                    this.ATFPIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ATFSEnemyInRange = tick;
                if(tick != null) {
                    this.ATFEnemyInRange = null;
                }
                if(tick != null) {
                    this.ATFPEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ATFSAttackEnemy = tick;
                if(tick != null) {
                    this.ATFAttackEnemy = null;
                }
                if(tick != null) {
                    this.ATFPAttackEnemy = null;
                }
                break;
              }
            // Id 9 uses the same rule. It is one of the five ids ticked by this file's leaves.
            case 9:
              {
                this.ATFSHasMoveOrder = tick;
                if(tick != null) {
                    this.ATFHasMoveOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ATFSHasGeneralAttackOrder = tick;
                if(tick != null) {
                    this.ATFHasGeneralAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ATFSHasTargetAttackOrder = tick;
                if(tick != null) {
                    this.ATFHasTargetAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFPHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ATFSIsIdle = tick;
                if(tick != null) {
                    this.ATFIsIdle = null;
                }
                if(tick != null) {
                    this.ATFPIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ATFSIsDead = tick;
                if(tick != null) {
                    this.ATFIsDead = null;
                }
                if(tick != null) {
                    this.ATFPIsDead = null;
                }
                break;
              }
            default:
              {
                // Unknown ids are logged and ignored, with the same message as the full-signature
                // tick setter.
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Short-form reset registration. A non-null value clears the full and property forms for
        /// the id.
        /// </summary>
        public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
            // A non-null short reset clears the full and property resets for the id, so ResetAgent
            // calls only this form.
            switch (id)
            {
            case 3:
              {
                // Storing null here removes only the short reset.
                this.ARFSMoveToWaypoint = reset;
                if(reset != null) {
                    this.ARFMoveToWaypoint = null;
                }
                if(reset != null) {
                    this.ARFPMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ARFSHasValidPath = reset;
                if(reset != null) {
                    this.ARFHasValidPath = null;
                }
                if(reset != null) {
                    this.ARFPHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ARFSUpdatePath = reset;
                if(reset != null) {
                    this.ARFUpdatePath = null;
                }
                if(reset != null) {
                    this.ARFPUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ARFSIsTargetInRange = reset;
                if(reset != null) {
                    this.ARFIsTargetInRange = null;
                }
                if(reset != null) {
                    this.ARFPIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ARFSAttackTarget = reset;
                if(reset != null) {
                    this.ARFAttackTarget = null;
                }
                if(reset != null) {
                    this.ARFPAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ARFSUpdateTargetPath = reset;
                if(reset != null) {
                    this.ARFUpdateTargetPath = null;
                }
                if(reset != null) {
                    this.ARFPUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.ARFSIsEnemyNearby = reset;
                if(reset != null) {
                    this.ARFIsEnemyNearby = null;
                }
                if(reset != null) {
                    this.ARFPIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ARFSIdle = reset;
                if(reset != null) {
                    this.ARFIdle = null;
                }
                if(reset != null) {
                    this.ARFPIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ARFSEnemyInRange = reset;
                if(reset != null) {
                    this.ARFEnemyInRange = null;
                }
                if(reset != null) {
                    this.ARFPEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ARFSAttackEnemy = reset;
                if(reset != null) {
                    this.ARFAttackEnemy = null;
                }
                if(reset != null) {
                    this.ARFPAttackEnemy = null;
                }
                break;
              }
            // Id 9 uses the same rule. Its reset runs from Reset5.
            case 9:
              {
                this.ARFSHasMoveOrder = reset;
                if(reset != null) {
                    this.ARFHasMoveOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ARFSHasGeneralAttackOrder = reset;
                if(reset != null) {
                    this.ARFHasGeneralAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ARFSHasTargetAttackOrder = reset;
                if(reset != null) {
                    this.ARFHasTargetAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFPHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ARFSIsIdle = reset;
                if(reset != null) {
                    this.ARFIsIdle = null;
                }
                if(reset != null) {
                    this.ARFPIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ARFSIsDead = reset;
                if(reset != null) {
                    this.ARFIsDead = null;
                }
                if(reset != null) {
                    this.ARFPIsDead = null;
                }
                break;
              }
            default:
              {
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Property-getter tick registration. A non-null value clears the full and short forms for
        /// the id.
        /// </summary>
        public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
            // ReflectForwards uses this overload when a BehaveResult property's getter stands in
            // for a missing tick method.
            switch (id)
            {
            case 3:
              {
                // The property-getter delegate is stored even when it is null. A non-null value
                // clears the full and short ticks, so TickAgent reaches it as the last check.
                this.ATFPMoveToWaypoint = tick;
                if(tick != null) {
                    this.ATFMoveToWaypoint = null;
                }
                if(tick != null) {
                    this.ATFSMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ATFPHasValidPath = tick;
                if(tick != null) {
                    this.ATFHasValidPath = null;
                }
                if(tick != null) {
                    this.ATFSHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ATFPUpdatePath = tick;
                if(tick != null) {
                    this.ATFUpdatePath = null;
                }
                if(tick != null) {
                    this.ATFSUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ATFPIsTargetInRange = tick;
                if(tick != null) {
                    this.ATFIsTargetInRange = null;
                }
                if(tick != null) {
                    this.ATFSIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ATFPAttackTarget = tick;
                if(tick != null) {
                    this.ATFAttackTarget = null;
                }
                if(tick != null) {
                    this.ATFSAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ATFPUpdateTargetPath = tick;
                if(tick != null) {
                    this.ATFUpdateTargetPath = null;
                }
                if(tick != null) {
                    this.ATFSUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.ATFPIsEnemyNearby = tick;
                if(tick != null) {
                    this.ATFIsEnemyNearby = null;
                }
                if(tick != null) {
                    this.ATFSIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ATFPIdle = tick;
                if(tick != null) {
                    this.ATFIdle = null;
                }
                if(tick != null) {
                    this.ATFSIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ATFPEnemyInRange = tick;
                if(tick != null) {
                    this.ATFEnemyInRange = null;
                }
                if(tick != null) {
                    this.ATFSEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ATFPAttackEnemy = tick;
                if(tick != null) {
                    this.ATFAttackEnemy = null;
                }
                if(tick != null) {
                    this.ATFSAttackEnemy = null;
                }
                break;
              }
            // Id 9 uses the same rule. A property-based condition then answers the move-order
            // check with no arguments.
            case 9:
              {
                this.ATFPHasMoveOrder = tick;
                if(tick != null) {
                    this.ATFHasMoveOrder = null;
                }
                if(tick != null) {
                    this.ATFSHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ATFPHasGeneralAttackOrder = tick;
                if(tick != null) {
                    this.ATFHasGeneralAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFSHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ATFPHasTargetAttackOrder = tick;
                if(tick != null) {
                    this.ATFHasTargetAttackOrder = null;
                }
                if(tick != null) {
                    this.ATFSHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ATFPIsIdle = tick;
                if(tick != null) {
                    this.ATFIsIdle = null;
                }
                if(tick != null) {
                    this.ATFSIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ATFPIsDead = tick;
                if(tick != null) {
                    this.ATFIsDead = null;
                }
                if(tick != null) {
                    this.ATFSIsDead = null;
                }
                break;
              }
            default:
              {
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Property-setter reset registration. A non-null value clears the full and short forms for
        /// the id.
        /// </summary>
        public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
            // ReflectForwards uses this overload when a property setter stands in for a missing
            // reset method.
            switch (id)
            {
            case 3:
              {
                // The setter delegate is stored even when it is null. A non-null value clears the
                // full and short resets for id 3.
                this.ARFPMoveToWaypoint = reset;
                if(reset != null) {
                    this.ARFMoveToWaypoint = null;
                }
                if(reset != null) {
                    this.ARFSMoveToWaypoint = null;
                }
                break;
              }
            case 15:
              {
                this.ARFPHasValidPath = reset;
                if(reset != null) {
                    this.ARFHasValidPath = null;
                }
                if(reset != null) {
                    this.ARFSHasValidPath = null;
                }
                break;
              }
            case 16:
              {
                this.ARFPUpdatePath = reset;
                if(reset != null) {
                    this.ARFUpdatePath = null;
                }
                if(reset != null) {
                    this.ARFSUpdatePath = null;
                }
                break;
              }
            case 17:
              {
                this.ARFPIsTargetInRange = reset;
                if(reset != null) {
                    this.ARFIsTargetInRange = null;
                }
                if(reset != null) {
                    this.ARFSIsTargetInRange = null;
                }
                break;
              }
            case 18:
              {
                this.ARFPAttackTarget = reset;
                if(reset != null) {
                    this.ARFAttackTarget = null;
                }
                if(reset != null) {
                    this.ARFSAttackTarget = null;
                }
                break;
              }
            case 19:
              {
                this.ARFPUpdateTargetPath = reset;
                if(reset != null) {
                    this.ARFUpdateTargetPath = null;
                }
                if(reset != null) {
                    this.ARFSUpdateTargetPath = null;
                }
                break;
              }
            case 1:
              {
                this.ARFPIsEnemyNearby = reset;
                if(reset != null) {
                    this.ARFIsEnemyNearby = null;
                }
                if(reset != null) {
                    this.ARFSIsEnemyNearby = null;
                }
                break;
              }
            case 22:
              {
                this.ARFPIdle = reset;
                if(reset != null) {
                    this.ARFIdle = null;
                }
                if(reset != null) {
                    this.ARFSIdle = null;
                }
                break;
              }
            case 20:
              {
                this.ARFPEnemyInRange = reset;
                if(reset != null) {
                    this.ARFEnemyInRange = null;
                }
                if(reset != null) {
                    this.ARFSEnemyInRange = null;
                }
                break;
              }
            case 21:
              {
                this.ARFPAttackEnemy = reset;
                if(reset != null) {
                    this.ARFAttackEnemy = null;
                }
                if(reset != null) {
                    this.ARFSAttackEnemy = null;
                }
                break;
              }
            // Id 9 uses the same rule. The setter is then called with Success each time the
            // move-order condition resets.
            case 9:
              {
                this.ARFPHasMoveOrder = reset;
                if(reset != null) {
                    this.ARFHasMoveOrder = null;
                }
                if(reset != null) {
                    this.ARFSHasMoveOrder = null;
                }
                break;
              }
            case 11:
              {
                this.ARFPHasGeneralAttackOrder = reset;
                if(reset != null) {
                    this.ARFHasGeneralAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFSHasGeneralAttackOrder = null;
                }
                break;
              }
            case 12:
              {
                this.ARFPHasTargetAttackOrder = reset;
                if(reset != null) {
                    this.ARFHasTargetAttackOrder = null;
                }
                if(reset != null) {
                    this.ARFSHasTargetAttackOrder = null;
                }
                break;
              }
            case 13:
              {
                this.ARFPIsIdle = reset;
                if(reset != null) {
                    this.ARFIsIdle = null;
                }
                if(reset != null) {
                    this.ARFSIsIdle = null;
                }
                break;
              }
            case 14:
              {
                this.ARFPIsDead = reset;
                if(reset != null) {
                    this.ARFIsDead = null;
                }
                if(reset != null) {
                    this.ARFSIsDead = null;
                }
                break;
              }
            default:
              {
                // Unknown ids are logged and ignored, with the same message as the other reset
                // setters.
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
                break;
              }
            }
            return;
        }

        /// <summary>
        /// Reflect agent implementation to find forwards for this tree.
        /// 
        /// For example, any method named InitDoSomethingAction will be automatically reflected as the init method
        /// for the DoSomethingAction ActionTask. Similarly, the return type of TickDoSomethingAction should be
        /// BehaveResult, and the return type of ResetDoSomethingAction should be void.
        /// </summary>
        /// <param name="target">Target agent to reflect for forwards.</param>
        public override void ReflectForwards(object target) {
            // A null target registers nothing and leaves any existing callbacks in place. Existing
            // callbacks are not cleared first, so an action whose methods are missing keeps
            // whatever was registered before.
            if(target != null) {
                // The lookups use the runtime type of the target. Public instance methods
                // inherited from base classes are found as well, while static methods are not,
                // because only Instance and Public are requested.
                System.Type agentType = target.GetType();
                // These three locals and prop are reused for every action below. Each is assigned
                // again at the start of its block, so no value carries over from the previous
                // action.
                System.Reflection.MethodInfo initMethod, tickMethod, resetMethod;
                System.Reflection.PropertyInfo prop;
                // These flags record which form was found for the current action, so the matching
                // delegate type is built. They are cleared before each following action, because a
                // stale true would build the wrong delegate type and CreateDelegate would throw.
                bool ShortMethodInit = false;
                bool ShortMethodTick = false;
                bool ShortMethodReset = false;
                bool PropertyTick = false;
                bool PropertyReset = false;
                // Lookup for each action tries the full signature (Tree, string, float, IAgent,
                // object) first. The match must be a public instance method.
                initMethod = agentType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                // A method with the right name and parameters but the wrong return type is treated
                // as absent. Init and tick must return BehaveResult; reset must return void.
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                // Names are matched case-sensitively, since IgnoreCase is not requested.
                // TickmoveToWaypointAction would not be found.
                tickMethod = agentType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                // A reset method must return void. A full-signature Reset method that returns
                // BehaveResult is discarded here and is not tried as a short form either, because
                // the short lookup also requires void.
                resetMethod = agentType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                // The short form taking only a Tree is tried only when no full-signature method
                // qualified, so the full form wins when both exist.
                if(initMethod == null) {
                    // The short form is a one-parameter method taking the sender tree.
                    initMethod = agentType.GetMethod("InitMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    // The flag records which delegate type to build further down. It is set only
                    // on this path, so a full-signature match leaves it false.
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetMoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // A public BehaveResult property named after the action is the last resort. Its
                // getter becomes the tick and its setter the reset. There is no property form for
                // init.
                prop = agentType.GetProperty("MoveToWaypointAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                // The property must be public, non-indexed and typed BehaveResult. A property of
                // another type with the same name is not returned.
                if(prop != null) {
                    if(tickMethod == null) {
                        // GetGetMethod without arguments returns only a public getter. A property
                        // whose getter is not public gives null here, so no tick is registered
                        // even though PropertyTick is set.
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    // If the property has no setter, GetSetMethod gives null and no reset is
                    // registered, even though PropertyReset is set.
                    if(resetMethod == null) {
                        // This check does not depend on the tick check above. The property's
                        // setter can serve as the reset even when a tick method was found by name.
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                // Delegates are bound to target, so the callbacks act on that agent instance only.
                // The action id passed to the setters must match the ids used by the leaf nodes
                // and by TickAgent.
                if(initMethod != null) {
                    // Each kind is registered independently. For example, a full-signature init, a
                    // short tick and a property setter reset can all be bound for the same id.
                    if(ShortMethodInit) {
                        this.SetInitForward(3, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(3, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    // PropertyTick is tested before ShortMethodTick. Only one of the two can be
                    // true here, because the property is used only when no method was found.
                    if(PropertyTick) {
                        this.SetTickForward(3, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(3, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(3, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                // If no reset member exists, nothing is registered, and any reset callback stored
                // earlier for id 3 stays in place.
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(3, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(3, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                // From here the same lookup repeats for each action with its own name and id:
                // HasValidPath 15, UpdatePath 16, IsTargetInRange 17, AttackTarget 18,
                // UpdateTargetPath 19, IsEnemyNearby 1, Idle 22, EnemyInRange 20, AttackEnemy 21,
                // HasMoveOrder 9, HasGeneralAttackOrder 11, HasTargetAttackOrder 12, IsIdle 13,
                // IsDead 14.
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The HasValidPath block is bound to id 15. It repeats the id 3 steps with its own
                // names: three full-signature lookups, short lookups for whatever is still
                // missing, then the property.
                initMethod = agentType.GetMethod("InitHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetHasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 15, a property named HasValidPathAction supplies the tick and reset only
                // if the methods were not found.
                prop = agentType.GetProperty("HasValidPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                // For id 15, the init is registered in short or full form depending on which
                // lookup matched. There is no property form for init.
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(15, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(15, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(15, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(15, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(15, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(15, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(15, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(15, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The UpdatePath block is bound to id 16. Each action makes at least four lookups
                // (three full, one property) and at most seven. Across the 15 actions that is 60
                // to 105 reflection lookups per call.
                initMethod = agentType.GetMethod("InitUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetUpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 16, a write-only UpdatePathAction property gives a null getter. The tick
                // is then left unregistered, while its setter can still become the reset.
                prop = agentType.GetProperty("UpdatePathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(16, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(16, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(16, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(16, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(16, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(16, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(16, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(16, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The IsTargetInRange block is bound to id 17 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetIsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 17, a property supplies only the parts that no method supplied. A
                // property never overrides a method found by name.
                prop = agentType.GetProperty("IsTargetInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(17, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(17, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(17, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(17, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(17, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(17, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(17, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(17, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The AttackTarget block is bound to id 18 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetAttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 18, the property lookup happens every time, even when all three methods
                // were already found. Its result is then simply unused.
                prop = agentType.GetProperty("AttackTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(18, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(18, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(18, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(18, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(18, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(18, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(18, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(18, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The UpdateTargetPath block is bound to id 19 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetUpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // The property lookup for id 19 passes an empty parameter type array, so an
                // indexer with the same name would not match.
                prop = agentType.GetProperty("UpdateTargetPathAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(19, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(19, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(19, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(19, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(19, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(19, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(19, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(19, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The IsEnemyNearby block is bound to id 1 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetIsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 1, as for the others, binding to a property getter means the tick sees no
                // sender or parameters, only the agent's own state.
                prop = agentType.GetProperty("IsEnemyNearbyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(1, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(1, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(1, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(1, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(1, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(1, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(1, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(1, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The Idle block is bound to id 22, which is separate from the IsIdle block bound
                // to id 13 further down.
                initMethod = agentType.GetMethod("InitIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 22, a property named IdleAction is used. It would not also serve
                // IsIdleAction, because names must match exactly.
                prop = agentType.GetProperty("IdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(22, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(22, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(22, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(22, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(22, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(22, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(22, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(22, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The EnemyInRange block is bound to id 20 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetEnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 20, a property with a public setter but no public getter yields only a
                // reset.
                prop = agentType.GetProperty("EnemyInRangeAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(20, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(20, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(20, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(20, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(20, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(20, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(20, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(20, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The AttackEnemy block is bound to id 21 and uses the same lookup order.
                initMethod = agentType.GetMethod("InitAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetAttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 21, the five flags were cleared just above, so a short match found for id
                // 20 cannot change the delegate type chosen here.
                prop = agentType.GetProperty("AttackEnemyAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(21, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(21, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(21, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(21, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(21, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(21, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(21, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(21, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The HasMoveOrder block is bound to id 9, the id ticked by the move-order leaf.
                // Callbacks found here decide whether the move-order branch is entered.
                initMethod = agentType.GetMethod("InitHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetHasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 9, a property getter that returns Success or Failure at once makes the
                // condition finish in a single tick, with no Running phase.
                prop = agentType.GetProperty("HasMoveOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(9, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(9, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(9, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(9, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(9, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(9, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(9, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(9, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The HasGeneralAttackOrder block is bound to id 11, the general-attack condition
                // ticked by Tick6.
                initMethod = agentType.GetMethod("InitHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetHasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 11, the property fallback works the same as for the other actions.
                prop = agentType.GetProperty("HasGeneralAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(11, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(11, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(11, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(11, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(11, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(11, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(11, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(11, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The HasTargetAttackOrder block is bound to id 12, the target-attack condition
                // ticked by Tick7.
                initMethod = agentType.GetMethod("InitHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetHasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 12, a property with both public accessors supplies both tick and reset
                // when neither method exists.
                prop = agentType.GetProperty("HasTargetAttackOrderAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(12, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(12, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(12, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(12, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(12, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(12, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(12, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(12, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The IsIdle block is bound to id 13, the idle-branch condition ticked by Tick8.
                initMethod = agentType.GetMethod("InitIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetIsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 13, the property name is IsIdleAction. Id 22 uses IdleAction.
                prop = agentType.GetProperty("IsIdleAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(13, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(13, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(13, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(13, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(13, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(13, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(13, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(13, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
                ShortMethodInit = false;
                ShortMethodTick = false;
                ShortMethodReset = false;
                PropertyTick = false;
                PropertyReset = false;
                // The IsDead block is bound to id 14, the root selector's first check, ticked by
                // Tick9.
                initMethod = agentType.GetMethod("InitIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    initMethod = null;
                }
                tickMethod = agentType.GetMethod("TickIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                    tickMethod = null;
                }
                resetMethod = agentType.GetMethod("ResetIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
                if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                    resetMethod = null;
                }
                if(initMethod == null) {
                    initMethod = agentType.GetMethod("InitIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        initMethod = null;
                    }
                    ShortMethodInit = (initMethod != null);
                }
                if(tickMethod == null) {
                    tickMethod = agentType.GetMethod("TickIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
                        tickMethod = null;
                    }
                    ShortMethodTick = (tickMethod != null);
                }
                if(resetMethod == null) {
                    resetMethod = agentType.GetMethod("ResetIsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Behave.Runtime.Tree)}, null);
                    if(resetMethod == null || resetMethod.ReturnType != typeof(void)) {
                        resetMethod = null;
                    }
                    ShortMethodReset = (resetMethod != null);
                }
                // For id 14, the property fallback works as above. A getter here is read every
                // time the selector starts from child 0.
                prop = agentType.GetProperty("IsDeadAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{  }, null);
                if(prop != null) {
                    if(tickMethod == null) {
                        tickMethod = prop.GetGetMethod();
                        PropertyTick = true;
                    }
                    if(resetMethod == null) {
                        resetMethod = prop.GetSetMethod();
                        PropertyReset = true;
                    }
                }
                if(initMethod != null) {
                    if(ShortMethodInit) {
                        this.SetInitForward(14, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod)));
                    }
                    else {
                        this.SetInitForward(14, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod)));
                    }
                }
                if(tickMethod != null) {
                    if(PropertyTick) {
                        this.SetTickForward(14, (Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod)));
                    }
                    else if(ShortMethodTick) {
                        this.SetTickForward(14, (Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod)));
                    }
                    else {
                        this.SetTickForward(14, (Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod)));
                    }
                }
                if(resetMethod != null) {
                    if(PropertyReset) {
                        this.SetResetForward(14, (Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod)));
                    }
                    else if(ShortMethodReset) {
                        this.SetResetForward(14, (Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod)));
                    }
                    else {
                        this.SetResetForward(14, (Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod)));
                    }
                }
            }
            // With a null target, execution skips straight to here and nothing is registered or
            // cleared.
            return;
        }

        /// <summary>
        /// Removes every registered callback. Afterwards every TickAgent and ResetAgent call falls
        /// back to agent.Tick and agent.Reset.
        /// </summary>
        public override void ResetForwards() {
            // Only callbacks are cleared. The idx, rst and init fields keep their values, so a
            // branch that was Running continues on the next tick through agent.Tick and
            // agent.Reset.
            this.AIFMoveToWaypoint = null;
            this.AIFSMoveToWaypoint = null;
            this.ATFMoveToWaypoint = null;
            this.ATFSMoveToWaypoint = null;
            this.ATFPMoveToWaypoint = null;
            this.ARFMoveToWaypoint = null;
            this.ARFSMoveToWaypoint = null;
            this.ARFPMoveToWaypoint = null;
            // The id 15 slots are cleared as well as those of the leaf ids. All 15 groups, eight
            // slots each, are set to null.
            this.AIFHasValidPath = null;
            this.AIFSHasValidPath = null;
            this.ATFHasValidPath = null;
            this.ATFSHasValidPath = null;
            this.ATFPHasValidPath = null;
            this.ARFHasValidPath = null;
            this.ARFSHasValidPath = null;
            this.ARFPHasValidPath = null;
            this.AIFUpdatePath = null;
            this.AIFSUpdatePath = null;
            this.ATFUpdatePath = null;
            this.ATFSUpdatePath = null;
            this.ATFPUpdatePath = null;
            this.ARFUpdatePath = null;
            this.ARFSUpdatePath = null;
            this.ARFPUpdatePath = null;
            this.AIFIsTargetInRange = null;
            this.AIFSIsTargetInRange = null;
            this.ATFIsTargetInRange = null;
            this.ATFSIsTargetInRange = null;
            this.ATFPIsTargetInRange = null;
            this.ARFIsTargetInRange = null;
            this.ARFSIsTargetInRange = null;
            this.ARFPIsTargetInRange = null;
            this.AIFAttackTarget = null;
            this.AIFSAttackTarget = null;
            this.ATFAttackTarget = null;
            this.ATFSAttackTarget = null;
            this.ATFPAttackTarget = null;
            this.ARFAttackTarget = null;
            this.ARFSAttackTarget = null;
            this.ARFPAttackTarget = null;
            this.AIFUpdateTargetPath = null;
            this.AIFSUpdateTargetPath = null;
            this.ATFUpdateTargetPath = null;
            this.ATFSUpdateTargetPath = null;
            this.ATFPUpdateTargetPath = null;
            this.ARFUpdateTargetPath = null;
            this.ARFSUpdateTargetPath = null;
            this.ARFPUpdateTargetPath = null;
            // The id 1 slots are cleared here.
            this.AIFIsEnemyNearby = null;
            this.AIFSIsEnemyNearby = null;
            this.ATFIsEnemyNearby = null;
            this.ATFSIsEnemyNearby = null;
            this.ATFPIsEnemyNearby = null;
            this.ARFIsEnemyNearby = null;
            this.ARFSIsEnemyNearby = null;
            this.ARFPIsEnemyNearby = null;
            this.AIFIdle = null;
            this.AIFSIdle = null;
            this.ATFIdle = null;
            this.ATFSIdle = null;
            this.ATFPIdle = null;
            this.ARFIdle = null;
            this.ARFSIdle = null;
            this.ARFPIdle = null;
            this.AIFEnemyInRange = null;
            this.AIFSEnemyInRange = null;
            this.ATFEnemyInRange = null;
            this.ATFSEnemyInRange = null;
            this.ATFPEnemyInRange = null;
            this.ARFEnemyInRange = null;
            this.ARFSEnemyInRange = null;
            this.ARFPEnemyInRange = null;
            this.AIFAttackEnemy = null;
            this.AIFSAttackEnemy = null;
            this.ATFAttackEnemy = null;
            this.ATFSAttackEnemy = null;
            this.ATFPAttackEnemy = null;
            this.ARFAttackEnemy = null;
            this.ARFSAttackEnemy = null;
            this.ARFPAttackEnemy = null;
            // The id 9 slots are cleared here. After this the move-order condition is answered by
            // agent.Tick.
            this.AIFHasMoveOrder = null;
            this.AIFSHasMoveOrder = null;
            this.ATFHasMoveOrder = null;
            this.ATFSHasMoveOrder = null;
            this.ATFPHasMoveOrder = null;
            this.ARFHasMoveOrder = null;
            this.ARFSHasMoveOrder = null;
            this.ARFPHasMoveOrder = null;
            this.AIFHasGeneralAttackOrder = null;
            this.AIFSHasGeneralAttackOrder = null;
            this.ATFHasGeneralAttackOrder = null;
            this.ATFSHasGeneralAttackOrder = null;
            this.ATFPHasGeneralAttackOrder = null;
            this.ARFHasGeneralAttackOrder = null;
            this.ARFSHasGeneralAttackOrder = null;
            this.ARFPHasGeneralAttackOrder = null;
            this.AIFHasTargetAttackOrder = null;
            this.AIFSHasTargetAttackOrder = null;
            this.ATFHasTargetAttackOrder = null;
            this.ATFSHasTargetAttackOrder = null;
            this.ATFPHasTargetAttackOrder = null;
            this.ARFHasTargetAttackOrder = null;
            this.ARFSHasTargetAttackOrder = null;
            this.ARFPHasTargetAttackOrder = null;
            this.AIFIsIdle = null;
            this.AIFSIsIdle = null;
            this.ATFIsIdle = null;
            this.ATFSIsIdle = null;
            this.ATFPIsIdle = null;
            this.ARFIsIdle = null;
            this.ARFSIsIdle = null;
            this.ARFPIsIdle = null;
            // The id 14 slots are the last group cleared. After this the id 14 check also goes to
            // agent.Tick with only sender and init.
            this.AIFIsDead = null;
            this.AIFSIsDead = null;
            this.ATFIsDead = null;
            this.ATFSIsDead = null;
            this.ATFPIsDead = null;
            this.ARFIsDead = null;
            this.ARFSIsDead = null;
            this.ARFPIsDead = null;
            // To register callbacks again, call ReflectForwards or the setters. This method does
            // not do so itself.
            return;
        }

        /// <summary>
        /// Root selector. It tries its children in this fixed priority: dead check (id 14),
        /// move-order branch (Tick1), general-attack branch (Tick2), target-attack branch (Tick3),
        /// then idle branch (Tick4). idx0 is the child in progress and survives between ticks, so a
        /// Running child is resumed rather than re-checked from the top. Reordering the cases
        /// changes which order wins when several conditions hold at once.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            Behave.Runtime.BehaveResult selectorResult;
            // The flag is set before any child runs, so a Reset0 triggered later in this same call
            // actually does its work instead of returning early.
            this.rst0 = true;
            // Index 0 is the dead check. The default case is reached only if idx0 is outside 0 to
            // 4, and it fails the whole selector.
            switch(this.idx0) {
                // Child 0 is checked only when idx0 is 0. While a later branch is Running, the id
                // 14 check is not ticked again until the selector resets.
                case 0:
                    {
                        // Tick9 ticks the id 14 condition. It can return Running, in which case
                        // the selector waits on it with idx0 still 0.
                        selectorResult = this.Tick9(agent, sender, data);
                        break;
                    }
                case 1:
                    {
                        // Child 1 is the move-order sequence: condition id 9, then subtree ref10.
                        selectorResult = this.Tick1(agent, sender, data);
                        break;
                    }
                case 2:
                    {
                        selectorResult = this.Tick2(agent, sender, data);
                        break;
                    }
                case 3:
                    {
                        selectorResult = this.Tick3(agent, sender, data);
                        break;
                    }
                case 4:
                    {
                        // Child 4 is the idle sequence and the last option. Its Failure makes the
                        // whole selector fail.
                        selectorResult = this.Tick4(agent, sender, data);
                        break;
                    }
                default:
                    {
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }

            }
            // On Failure the selector moves to the next child, and on Success the whole selector
            // succeeds. Running falls through with idx0 unchanged, so the same child is ticked
            // again next time.
            switch (selectorResult) {
                case Behave.Runtime.BehaveResult.Failure: {
                    // Worked example: with idx0 at 1, the id 9 condition fails, so idx0 becomes 2
                    // and Tick0 recurses into Tick2. The id 11 condition then passes, Tick2
                    // returns Running, and this call returns Running with idx0 at 2. One tick
                    // makes at most three such recursive calls, after children 1, 2 and 3 fail.
                    this.idx0 = this.idx0 + 1;
                    // After the fifth child fails there are no options left. The selector resets
                    // and fails, so Tick() will also reset the tree when it is the root.
                    if(this.idx0 >= 5) {
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    // This switches on the child that just failed. After children 1 to 3 fail, the
                    // next child is ticked in the same call. After the last child (4) fails, idx0
                    // is already 5 and the guard above has returned. After child 0 (the dead
                    // check) fails, the call returns Running and the move-order branch starts on
                    // the following tick.
                    switch(this.idx0 - 1){
                        case 1:
                        {
                            return Tick0(agent, sender, data);
                        }
                        case 2:
                        {
                            return Tick0(agent, sender, data);
                        }
                        case 3:
                        {
                            return Tick0(agent, sender, data);
                        }
                        case 4:
                        {
                            return Tick0(agent, sender, data);
                        }
                        
                    }
                    // Reached only after the dead check (child 0) fails. The move-order branch
                    // waits for the next tick.
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Success: {
                    // A Success resets the selector, so idx0 returns to 0 and the next tick starts
                    // again from the id 14 check.
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                default:
                break;
            }
            // A Running child leaves idx0 unchanged, and the same child is ticked first next time.
            return Behave.Runtime.BehaveResult.Running;
        }

        /// <summary>
        /// rst0 is true only if Tick0 has run since the last reset. Without this guard, every
        /// nested Reset call would call the agent's reset callbacks again even though nothing was
        /// ticked. Every child is reset, not only the active one, and each child's own rst flag
        /// keeps that cheap.
        /// </summary>
        private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst0) {
                return;
            }
            // The index is cleared first. The children are then reset in child order: id 14 leaf,
            // move-order, general-attack, target-attack, idle.
            this.idx0 = 0;
            // Reset9 does work only if the id 14 leaf was ticked since its last reset. Otherwise
            // it returns at once.
            this.Reset9(agent, sender, data);
            this.Reset1(agent, sender, data);
            this.Reset2(agent, sender, data);
            this.Reset3(agent, sender, data);
            this.Reset4(agent, sender, data);
            // The flag is cleared last, after all children have been reset.
            this.rst0 = false;
        }

        /// <summary>
        /// Sequence for the move-order branch: condition id 9 (Tick5), then subtree ref10 (Tick10).
        /// Both must succeed for the branch to succeed, and any Failure fails the branch at once.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            Behave.Runtime.BehaveResult sequenceResult;
            // Marked before the step runs, so Reset1 inside this call is not skipped.
            this.rst1 = true;
            switch(this.idx1) {
                case 0:
                    {
                        // Step 0 ticks the id 9 condition through Tick5.
                        sequenceResult = this.Tick5(agent, sender, data);
                        break;
                    }
                case 1:
                    {
                        // Step 1 ticks subtree ref10 through Tick10. The condition is not
                        // rechecked while this step is Running.
                        sequenceResult = this.Tick10(agent, sender, data);
                        break;
                    }
                default:
                    {
                        Reset1(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }

            }
            switch (sequenceResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    // Example: the condition succeeds with idx1 at 0, so idx1 becomes 1 and
                    // Running is returned. Next tick ref10 returns Success, idx1 becomes 2, Reset1
                    // runs and Success goes up to Tick0, which resets and succeeds too.
                    this.idx1 = this.idx1 + 1;
                    if(this.idx1 >= 2) {
                        this.Reset1(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // When the condition succeeds, the call returns Running and the subtree
                    // starts on the next tick.
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    // A Failure from either step resets both children. The root selector then
                    // moves on to the general-attack branch.
                    Reset1(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            // A Running result from either step keeps idx1, so a Running condition is ticked again
            // next time with init false.
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst1) {
                return;
            }
            // Reset5 calls ResetAgent for id 9 only if that leaf ticked since its last reset.
            // Reset10 resets the subtree only if Tick10 ran.
            this.idx1 = 0;
            this.Reset5(agent, sender, data);
            this.Reset10(agent, sender, data);
            this.rst1 = false;
        }

        /// <summary>
        /// Sequence for the general-attack branch: condition id 11 (Tick6), then subtree ref13
        /// (Tick13). Once the condition has passed, idx2 stays at 1, so later ticks go straight to
        /// the subtree without checking the condition again until the sequence resets.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            Behave.Runtime.BehaveResult sequenceResult;
            // Marked before the step runs, so a reset in the same call is not skipped.
            this.rst2 = true;
            switch(this.idx2) {
                case 0:
                    {
                        // Step 0 ticks the id 11 condition through Tick6.
                        sequenceResult = this.Tick6(agent, sender, data);
                        break;
                    }
                case 1:
                    {
                        // Step 1 ticks subtree ref13 through Tick13.
                        sequenceResult = this.Tick13(agent, sender, data);
                        break;
                    }
                default:
                    {
                        Reset2(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }

            }
            switch (sequenceResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    // Example: idx2 goes from 0 to 1 when the id 11 condition succeeds, and
                    // Running is returned. When ref13 later succeeds, idx2 reaches 2 and the
                    // branch resets and reports Success.
                    this.idx2 = this.idx2 + 1;
                    if(this.idx2 >= 2) {
                        this.Reset2(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // Like Tick1, a passing condition returns Running and the subtree starts next tick.
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    // A Failure from the condition or from ref13 resets the branch. The root
                    // selector then tries the target-attack branch in the same tick.
                    Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst2) {
                return;
            }
            // Children are reset in step order: the id 11 leaf, then the ref13 subtree step.
            this.idx2 = 0;
            this.Reset6(agent, sender, data);
            this.Reset13(agent, sender, data);
            this.rst2 = false;
        }

        /// <summary>
        /// Sequence for the target-attack branch: condition id 12 (Tick7), then subtree ref11
        /// (Tick11).
        /// </summary>
        private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            Behave.Runtime.BehaveResult sequenceResult;
            // Marked before the step runs, so Reset3 inside this call does its work.
            this.rst3 = true;
            switch(this.idx3) {
                case 0:
                    {
                        // Step 0 ticks the id 12 condition through Tick7.
                        sequenceResult = this.Tick7(agent, sender, data);
                        break;
                    }
                case 1:
                    {
                        // Step 1 ticks subtree ref11 through Tick11.
                        sequenceResult = this.Tick11(agent, sender, data);
                        break;
                    }
                default:
                    {
                        Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }

            }
            switch (sequenceResult) {
                // Like Tick1 and Tick2, a passing condition here returns Running. The subtree
                // ref11 first runs on the next tick, and the condition is not checked again while
                // idx3 stays at 1.
                case Behave.Runtime.BehaveResult.Success: {
                    this.idx3 = this.idx3 + 1;
                    if(this.idx3 >= 2) {
                        this.Reset3(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    // A Failure resets both steps and reports Failure. The root selector then
                    // tries the idle branch in the same tick.
                    Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst3) {
                return;
            }
            // Children are reset in step order: the id 12 leaf, then the ref11 subtree step.
            this.idx3 = 0;
            this.Reset7(agent, sender, data);
            this.Reset11(agent, sender, data);
            this.rst3 = false;
        }

        /// <summary>
        /// Sequence for the idle branch: condition id 13 (Tick8), then subtree ref12 (Tick12).
        /// </summary>
        private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            Behave.Runtime.BehaveResult sequenceResult;
            // Marked before the step runs, so Reset4 inside this call does its work.
            this.rst4 = true;
            switch(this.idx4) {
                case 0:
                    {
                        // Step 0 ticks the id 13 condition through Tick8.
                        sequenceResult = this.Tick8(agent, sender, data);
                        break;
                    }
                case 1:
                    {
                        // Step 1 ticks subtree ref12 through Tick12.
                        sequenceResult = this.Tick12(agent, sender, data);
                        break;
                    }
                default:
                    {
                        Reset4(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }

            }
            switch (sequenceResult) {
                // A passing idle condition returns Running. Subtree ref12 is first ticked on the
                // following call.
                case Behave.Runtime.BehaveResult.Success: {
                    this.idx4 = this.idx4 + 1;
                    if(this.idx4 >= 2) {
                        this.Reset4(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    // This is the last branch, so a Failure here leads Tick0 to reset and return
                    // Failure for the whole tree.
                    Reset4(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst4) {
                return;
            }
            // Children are reset in step order: the id 13 leaf, then the ref12 subtree step.
            this.idx4 = 0;
            this.Reset8(agent, sender, data);
            this.Reset12(agent, sender, data);
            this.rst4 = false;
        }

        /// <summary>
        /// Leaf for condition id 9. The tick goes through sender.TickAgent, so when this tree is
        /// nested, the root tree's registered callbacks are used, not this instance's.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            // Marked before the dispatch so that Reset5, called in this same call on a final
            // result, is not skipped.
            this.rst5 = true;
            // init5 is true on the first tick of a fresh run. It makes TickAgent call the init
            // callback before the tick callback.
            Behave.Runtime.BehaveResult conditionResult = sender.TickAgent(agent, 9, init5, sender, string.Empty, 0f, data);
            // The id is recorded after the callback returns, so during the callback
            // LastTickedAction still shows the previous leaf. When this tree is nested, the write
            // goes to the sender tree, not to this instance.
            sender.LastTickedAction = 9;
            // While the condition reports Running, init stays false so the init callback is not
            // repeated. Any final result sets it back to true for the next run.
            init5 = !(conditionResult == Behave.Runtime.BehaveResult.Running);
            switch (conditionResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    // A finished condition resets itself at once, so the id 9 reset callback runs
                    // in the same tick as the final result.
                    Reset5(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset5(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            // Running leaves rst5 set. A later Reset1 or Reset0 will then call the reset callback
            // for this unfinished run.
            return Behave.Runtime.BehaveResult.Running;
        }

        /// <summary>
        /// This clears init so the next tick starts fresh, and lets the agent's reset callback for
        /// id 9 run. It is skipped if the leaf was not ticked since the last reset.
        /// </summary>
        private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst5) {
                return;
            }
            this.init5 = true;
            // The reset goes through sender.ResetAgent with the same empty string and 0 used for
            // the tick.
            sender.ResetAgent(agent, 9, sender, string.Empty, 0f, data);
            this.rst5 = false;
        }

        /// <summary>
        /// Leaf for condition id 11. It follows the same init and reset rules as Tick5.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst6 = true;
            // The tick passes init6 and the same fixed parameters as Tick5.
            Behave.Runtime.BehaveResult conditionResult = sender.TickAgent(agent, 11, init6, sender, string.Empty, 0f, data);
            // The id is recorded on the sender after the tick, as in Tick5.
            sender.LastTickedAction = 11;
            init6 = !(conditionResult == Behave.Runtime.BehaveResult.Running);
            switch (conditionResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst6) {
                return;
            }
            this.init6 = true;
            // The reset callback for id 11 runs through the sender.
            sender.ResetAgent(agent, 11, sender, string.Empty, 0f, data);
            this.rst6 = false;
        }

        /// <summary>
        /// Leaf for condition id 12. It follows the same init and reset rules as Tick5.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst7 = true;
            // The tick passes init7 to TickAgent with id 12.
            Behave.Runtime.BehaveResult conditionResult = sender.TickAgent(agent, 12, init7, sender, string.Empty, 0f, data);
            sender.LastTickedAction = 12;
            init7 = !(conditionResult == Behave.Runtime.BehaveResult.Running);
            switch (conditionResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst7) {
                return;
            }
            this.init7 = true;
            // The reset callback for id 12 runs through the sender.
            sender.ResetAgent(agent, 12, sender, string.Empty, 0f, data);
            this.rst7 = false;
        }

        /// <summary>
        /// Leaf for condition id 13. It follows the same init and reset rules as Tick5.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst8 = true;
            // The tick passes init8 to TickAgent with id 13.
            Behave.Runtime.BehaveResult conditionResult = sender.TickAgent(agent, 13, init8, sender, string.Empty, 0f, data);
            sender.LastTickedAction = 13;
            init8 = !(conditionResult == Behave.Runtime.BehaveResult.Running);
            switch (conditionResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst8) {
                return;
            }
            this.init8 = true;
            // The reset callback for id 13 runs through the sender.
            sender.ResetAgent(agent, 13, sender, string.Empty, 0f, data);
            this.rst8 = false;
        }

        /// <summary>
        /// Leaf for condition id 14, the first check of the root selector. Success here ends the
        /// whole tree's tick as Success, so no other branch runs that tick.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst9 = true;
            // The tick passes init9 to TickAgent with id 14. A Failure lets the selector move on,
            // and the move-order branch first runs on the following tick.
            Behave.Runtime.BehaveResult conditionResult = sender.TickAgent(agent, 14, init9, sender, string.Empty, 0f, data);
            // Id 14 is recorded on the sender after the tick.
            sender.LastTickedAction = 14;
            init9 = !(conditionResult == Behave.Runtime.BehaveResult.Running);
            switch (conditionResult) {
                case Behave.Runtime.BehaveResult.Success: {
                    Reset9(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset9(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst9) {
                return;
            }
            this.init9 = true;
            // The reset callback for id 14 runs through the sender. This happens after each final
            // result of the check.
            sender.ResetAgent(agent, 14, sender, string.Empty, 0f, data);
            this.rst9 = false;
        }

        /// <summary>
        /// Runs the subtree held in ref10 with the same sender. Its leaves therefore dispatch
        /// through the tree that received the root Tick call.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            // Marked before the subtree ticks, so Reset10 in this same call resets the subtree.
            this.rst10 = true;
            // The subtree receives this tree's sender, not this tree. Because the subtree is not
            // its own sender, its Tick does not reset it when it finishes.
            Behave.Runtime.BehaveResult subTreeResult = this.ref10.Tick(agent, sender, data);
            // The subtree's context becomes this tree's ActiveContext, so callers see the context
            // of the branch that is running now.
            this.activeContext = (BLSquadBehaveLibrary.ContextType)this.ref10.ActiveContext;
            switch (subTreeResult) {
                // Failure and Success both reset the subtree through Reset10 before the result is
                // passed up to Tick1.
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset10(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                case Behave.Runtime.BehaveResult.Success: {
                    Reset10(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        /// <summary>
        /// This resets the subtree's own state. Because the subtree is given sender, and sender is
        /// not the subtree itself, the subtree does not reset itself after finishing; this call
        /// does it.
        /// </summary>
        private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst10) {
                return;
            }
            // The subtree is reset with the same agent, sender and data that Tick10 was given.
            this.ref10.Reset(agent, sender, data);
            this.rst10 = false;
        }

        /// <summary>
        /// Runs subtree ref11 for the target-attack branch and copies its context.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst11 = true;
            // Subtree ref11 is ticked with the same sender, as in Tick10.
            Behave.Runtime.BehaveResult subTreeResult = this.ref11.Tick(agent, sender, data);
            // The context of ref11 replaces this tree's context while the target-attack branch
            // runs.
            this.activeContext = (BLSquadBehaveLibrary.ContextType)this.ref11.ActiveContext;
            switch (subTreeResult) {
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset11(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                case Behave.Runtime.BehaveResult.Success: {
                    Reset11(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst11) {
                return;
            }
            // Subtree ref11 is reset only if Tick11 ran since the last reset.
            this.ref11.Reset(agent, sender, data);
            this.rst11 = false;
        }

        /// <summary>
        /// Runs subtree ref12 for the idle branch and copies its context.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst12 = true;
            // Subtree ref12 is ticked with the same sender, as in Tick10.
            Behave.Runtime.BehaveResult subTreeResult = this.ref12.Tick(agent, sender, data);
            this.activeContext = (BLSquadBehaveLibrary.ContextType)this.ref12.ActiveContext;
            switch (subTreeResult) {
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset12(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                case Behave.Runtime.BehaveResult.Success: {
                    Reset12(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst12) {
                return;
            }
            // Subtree ref12 is reset only if Tick12 ran since the last reset.
            this.ref12.Reset(agent, sender, data);
            this.rst12 = false;
        }

        /// <summary>
        /// Runs subtree ref13 for the general-attack branch and copies its context.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            this.rst13 = true;
            // Subtree ref13 is ticked with the same sender, as in Tick10.
            Behave.Runtime.BehaveResult subTreeResult = this.ref13.Tick(agent, sender, data);
            // The context of ref13 replaces this tree's context while the general-attack branch
            // runs.
            this.activeContext = (BLSquadBehaveLibrary.ContextType)this.ref13.ActiveContext;
            switch (subTreeResult) {
                case Behave.Runtime.BehaveResult.Failure: {
                    Reset13(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                case Behave.Runtime.BehaveResult.Success: {
                    Reset13(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                default:
                break;
            }
            return Behave.Runtime.BehaveResult.Running;
        }

        private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
            if(!this.rst13) {
                return;
            }
            // Subtree ref13 is reset only if Tick13 ran since the last reset. Afterwards rst13 is
            // false, so a second reset does nothing.
            this.ref13.Reset(agent, sender, data);
            this.rst13 = false;
        }
    }
