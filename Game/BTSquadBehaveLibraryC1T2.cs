/*
 * Runs a small behaviour tree that acts as a selector over two branches: a sequence of action id 1
 * followed by the subtree in ref3, and, if that sequence fails, action id 22. The public Tick
 * enters through Tick0, whose nested TickN and ResetN pairs keep progress in idxN, rstN and initN
 * fields across calls, so a Running result resumes the same child on the next tick. Leaf actions
 * are not called directly but through sender.TickAgent and sender.ResetAgent, which look up per-id
 * delegates bound by the Set*Forward methods or by ReflectForwards, and fall back to the agent's
 * own Tick and Reset when no delegate is bound.
 */
using Behave.Runtime;

/// <summary>
/// Progress through the tree and the bound delegates are all instance fields, so one instance
/// tracks one run at a time.
/// </summary>
public class BTSquadBehaveLibraryC1T2 : Tree
{
  /// <summary>
  /// Calls Core.Init and Init(agent) first, then scans the agent's type with ReflectForwards only
  /// when reflectAgent is true. With false, ReflectForwards is skipped, and any action id without a
  /// bound delegate is passed to the agent's own Tick and Reset.
  /// </summary>
  internal BTSquadBehaveLibraryC1T2(IAgent agent, bool reflectAgent)
  {
    Core.Init();
    Init(agent);
    if (reflectAgent) { ReflectForwards(agent); }
  }
  /// <summary>
  /// Same as the two-argument constructor with reflection turned on.
  /// </summary>
  internal BTSquadBehaveLibraryC1T2(IAgent agent)
    :this(agent, true)
  {
  }
  /// <summary>
  /// Holds the Resources.Time value read at the start of each public Tick, exposed through
  /// LastTickTime.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Holds whichever of LastTickedAction or LastTickedDecorator was set last, as an int; Reset does
  /// not clear it.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// Copied from the sender at the start of Tick, then replaced with ref3's context each time that
  /// subtree is ticked; Reset sets it to Unknown.
  /// </summary>
  private BLSquadBehaveLibrary.ContextType activeContext;
  /// <summary>
  /// The init flag from the latest TickAgent call, exposed as TickInit.
  /// </summary>
  private bool m_Init;
  /// <summary>
  /// Delegates for action id 20, eight in all: two init variants, three tick variants and three
  /// reset variants. Because of the clearing in the Set*Forward methods, at most one variant per
  /// role is non-null.
  /// </summary>
  private TickForward AIFEnemyInRange;
  private TickForwardShort AIFSEnemyInRange;
  private TickForward ATFEnemyInRange;
  private TickForwardShort ATFSEnemyInRange;
  private TickForwardProperty ATFPEnemyInRange;
  private ResetForward ARFEnemyInRange;
  private ResetForwardShort ARFSEnemyInRange;
  private ResetForwardProperty ARFPEnemyInRange;
  /// <summary>
  /// The same eight-delegate set for action id 21.
  /// </summary>
  private TickForward AIFAttackEnemy;
  private TickForwardShort AIFSAttackEnemy;
  private TickForward ATFAttackEnemy;
  private TickForwardShort ATFSAttackEnemy;
  private TickForwardProperty ATFPAttackEnemy;
  private ResetForward ARFAttackEnemy;
  private ResetForwardShort ARFSAttackEnemy;
  private ResetForwardProperty ARFPAttackEnemy;
  /// <summary>
  /// The same set for action id 1, the action ticked by Tick2.
  /// </summary>
  private TickForward AIFIsEnemyNearby;
  private TickForwardShort AIFSIsEnemyNearby;
  private TickForward ATFIsEnemyNearby;
  private TickForwardShort ATFSIsEnemyNearby;
  private TickForwardProperty ATFPIsEnemyNearby;
  private ResetForward ARFIsEnemyNearby;
  private ResetForwardShort ARFSIsEnemyNearby;
  private ResetForwardProperty ARFPIsEnemyNearby;
  /// <summary>
  /// The same set for action id 22, the action ticked by Tick4.
  /// </summary>
  private TickForward AIFIdle;
  private TickForwardShort AIFSIdle;
  private TickForward ATFIdle;
  private TickForwardShort ATFSIdle;
  private TickForwardProperty ATFPIdle;
  private ResetForward ARFIdle;
  private ResetForwardShort ARFSIdle;
  private ResetForwardProperty ARFPIdle;
  private int activeComponent = -1;
  /// <summary>
  /// Set to the id being dispatched while TickAgent or ResetAgent runs, and put back to -1 before
  /// each returns, so a delegate or agent reading ActiveID during the call sees its own id.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Both start as Unknown and return to Unknown on Reset; Tick2 and Tick4 write the action to the
  /// sender, which is this instance only when it is ticked as its own sender.
  /// </summary>
  private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
  private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
  /// <summary>
  /// True when the next TickAgent call for id 1 is a fresh start. It begins true, drops to false
  /// while the action returns Running, and is set back to true on completion or by Reset2.
  /// </summary>
  private bool init2 = true;
  /// <summary>
  /// Subtree ticked as the second step of the sequence in Tick1; it receives the same sender this
  /// tree was given, not this instance.
  /// </summary>
  private Tree ref3 = new BTSquadBehaveLibraryC1T4();
  /// <summary>
  /// Same role as init2, for id 22 in Tick4.
  /// </summary>
  private bool init4 = true;
  #region RuntimeTree
  internal BTSquadBehaveLibraryC1T2()
  {
    Core.Init();
  }
  public override int ActiveContext { get { return (int)activeContext; } }
  public override float Frequency { get { return 20f; } }
  public override int ActiveID { get { return activeID; } }
  public override int LastTicked { get { return lastTicked; } }
  /// <summary>
  /// Setting either property also updates lastTicked, so LastTicked reports the more recent of the
  /// two; for example, setting LastTickedAction to 22 makes LastTicked 22 until a decorator is set.
  /// </summary>
  public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLSquadBehaveLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
  public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
  public override float LastTickTime { get { return lastTickTime; } }
  public override string Name { get { return "UnitAI.UnitIdleTree"; } }
  public override string ToString() { return Name; }
  public override int ActiveComponent { get { return activeComponent; } }
  public override bool TickInit { get { return m_Init; } }
  public override int DataSize { get { return 131; } }
  /// <summary>
  /// Debug support is off, and the asset, component and reference-tree accessors all return null.
  /// </summary>
  public override bool DebugAvailable { get { return false; } }
  public override object AssetData { get { return null; } }
  public override object ActiveAssetComponent { get { return null; } }
  public override object ActiveReferenceTree { get { return null; } }
  /// <summary>
  /// Public entry point: records the context and time, runs the root selector, and resets itself
  /// only when it is its own sender and the run has finished. When another tree ticks it as a
  /// subtree, resetting is left to that tree's own reset path.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
    lastTickTime = Resources.Time;
    BehaveResult result = Tick0(agent, sender, data);
    // Tick0 already resets its nodes on Success or Failure, so the guarded Reset0 inside Reset
    // returns early here, and this call mainly clears the last-ticked and context fields.
    if (result != BehaveResult.Running && sender == this) { Reset(agent, sender, data); }
    return result;
  }
  /// <summary>
  /// Clears the last-ticked action, the last-ticked decorator and the context, then resets the node
  /// chain. Reset0 and its children skip any node not ticked since its last reset, so calling Reset
  /// twice, or before any Tick, changes only these three fields.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
    lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
    activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
    Reset0(agent, sender, data);
  }
  /// <summary>
  /// Dispatches one leaf action by id. For a known id it runs the bound init delegate only when
  /// init is true, then the bound tick delegate. If no tick delegate is bound, or the id is
  /// unknown, control reaches agent.Tick(sender, init) at the end. Each path sets activeID back to
  /// -1 before returning.
  /// </summary>
  public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
  {
    activeID = id;
    m_Init = init;
    switch (id)
    {
      case 20:
      // An init delegate can only stop the action: Failure is returned at once and the tick
      // delegate is skipped, while any other result is discarded and the tick goes ahead in the
      // same call.
      if (init) 
      {
        // The full-signature variant is checked first; the short variant is used only when the
        // full one is null.
        if (AIFEnemyInRange != null)
        {
          if (AIFEnemyInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
        else if (AIFSEnemyInRange != null)
        {
          if (AIFSEnemyInRange(sender) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
      }
      // Tick variants are tried in the order full, short, property. The property form takes no
      // arguments, so sender, the string and float parameters and data do not reach it.
      if (ATFEnemyInRange != null)
      {
        BehaveResult r = ATFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return r;
      }
      else if (ATFSEnemyInRange != null)
      {
        BehaveResult r = ATFSEnemyInRange(sender);
	      activeID = -1;
        return r;
      }
      else if (ATFPEnemyInRange != null)
      {
        BehaveResult r = ATFPEnemyInRange();
	      activeID = -1;
        return r;
      }
      // Reached when no tick delegate is bound for id 20; execution continues to agent.Tick below,
      // even if an init delegate has already run.
      break;
      // This tree's own nodes pass only ids 1 and 22; the cases for 20 and 21 are used only when
      // another caller passes those ids to this instance.
      case 21:
      if (init) 
      {
        if (AIFAttackEnemy != null)
        {
          if (AIFAttackEnemy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
        else if (AIFSAttackEnemy != null)
        {
          if (AIFSAttackEnemy(sender) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
      }
      if (ATFAttackEnemy != null)
      {
        BehaveResult r = ATFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return r;
      }
      else if (ATFSAttackEnemy != null)
      {
        BehaveResult r = ATFSAttackEnemy(sender);
	      activeID = -1;
        return r;
      }
      else if (ATFPAttackEnemy != null)
      {
        BehaveResult r = ATFPAttackEnemy();
	      activeID = -1;
        return r;
      }
      break;
      // Id 1 is the first step of the sequence in Tick1.
      case 1:
      if (init) 
      {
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
      if (ATFIsEnemyNearby != null)
      {
        BehaveResult r = ATFIsEnemyNearby(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return r;
      }
      else if (ATFSIsEnemyNearby != null)
      {
        BehaveResult r = ATFSIsEnemyNearby(sender);
	      activeID = -1;
        return r;
      }
      else if (ATFPIsEnemyNearby != null)
      {
        BehaveResult r = ATFPIsEnemyNearby();
	      activeID = -1;
        return r;
      }
      break;
      // Id 22 is the branch that Tick4 ticks after the sequence fails.
      case 22:
      if (init) 
      {
        if (AIFIdle != null)
        {
          if (AIFIdle(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
        else if (AIFSIdle != null)
        {
          if (AIFSIdle(sender) == BehaveResult.Failure)
          {
	          activeID = -1;
            return BehaveResult.Failure;
          }
        }
      }
      if (ATFIdle != null)
      {
        BehaveResult r = ATFIdle(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return r;
      }
      else if (ATFSIdle != null)
      {
        BehaveResult r = ATFSIdle(sender);
	      activeID = -1;
        return r;
      }
      else if (ATFPIdle != null)
      {
        BehaveResult r = ATFPIdle();
	      activeID = -1;
        return r;
      }
      break;
    }
    // Fallback for unknown ids and for known ids with no tick delegate. Example: if only
    // InitIdleAction was bound, id 22 runs that init on a fresh start and then still calls
    // agent.Tick with init set to true.
    BehaveResult res = agent.Tick(sender, init);
    activeID = -1;
    return res;
  }
  /// <summary>
  /// Resets one leaf action by id, using the same lookup order as TickAgent without the init step:
  /// full, short, then property reset delegate. It falls back to agent.Reset(sender) when no reset
  /// delegate is bound or the id is unknown.
  /// </summary>
  public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
  {
    activeID = id;
    switch (id)
    {
      case 20:
      if (ARFEnemyInRange != null)
      {
        ARFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return;
      }
      else if (ARFSEnemyInRange != null)
      {
        ARFSEnemyInRange(sender);
	      activeID = -1;
        return;
      }
      else if (ARFPEnemyInRange != null)
      {
        // The property variant is always called with Success, so a bound property setter receives
        // BehaveResult.Success on every reset.
        ARFPEnemyInRange(BehaveResult.Success);
	      activeID = -1;
        return;
      }
      break;
      case 21:
      if (ARFAttackEnemy != null)
      {
        ARFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return;
      }
      else if (ARFSAttackEnemy != null)
      {
        ARFSAttackEnemy(sender);
	      activeID = -1;
        return;
      }
      else if (ARFPAttackEnemy != null)
      {
        ARFPAttackEnemy(BehaveResult.Success);
	      activeID = -1;
        return;
      }
      break;
      case 1:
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
        ARFPIsEnemyNearby(BehaveResult.Success);
	      activeID = -1;
        return;
      }
      break;
      case 22:
      if (ARFIdle != null)
      {
        ARFIdle(sender, stringParameter, floatParameter, agent, data);
	      activeID = -1;
        return;
      }
      else if (ARFSIdle != null)
      {
        ARFSIdle(sender);
	      activeID = -1;
        return;
      }
      else if (ARFPIdle != null)
      {
        ARFPIdle(BehaveResult.Success);
	      activeID = -1;
        return;
      }
      break;
    }
    agent.Reset(sender);
    activeID = -1;
  }
  /// <summary>
  /// Stores an init delegate for an action id. A non-null value clears the short init variant for
  /// that id, so only one is called. Passing null clears only this variant and leaves the other in
  /// place. Ids other than 20, 21, 1 and 22 are logged as errors and stored nowhere.
  /// </summary>
  public override void SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 20: AIFEnemyInRange = init; if (init != null) { AIFSEnemyInRange = null; } break;
      case 21: AIFAttackEnemy = init; if (init != null) { AIFSAttackEnemy = null; } break;
      case 1: AIFIsEnemyNearby = init; if (init != null) { AIFSIsEnemyNearby = null; } break;
      case 22:
      AIFIdle = init; if (init != null) { AIFSIdle = null; } break;
      default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Same rule for the tick role, which has three variants: a non-null full delegate clears both
  /// the short and property variants for that id.
  /// </summary>
  public override void SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 20: ATFEnemyInRange = tick; if (tick != null) { ATFSEnemyInRange = null; } if (tick != null) { ATFPEnemyInRange = null; } break;
      case 21: ATFAttackEnemy = tick; if (tick != null) { ATFSAttackEnemy = null; } if (tick != null) { ATFPAttackEnemy = null; } break;
      case 1: ATFIsEnemyNearby = tick; if (tick != null) { ATFSIsEnemyNearby = null; } if (tick != null) { ATFPIsEnemyNearby = null; } break;
      case 22:
      ATFIdle = tick; if (tick != null) { ATFSIdle = null; } if (tick != null) { ATFPIdle = null; } break;
      default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// The reset role follows the same rule over its three variants.
  /// </summary>
  public override void SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 20: ARFEnemyInRange = reset; if (reset != null) { ARFSEnemyInRange = null; } if (reset != null) { ARFPEnemyInRange = null; } break;
      case 21: ARFAttackEnemy = reset; if (reset != null) { ARFSAttackEnemy = null; } if (reset != null) { ARFPAttackEnemy = null; } break;
      case 1: ARFIsEnemyNearby = reset; if (reset != null) { ARFSIsEnemyNearby = null; } if (reset != null) { ARFPIsEnemyNearby = null; } break;
      case 22:
      ARFIdle = reset; if (reset != null) { ARFSIdle = null; } if (reset != null) { ARFPIdle = null; } break;
      default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Short init variant; a non-null value clears the full init delegate. The init role has no
  /// property variant.
  /// </summary>
  public override void SetInitForward(int id, TickForwardShort init)
  {
    switch (id)
    {
      case 20: AIFSEnemyInRange = init; if (init != null) { AIFEnemyInRange = null; } break;
      case 21: AIFSAttackEnemy = init; if (init != null) { AIFAttackEnemy = null; } break;
      case 1: AIFSIsEnemyNearby = init; if (init != null) { AIFIsEnemyNearby = null; } break;
      case 22:
      AIFSIdle = init; if (init != null) { AIFIdle = null; } break;
      default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Short tick variant; a non-null value clears the full and property tick delegates for the id.
  /// </summary>
  public override void SetTickForward(int id, TickForwardShort tick)
  {
    switch (id)
    {
      case 20: ATFSEnemyInRange = tick; if (tick != null) { ATFEnemyInRange = null; } if (tick != null) { ATFPEnemyInRange = null; } break;
      case 21: ATFSAttackEnemy = tick; if (tick != null) { ATFAttackEnemy = null; } if (tick != null) { ATFPAttackEnemy = null; } break;
      case 1: ATFSIsEnemyNearby = tick; if (tick != null) { ATFIsEnemyNearby = null; } if (tick != null) { ATFPIsEnemyNearby = null; } break;
      case 22:
      ATFSIdle = tick; if (tick != null) { ATFIdle = null; } if (tick != null) { ATFPIdle = null; } break;
      default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Short reset variant; a non-null value clears the full and property reset delegates for the id.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardShort reset)
  {
    switch (id)
    {
      case 20: ARFSEnemyInRange = reset; if (reset != null) { ARFEnemyInRange = null; } if (reset != null) { ARFPEnemyInRange = null; } break;
      case 21: ARFSAttackEnemy = reset; if (reset != null) { ARFAttackEnemy = null; } if (reset != null) { ARFPAttackEnemy = null; } break;
      case 1: ARFSIsEnemyNearby = reset; if (reset != null) { ARFIsEnemyNearby = null; } if (reset != null) { ARFPIsEnemyNearby = null; } break;
      case 22:
      ARFSIdle = reset; if (reset != null) { ARFIdle = null; } if (reset != null) { ARFPIdle = null; } break;
      default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Property tick variant, a delegate with no arguments; a non-null value clears both method
  /// variants, so TickAgent reaches it.
  /// </summary>
  public override void SetTickForward(int id, TickForwardProperty tick)
  {
    switch (id)
    {
      case 20: ATFPEnemyInRange = tick; if (tick != null) { ATFEnemyInRange = null; } if (tick != null) { ATFSEnemyInRange = null; } break;
      case 21: ATFPAttackEnemy = tick; if (tick != null) { ATFAttackEnemy = null; } if (tick != null) { ATFSAttackEnemy = null; } break;
      case 1: ATFPIsEnemyNearby = tick; if (tick != null) { ATFIsEnemyNearby = null; } if (tick != null) { ATFSIsEnemyNearby = null; } break;
      case 22:
      ATFPIdle = tick; if (tick != null) { ATFIdle = null; } if (tick != null) { ATFSIdle = null; } break;
      default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Property reset variant; ResetAgent calls it with BehaveResult.Success each time.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardProperty reset)
  {
    switch (id)
    {
      case 20: ARFPEnemyInRange = reset; if (reset != null) { ARFEnemyInRange = null; } if (reset != null) { ARFSEnemyInRange = null; } break;
      case 21: ARFPAttackEnemy = reset; if (reset != null) { ARFAttackEnemy = null; } if (reset != null) { ARFSAttackEnemy = null; } break;
      case 1: ARFPIsEnemyNearby = reset; if (reset != null) { ARFIsEnemyNearby = null; } if (reset != null) { ARFSIsEnemyNearby = null; } break;
      case 22:
      ARFPIdle = reset; if (reset != null) { ARFIdle = null; } if (reset != null) { ARFSIdle = null; } break;
      default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + "."); break;
    }
  }
  /// <summary>
  /// Binds delegates for the four action ids from public instance members of target, found by name.
  /// For each action X it looks for InitXAction, TickXAction and ResetXAction with the full (Tree,
  /// string, float, IAgent, object) parameters. If those are missing, it tries a single Tree
  /// parameter, and finally a BehaveResult property XAction whose getter serves as tick and whose
  /// setter serves as reset. Only members that are found get bound; a missing member leaves any
  /// delegate already set for that role unchanged.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    // A null target binds nothing and leaves the existing delegates as they are.
    if (target == null) { return; }
    System.Type targetType = target.GetType();
    System.Reflection.MethodInfo init, tick, reset;
    System.Reflection.PropertyInfo prop;
    bool initIsShort, tickIsShort, resetIsShort, tickIsProperty, resetIsProperty;
    init = targetType.GetMethod("InitEnemyInRangeAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    // A method with the right name and parameters but a return type other than BehaveResult counts
    // as absent, so the short-form lookup below still gets a chance; reset methods must return
    // void instead.
    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
    tick = targetType.GetMethod("TickEnemyInRangeAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
    reset = targetType.GetMethod("ResetEnemyInRangeAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
    // The flags record which shape was found for each role. They are cleared again before each
    // later action because the same locals are reused.
    initIsShort = false;
    tickIsShort = false;
    resetIsShort = false;
    tickIsProperty = false;
    resetIsProperty = false;
    // The single-Tree overload is tried only when no full-signature method was found, so a type
    // that defines both binds the full one.
    if (init == null)
    {
      init = targetType.GetMethod("InitEnemyInRangeAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
      initIsShort = init != null;
    }
    if (tick == null)
    {
      tick = targetType.GetMethod("TickEnemyInRangeAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
      tickIsShort = tick != null;
    }
    if (reset == null)
    {
      reset = targetType.GetMethod("ResetEnemyInRangeAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
      resetIsShort = reset != null;
    }
    // The property must be of type BehaveResult with no index parameters. It is used for tick and
    // reset only after both method shapes failed, and never for init.
    prop = targetType.GetProperty("EnemyInRangeAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      typeof(BehaveResult), 
      new System.Type[] { },
      null);
    if (prop != null)
    {
      // Example: a type with ResetEnemyInRangeAction(Tree) and a public EnemyInRangeAction
      // property, but no tick method, binds the getter as the tick delegate and the short method
      // as reset, leaving the setter unused.
      if (tick == null) { tick = prop.GetGetMethod(); tickIsProperty = true; }
      // GetSetMethod returns null when the property has no public setter. Reset then stays unbound
      // even though resetIsProperty is set.
      if (reset == null) { reset = prop.GetSetMethod(); resetIsProperty = true; }
    }
    // The flags pick the delegate type that CreateDelegate must match to the found member's
    // signature. Each call then goes through a Set*Forward method, which clears the other variants
    // for id 20.
    if (init != null)
    {
      if (initIsShort)
      {
        SetInitForward(20, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
      }
      else
      {
        SetInitForward(20, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
      }
    }
    if (tick != null)
    {
      if (tickIsProperty)
      {
        SetTickForward(20, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
      }
      else if (tickIsShort)
      {
        SetTickForward(20, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
      }
      else
      {
        SetTickForward(20, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
      }
    }
    if (reset != null)
    {
      if (resetIsProperty)
      {
        SetResetForward(20, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
      }
      else if (resetIsShort)
      {
        SetResetForward(20, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
      }
      else
      {
        SetResetForward(20, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
      }
    }
    // Same lookup for AttackEnemy, bound to id 21.
    initIsShort = false;
    tickIsShort = false;
    resetIsShort = false;
    tickIsProperty = false;
    resetIsProperty = false;
    init = targetType.GetMethod("InitAttackEnemyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
    tick = targetType.GetMethod("TickAttackEnemyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
    reset = targetType.GetMethod("ResetAttackEnemyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
    if (init == null)
    {
      init = targetType.GetMethod("InitAttackEnemyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
      initIsShort = init != null;
    }
    if (tick == null)
    {
      tick = targetType.GetMethod("TickAttackEnemyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
      tickIsShort = tick != null;
    }
    if (reset == null)
    {
      reset = targetType.GetMethod("ResetAttackEnemyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
      resetIsShort = reset != null;
    }
    prop = targetType.GetProperty("AttackEnemyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      typeof(BehaveResult), 
      new System.Type[] { },
      null);
    if (prop != null)
    {
      if (tick == null) { tick = prop.GetGetMethod(); tickIsProperty = true; }
      if (reset == null) { reset = prop.GetSetMethod(); resetIsProperty = true; }
    }
    if (init != null)
    {
      if (initIsShort)
      {
        SetInitForward(21, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
      }
      else
      {
        SetInitForward(21, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
      }
    }
    if (tick != null)
    {
      if (tickIsProperty)
      {
        SetTickForward(21, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
      }
      else if (tickIsShort)
      {
        SetTickForward(21, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
      }
      else
      {
        SetTickForward(21, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
      }
    }
    if (reset != null)
    {
      if (resetIsProperty)
      {
        SetResetForward(21, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
      }
      else if (resetIsShort)
      {
        SetResetForward(21, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
      }
      else
      {
        SetResetForward(21, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
      }
    }
    // Same lookup for IsEnemyNearby, bound to id 1.
    initIsShort = false;
    tickIsShort = false;
    resetIsShort = false;
    tickIsProperty = false;
    resetIsProperty = false;
    init = targetType.GetMethod("InitIsEnemyNearbyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
    tick = targetType.GetMethod("TickIsEnemyNearbyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
    reset = targetType.GetMethod("ResetIsEnemyNearbyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
    if (init == null)
    {
      init = targetType.GetMethod("InitIsEnemyNearbyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
      initIsShort = init != null;
    }
    if (tick == null)
    {
      tick = targetType.GetMethod("TickIsEnemyNearbyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
      tickIsShort = tick != null;
    }
    if (reset == null)
    {
      reset = targetType.GetMethod("ResetIsEnemyNearbyAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
      resetIsShort = reset != null;
    }
    prop = targetType.GetProperty("IsEnemyNearbyAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      typeof(BehaveResult), 
      new System.Type[] { },
      null);
    if (prop != null)
    {
      if (tick == null) { tick = prop.GetGetMethod(); tickIsProperty = true; }
      if (reset == null) { reset = prop.GetSetMethod(); resetIsProperty = true; }
    }
    if (init != null)
    {
      if (initIsShort)
      {
        SetInitForward(1, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
      }
      else
      {
        SetInitForward(1, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
      }
    }
    if (tick != null)
    {
      if (tickIsProperty)
      {
        SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
      }
      else if (tickIsShort)
      {
        SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
      }
      else
      {
        SetTickForward(1, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
      }
    }
    if (reset != null)
    {
      if (resetIsProperty)
      {
        SetResetForward(1, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
      }
      else if (resetIsShort)
      {
        SetResetForward(1, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
      }
      else
      {
        SetResetForward(1, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
      }
    }
    // Same lookup for Idle, bound to id 22.
    initIsShort = false;
    tickIsShort = false;
    resetIsShort = false;
    tickIsProperty = false;
    resetIsProperty = false;
    init = targetType.GetMethod("InitIdleAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
    tick = targetType.GetMethod("TickIdleAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
    reset = targetType.GetMethod("ResetIdleAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) },
      null);
    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
    if (init == null)
    {
      init = targetType.GetMethod("InitIdleAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
      initIsShort = init != null;
    }
    if (tick == null)
    {
      tick = targetType.GetMethod("TickIdleAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
      tickIsShort = tick != null;
    }
    if (reset == null)
    {
      reset = targetType.GetMethod("ResetIdleAction", 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
        null, 
        new System.Type[] { typeof(Tree) },
        null);
      if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
      resetIsShort = reset != null;
    }
    prop = targetType.GetProperty("IdleAction", 
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, 
      null, 
      typeof(BehaveResult), 
      new System.Type[] { },
      null);
    if (prop != null)
    {
      if (tick == null) { tick = prop.GetGetMethod(); tickIsProperty = true; }
      if (reset == null) { reset = prop.GetSetMethod(); resetIsProperty = true; }
    }
    if (init != null)
    {
      if (initIsShort)
      {
        SetInitForward(22, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
      }
      else
      {
        SetInitForward(22, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
      }
    }
    if (tick != null)
    {
      if (tickIsProperty)
      {
        SetTickForward(22, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
      }
      else if (tickIsShort)
      {
        SetTickForward(22, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
      }
      else
      {
        SetTickForward(22, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
      }
    }
    if (reset != null)
    {
      if (resetIsProperty)
      {
        SetResetForward(22, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
      }
      else if (resetIsShort)
      {
        SetResetForward(22, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
      }
      else
      {
        SetResetForward(22, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
      }
    }
  }
  /// <summary>
  /// Clears all 32 delegates, eight per action id. Afterwards TickAgent and ResetAgent send every
  /// id to the agent's own Tick and Reset until forwards are set again.
  /// </summary>
  public override void ResetForwards()
  {
    AIFEnemyInRange = null;
    AIFSEnemyInRange = null;
    ATFEnemyInRange = null;
    ATFSEnemyInRange = null;
    ATFPEnemyInRange = null;
    ARFEnemyInRange = null;
    ARFSEnemyInRange = null;
    ARFPEnemyInRange = null;
    AIFAttackEnemy = null;
    AIFSAttackEnemy = null;
    ATFAttackEnemy = null;
    ATFSAttackEnemy = null;
    ATFPAttackEnemy = null;
    ARFAttackEnemy = null;
    ARFSAttackEnemy = null;
    ARFPAttackEnemy = null;
    AIFIsEnemyNearby = null;
    AIFSIsEnemyNearby = null;
    ATFIsEnemyNearby = null;
    ATFSIsEnemyNearby = null;
    ATFPIsEnemyNearby = null;
    ARFIsEnemyNearby = null;
    ARFSIsEnemyNearby = null;
    ARFPIsEnemyNearby = null;
    AIFIdle = null;
    AIFSIdle = null;
    ATFIdle = null;
    ATFSIdle = null;
    ATFPIdle = null;
    ARFIdle = null;
    ARFSIdle = null;
    ARFPIdle = null;
  }
  #endregion
  #region BehaviorStructure
  /// <summary>
  /// Index of the selector child being tried: 0 for the sequence in Tick1, 1 for the action in
  /// Tick4. It persists between ticks, so a Running Tick4 is resumed without trying Tick1 again.
  /// </summary>
  private int idx0 = 0;
  /// <summary>
  /// Set whenever Tick0 runs, so Reset0 knows there is state to undo; each rstN field does the same
  /// for its own node.
  /// </summary>
  private bool rst0 = false;
  /// <summary>
  /// Selector over Tick1 and Tick4: it returns the first child result that is not Failure, and
  /// returns Failure only once both children have failed.
  /// </summary>
  private BehaveResult Tick0(IAgent agent, Tree sender, object data)
  {
    rst0 = true;
    // Only the child at idx0 is ticked, and the other line yields a plain Failure. When Tick1
    // fails with idx0 at 0, the second line does not tick Tick4 yet; the increment below and the
    // recursive call run it in the same tick.
    BehaveResult result = idx0 == 0 ? Tick1(agent, sender, data) : BehaveResult.Failure;
    if (result == BehaveResult.Failure) { result = idx0 == 1 ? Tick4(agent, sender, data) : BehaveResult.Failure; }
    switch (result)
    {
      case BehaveResult.Failure:
        // Trace: Tick1 fails, idx0 becomes 1, and Tick0 calls itself and ticks Tick4. If that also
        // fails, idx0 becomes 2, the node resets and Failure is returned, all within one call.
        ++idx0;
        if (idx0 >= 2)
        {
          Reset0(agent, sender, data);
          return BehaveResult.Failure;
        }
        else if (idx0 == 1) 
        {
          return Tick0(agent, sender, data);
        }
        else
        {
          return BehaveResult.Running;
        }
      // On Success the selector resets and idx0 returns to 0, so the next Tick starts again from
      // Tick1.
      case BehaveResult.Success:
        Reset0(agent, sender, data);
        return BehaveResult.Success;
      // Running keeps idx0 as it is, so the same child is ticked next time.
      default:
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Resets the index and both children, guarded by rst0 so it does nothing if Tick0 has not run
  /// since the last reset. The children reset under their own guards, so only nodes that were
  /// actually ticked reach ResetAgent or ref3.Reset.
  /// </summary>
  private void Reset0(IAgent agent, Tree sender, object data)
  {
    if (!rst0) { return; }
    idx0 = 0;
    Reset1(agent, sender, data);
    Reset4(agent, sender, data);
    rst0 = false;
  }
  /// <summary>
  /// Step of the sequence: 0 for action 1, 1 for the ref3 subtree.
  /// </summary>
  private int idx1 = 0;
  private bool rst1 = false;
  /// <summary>
  /// Sequence of action 1 then the ref3 subtree: it fails as soon as either step fails and succeeds
  /// after both succeed.
  /// </summary>
  private BehaveResult Tick1(IAgent agent, Tree sender, object data)
  {
    rst1 = true;
    // When Tick2 succeeds with idx1 at 0, the second line yields Success without ticking ref3. The
    // switch then moves idx1 to 1 and returns Running, so the subtree is first ticked on the next
    // call and the sequence needs at least two ticks to succeed.
    BehaveResult result = idx1 == 0 ? Tick2(agent, sender, data) : BehaveResult.Success;
    if (result == BehaveResult.Success) { result = idx1 == 1 ? Tick3(agent, sender, data) : BehaveResult.Success; }
    switch (result)
    {
      // Trace: on tick one, action 1 succeeds, idx1 becomes 1 and Running is returned. On tick
      // two, ref3 succeeds, idx1 becomes 2, the sequence resets and Success is returned.
      case BehaveResult.Success:
        ++idx1;
        if (idx1 >= 2)
        {
          Reset1(agent, sender, data);
          return BehaveResult.Success;
        }
        else
        {
          return BehaveResult.Running;
        }
      // A failure in either step resets the sequence so it starts again from action 1; Tick0 then
      // moves on to Tick4 in the same tick.
      case BehaveResult.Failure:
        Reset1(agent, sender, data);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Clears the step index and resets both steps, each under its own rst guard.
  /// </summary>
  private void Reset1(IAgent agent, Tree sender, object data)
  {
    if (!rst1) { return; }
    idx1 = 0;
    Reset2(agent, sender, data);
    Reset3(agent, sender, data);
    rst1 = false;
  }
  private bool rst2 = false;
  /// <summary>
  /// Leaf for action id 1. It dispatches through sender.TickAgent rather than this instance, so
  /// when another tree ticks this one, the sender's bound delegates handle the action.
  /// </summary>
  private BehaveResult Tick2(IAgent agent, Tree sender, object data)
  {
    rst2 = true;
    BehaveResult result = sender.TickAgent(agent, 1, init2, sender, string.Empty, 0f, data);
    // Recorded on the sender after the call, so LastTickedAction reads 1 even when the action has
    // already finished.
    sender.LastTickedAction = 1;
    // After Running, the next call passes init as false; after Success or Failure, Reset2 below
    // sets it back to true in any case.
    init2 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      // Completion also resets the action, so ResetAgent for id 1 runs after every Success or
      // Failure, not only when the tree is interrupted.
      Reset2(agent, sender, data);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset2(agent, sender, data);
      return BehaveResult.Failure;
    }
    else
    {
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Runs only if Tick2 has run since the last reset: it marks the next tick as a fresh start and
  /// asks the sender to reset action 1.
  /// </summary>
  private void Reset2(IAgent agent, Tree sender, object data)
  {
    if (!rst2) { return; }
    init2 = true;
    sender.ResetAgent(agent, 1, sender, string.Empty, 0f, data);
    rst2 = false;
  }
  private bool rst3 = false;
  /// <summary>
  /// Ticks the referenced subtree with the same sender and data. Its Success or Failure passes
  /// straight up, and its Running keeps the sequence on this step.
  /// </summary>
  private BehaveResult Tick3(IAgent agent, Tree sender, object data)
  {
    rst3 = true;
    BehaveResult result = ref3.Tick(agent, sender, data);
    // The subtree's context replaces the one Tick copied from the sender, so after this step
    // ActiveContext reports the subtree's context.
    activeContext = (BLSquadBehaveLibrary.ContextType)ref3.ActiveContext;
    if (result == BehaveResult.Success)
    {
      Reset3(agent, sender, data);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset3(agent, sender, data);
      return BehaveResult.Failure;
    }
    else
    {
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Forwards the reset to ref3 only if ref3 was ticked since its last reset.
  /// </summary>
  private void Reset3(IAgent agent, Tree sender, object data)
  {
    if (!rst3) { return; }
    ref3.Reset(agent, sender, data);
    rst3 = false;
  }
  private bool rst4 = false;
  /// <summary>
  /// Leaf for action id 22, with the same dispatch through the sender, init handling and reset on
  /// completion as Tick2.
  /// </summary>
  private BehaveResult Tick4(IAgent agent, Tree sender, object data)
  {
    rst4 = true;
    BehaveResult result = sender.TickAgent(agent, 22, init4, sender, string.Empty, 0f, data);
    sender.LastTickedAction = 22;
    init4 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      Reset4(agent, sender, data);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset4(agent, sender, data);
      return BehaveResult.Failure;
    }
    else
    {
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Counterpart of Reset2 for id 22: restores init4 and asks the sender to reset that action, only
  /// if Tick4 has run since the last reset.
  /// </summary>
  private void Reset4(IAgent agent, Tree sender, object data)
  {
    if (!rst4) { return; }
    init4 = true;
    sender.ResetAgent(agent, 22, sender, string.Empty, 0f, data);
    rst4 = false;
  }
  #endregion
}
