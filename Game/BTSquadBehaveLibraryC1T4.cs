/*
 * Runs a two-step sequence: the EnemyInRange action (ID 20) must succeed before the AttackEnemy
 * action (ID 21) is ticked, and a failure of either ends the whole sequence with Failure. Tick
 * enters through Tick2, which picks the current child by idx2; each child goes through
 * sender.TickAgent, which calls whichever init, tick or reset delegate is registered for that ID,
 * or else falls back to the agent's own Tick and Reset. Delegates are stored by the
 * SetInitForward, SetTickForward and SetResetForward overloads, called directly or from
 * ReflectForwards, which finds matching public methods or properties on a target object by name.
 * Per-child init and reset flags carry state between ticks, so a child's init handler runs only on
 * its first tick after it last finished or was reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

public class BTSquadBehaveLibraryC1T4 : Behave.Runtime.Tree
{
	/// <summary>
	/// Time stamp taken from Behave.Runtime.Resources.Time at the start of every Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as an
	/// int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from the sender on each Tick and set back to Unknown by Reset.
	/// </summary>
	private BLSquadBehaveLibrary.ContextType activeContext;
	/// <summary>
	/// The init flag passed to the most recent TickAgent call; it keeps that value after the call
	/// returns.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Handlers for ID 20, one slot per delegate shape: full signature, sender-only, and property
	/// getter or setter. The setters keep at most one non-null slot per kind, so TickAgent and
	/// ResetAgent never have to choose between two live handlers.
	/// </summary>
	private Behave.Runtime.TickForward AIFEnemyInRange;
	private Behave.Runtime.TickForwardShort AIFSEnemyInRange;
	private Behave.Runtime.TickForward ATFEnemyInRange;
	private Behave.Runtime.TickForwardShort ATFSEnemyInRange;
	private Behave.Runtime.TickForwardProperty ATFPEnemyInRange;
	private Behave.Runtime.ResetForward ARFEnemyInRange;
	private Behave.Runtime.ResetForwardShort ARFSEnemyInRange;
	private Behave.Runtime.ResetForwardProperty ARFPEnemyInRange;
	/// <summary>
	/// Same set of handler slots as above, used for ID 21.
	/// </summary>
	private Behave.Runtime.TickForward AIFAttackEnemy;
	private Behave.Runtime.TickForwardShort AIFSAttackEnemy;
	private Behave.Runtime.TickForward ATFAttackEnemy;
	private Behave.Runtime.TickForwardShort ATFSAttackEnemy;
	private Behave.Runtime.TickForwardProperty ATFPAttackEnemy;
	private Behave.Runtime.ResetForward ARFAttackEnemy;
	private Behave.Runtime.ResetForwardShort ARFSAttackEnemy;
	private Behave.Runtime.ResetForwardProperty ARFPAttackEnemy;
	/// <summary>
	/// The fields set here already carry the same values from their initializers, so a new tree
	/// starts with no active ID, unknown last action and decorator, and both children ready for
	/// init.
	/// </summary>
	internal BTSquadBehaveLibraryC1T4(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		this.activeComponent = -1;
		this.activeID = -1;
		this.lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		this.init0 = true;
		this.init1 = true;
		// The runtime core is initialised before the base tree is bound to the agent; with
		// reflectAgent true the agent's own public methods are then bound as handlers for IDs 20
		// and 21.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Defaults to reflecting the agent, so handlers are bound from its methods.
	/// </summary>
	internal BTSquadBehaveLibraryC1T4(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Only ever -1 in this class, since nothing after construction assigns it; ActiveComponent
	/// therefore always reports -1.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Set to the ID being dispatched while TickAgent or ResetAgent runs a handler and put back to
	/// -1 once it returns; an exception from a handler leaves it at that ID.
	/// </summary>
	private int activeID = -1;
	private BLSquadBehaveLibrary.ActionType lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
	private BLSquadBehaveLibrary.DecoratorType lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
	/// <summary>
	/// True means the next tick of child 0 is its first since it last finished or was reset, so its
	/// init handler will run.
	/// </summary>
	private bool init0 = true;
	private bool init1 = true;
	/// <summary>
	/// Only initialises the runtime core: no agent is bound and no handlers are registered, so
	/// every dispatch falls to the agent passed into TickAgent or ResetAgent.
	/// </summary>
	internal BTSquadBehaveLibraryC1T4()
	{
		Behave.Runtime.Core.Init();
	}
	public override int ActiveContext
	{
		get
		{
			return (int)this.activeContext;
		}
	}
	public override float Frequency
	{
		get
		{
			return 20f;
		}
	}
	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}
	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}
	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		set
		{
			// Besides storing the action, this overwrites lastTicked, so LastTicked reflects the
			// last action or decorator assigned, whichever came later.
			this.lastTickedAction = (BLSquadBehaveLibrary.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		set
		{
			// Also overwrites lastTicked, mirroring the LastTickedAction setter.
			this.lastTickedDecorator = (BLSquadBehaveLibrary.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}
	public override string Name
	{
		get
		{
			return "UnitAI.UnitCombatTree";
		}
	}
	public override string ToString()
	{
		return this.Name;
	}
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}
	public override bool TickInit
	{
		get
		{
			return this.m_Init;
		}
	}
	/// <summary>
	/// Fixed value reported to the runtime; nothing else in this class reads it.
	/// </summary>
	public override int DataSize
	{
		get
		{
			return 54;
		}
	}
	/// <summary>
	/// No debug data, asset data, active asset component or reference tree is offered; these
	/// members return false or null.
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	public override object ActiveAssetComponent
	{
		get
		{
			return null;
		}
	}
	public override object ActiveReferenceTree
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Entry point per tick: records the sender's context and the current time, then runs the
	/// sequence.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.activeContext = (BLSquadBehaveLibrary.ContextType)sender.ActiveContext;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick2(agent, sender, data);
		// The full Reset, which also clears the last ticked action, decorator and context, runs
		// only when this tree ticks itself; when sender is another tree it is skipped here, though
		// Tick2 still resets its own sequence state when it ends with Success or Failure.
		if( result != Behave.Runtime.BehaveResult.Running && sender == this)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Assigns the fields directly rather than through the setters, so lastTicked keeps its last
	/// value. Reset2 then does nothing unless the sequence was ticked since its last reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.lastTickedAction = BLSquadBehaveLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLSquadBehaveLibrary.DecoratorType.Unknown;
		this.activeContext = BLSquadBehaveLibrary.ContextType.Unknown;
		this.Reset2(agent, sender, data);
	}
	/// <summary>
	/// Dispatches one action tick to the handler registered for id; with no handler for that id, or
	/// an id other than 20 or 21, the agent's own Tick is used.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		this.m_Init = init;
		Behave.Runtime.BehaveResult result;
		switch(id)
		{
			case 20:
			{
				// The init handler runs only on a child's first tick; a Failure from it ends the
				// action at once and the tick handler is not called. Any other init result lets
				// the tick proceed.
				if( init )
				{
					if( this.AIFEnemyInRange != null )
					{
						if( this.AIFEnemyInRange(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure )
						{
							this.activeID = -1;
							return Behave.Runtime.BehaveResult.Failure; 
						}
					}
					else if( this.AIFSEnemyInRange != null )
					{
						if( this.AIFSEnemyInRange(sender) == Behave.Runtime.BehaveResult.Failure )
						{
							this.activeID = -1;
							return Behave.Runtime.BehaveResult.Failure; 
						}
					}
				}
				// Tick handlers are tried in the order full, short, property. If init passed but
				// no tick handler is registered, control breaks out of the switch and the agent's
				// Tick runs with the same init flag.
				if( this.ATFEnemyInRange != null )
				{
					result = this.ATFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return result; 
				}
				else if( this.ATFSEnemyInRange != null )
				{
					result = this.ATFSEnemyInRange(sender);
					this.activeID = -1;
					return result; 
				}
				else if( this.ATFPEnemyInRange != null )
				{
					result = this.ATFPEnemyInRange();
					this.activeID = -1;
					return result; 
				}			
			}
			break;
			// Same flow as ID 20, using the AttackEnemy handlers.
			case 21:
			{
				if( init )
				{
					if( this.AIFAttackEnemy != null )
					{
						if( this.AIFAttackEnemy(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure )
						{
							this.activeID = -1;
							return Behave.Runtime.BehaveResult.Failure; 
						}
					}
					else if( this.AIFSAttackEnemy != null )
					{
						if( this.AIFSAttackEnemy(sender) == Behave.Runtime.BehaveResult.Failure )
						{
							this.activeID = -1;
							return Behave.Runtime.BehaveResult.Failure; 
						}
					}
				}
				if( this.ATFAttackEnemy != null )
				{
					result = this.ATFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return result; 
				}
				else if( this.ATFSAttackEnemy != null )
				{
					result = this.ATFSAttackEnemy(sender);
					this.activeID = -1;
					return result; 
				}
				else if( this.ATFPAttackEnemy != null )
				{
					result = this.ATFPAttackEnemy();
					this.activeID = -1;
					return result; 
				}			
			}
			break;
		}
		// Reached for unknown IDs and for known IDs with no tick handler; the agent receives only
		// sender and init.
		result = agent.Tick(sender, init);
		this.activeID = -1;
		return result;
	}
	/// <summary>
	/// Mirrors TickAgent for reset: the first registered reset handler for id runs, otherwise the
	/// agent's own Reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		switch(id)
		{
			case 20:
			{
				if( this.ARFEnemyInRange != null )
				{
					this.ARFEnemyInRange(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if( this.ARFSEnemyInRange != null )
				{
					this.ARFSEnemyInRange(sender);
					this.activeID = -1;
					return;
				}
				else if( this.ARFPEnemyInRange != null )
				{
					// A property-based reset calls the property setter, always with Success, and
					// the value is not passed in from the caller.
					this.ARFPEnemyInRange(Behave.Runtime.BehaveResult.Success);
					this.activeID = -1;
					return;
				}			
			}
			break;
			case 21:
			{
				if( this.ARFAttackEnemy != null )
				{
					this.ARFAttackEnemy(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if( this.ARFSAttackEnemy != null )
				{
					this.ARFSAttackEnemy(sender);
					this.activeID = -1;
					return;
				}
				else if( this.ARFPAttackEnemy != null )
				{
					this.ARFPAttackEnemy(Behave.Runtime.BehaveResult.Success);
					this.activeID = -1;
					return;
				}			
			}
			break;
		}
		agent.Reset(sender);
		this.activeID = -1;
	}
	/// <summary>
	/// Registers a full-signature init handler. A non-null value clears the sender-only init slot
	/// for the same ID; null clears only this slot and leaves any sender-only handler in place. IDs
	/// other than 20 and 21 are logged as errors and ignored.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 20:
			{
				this.AIFEnemyInRange = init;
				if(init != null)
				{
					this.AIFSEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.AIFAttackEnemy = init;
				if(init != null)
				{
					this.AIFSAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Non-null tick handlers clear the other two tick slots for that ID, so only one stays live;
	/// passing null just empties this one slot.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 20:
			{
				this.ATFEnemyInRange = tick;
				if(tick != null)
				{
					this.ATFSEnemyInRange = null;
				}
				if(tick != null)
				{
					this.ATFPEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ATFAttackEnemy = tick;
				if(tick != null)
				{
					this.ATFSAttackEnemy = null;
				}
				if(tick != null)
				{
					this.ATFPAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Same rule as SetTickForward, applied to the three reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 20:
			{
				this.ARFEnemyInRange = reset;
				if(reset != null)
				{
					this.ARFSEnemyInRange = null;
				}
				if(reset != null)
				{
					this.ARFPEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ARFAttackEnemy = reset;
				if(reset != null)
				{
					this.ARFSAttackEnemy = null;
				}
				if(reset != null)
				{
					this.ARFPAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Sender-only variant: a non-null value clears the full-signature init slot for the same ID.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch(id)
		{
			case 20:
			{
				this.AIFSEnemyInRange = init;
				if(init != null)
				{
					this.AIFEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.AIFSAttackEnemy = init;
				if(init != null)
				{
					this.AIFAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Sender-only tick handler; a non-null value clears the full and property slots for the same
	/// ID.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch(id)
		{
			case 20:
			{
				this.ATFSEnemyInRange = tick;
				if(tick != null)
				{
					this.ATFEnemyInRange = null;
				}
				if(tick != null)
				{
					this.ATFPEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ATFSAttackEnemy = tick;
				if(tick != null)
				{
					this.ATFAttackEnemy = null;
				}
				if(tick != null)
				{
					this.ATFPAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Sender-only reset handler; a non-null value clears the full and property reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch(id)
		{
			case 20:
			{
				this.ARFSEnemyInRange = reset;
				if(reset != null)
				{
					this.ARFEnemyInRange = null;
				}
				if(reset != null)
				{
					this.ARFPEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ARFSAttackEnemy = reset;
				if(reset != null)
				{
					this.ARFAttackEnemy = null;
				}
				if(reset != null)
				{
					this.ARFPAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Property-getter tick handler, taking no arguments; a non-null value clears the other two
	/// tick slots.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch(id)
		{
			case 20:
			{
				this.ATFPEnemyInRange = tick;
				if(tick != null)
				{
					this.ATFEnemyInRange = null;
				}
				if(tick != null)
				{
					this.ATFSEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ATFPAttackEnemy = tick;
				if(tick != null)
				{
					this.ATFAttackEnemy = null;
				}
				if(tick != null)
				{
					this.ATFSAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Property-setter reset handler, called with a BehaveResult; a non-null value clears the other
	/// two reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch(id)
		{
			case 20:
			{
				this.ARFPEnemyInRange = reset;
				if(reset != null)
				{
					this.ARFEnemyInRange = null;
				}
				if(reset != null)
				{
					this.ARFSEnemyInRange = null;
				}
			}
			break;
			case 21:
			{
				this.ARFPAttackEnemy = reset;
				if(reset != null)
				{
					this.ARFAttackEnemy = null;
				}
				if(reset != null)
				{
					this.ARFSAttackEnemy = null;
				}
			}
			break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLSquadBehaveLibrary.IsAction(id) + ", IsDecorator: " + BLSquadBehaveLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Binds public instance members of target by name for each action. A null target binds nothing
	/// and leaves existing handlers untouched, and members that are not found leave their slots as
	/// they were.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			Type type = target.GetType();
			MethodInfo InitForward;
			MethodInfo TickForward;
			MethodInfo ResetForward;
			PropertyInfo ResultProperty;
			bool initShort = false;
			bool tickShort = false;
			bool resetShort = false;
			bool tickProperty = false;
			bool resetProperty = false;
			// First choice is the full signature (Tree, string, float, IAgent, object); a method
			// found under that name with a different return type is discarded, not bound.
			InitForward = type.GetMethod("InitEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitForward != null && InitForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				InitForward = null;
			}
			TickForward = type.GetMethod("TickEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickForward != null && TickForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				TickForward = null;
			}
			ResetForward = type.GetMethod("ResetEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetForward != null && ResetForward.ReturnType != typeof(void))
			{
				ResetForward = null;
			}
			// Only when no full-signature method was found is a Tree-only overload tried; the
			// short flags record which shape was found so the right delegate type is created
			// below.
			if (InitForward == null)
			{
				InitForward = type.GetMethod("InitEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (InitForward != null && InitForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					InitForward = null;
				}
				initShort = InitForward != null;
			}
			if (TickForward == null)
			{
				TickForward = type.GetMethod("TickEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (TickForward != null && TickForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					TickForward = null;
				}
				tickShort = TickForward != null;
			}
			if (ResetForward == null)
			{
				ResetForward = type.GetMethod("ResetEnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (ResetForward != null && ResetForward.ReturnType != typeof(void))
				{
					ResetForward = null;
				}
				resetShort = ResetForward != null;
			}
			// A public BehaveResult property named after the action fills only the tick and reset
			// slots still empty: its getter becomes the tick handler and its setter the reset
			// handler. Init has no property fallback. A property with no public setter leaves
			// GetSetMethod returning null, so no reset handler is bound.
			ResultProperty = type.GetProperty("EnemyInRangeAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{  }, null);
			if (ResultProperty != null)
			{
				if (TickForward == null)
				{
					TickForward = ResultProperty.GetGetMethod();
					tickProperty = true;
				}
				if (ResetForward == null)
				{
					ResetForward = ResultProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			// The delegate type must match the method shape found; Delegate.CreateDelegate throws
			// if it does not, which is why the flags chosen above pick the type.
			if (InitForward != null)
			{
				if (initShort)
				{
					this.SetInitForward(20, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, InitForward));
				}
				else
				{
					this.SetInitForward(20, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, InitForward));
				}
			}
			if (TickForward != null)
			{
				if (tickProperty)
				{
					this.SetTickForward(20, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, TickForward));
				}
				else if (tickShort)
				{
					this.SetTickForward(20, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, TickForward));
				}
				else
				{
					this.SetTickForward(20, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, TickForward));
				}
			}
			if (ResetForward != null)
			{
				if (resetProperty)
				{
					this.SetResetForward(20, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, ResetForward));
				}
				else if (resetShort)
				{
					this.SetResetForward(20, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, ResetForward));
				}
				else
				{
					this.SetResetForward(20, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, ResetForward));
				}
			}
			// The flags are cleared before ID 21 is looked up; otherwise a short or property flag
			// left over from ID 20 would make a full-signature method found for ID 21 be bound as
			// the wrong delegate type, and CreateDelegate would throw.
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Same three-stage lookup for the AttackEnemy action, bound to ID 21.
			InitForward = type.GetMethod("InitAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitForward != null && InitForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				InitForward = null;
			}
			TickForward = type.GetMethod("TickAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickForward != null && TickForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				TickForward = null;
			}
			ResetForward = type.GetMethod("ResetAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetForward != null && ResetForward.ReturnType != typeof(void))
			{
				ResetForward = null;
			}
			if (InitForward == null)
			{
				InitForward = type.GetMethod("InitAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (InitForward != null && InitForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					InitForward = null;
				}
				initShort = InitForward != null;
			}
			if (TickForward == null)
			{
				TickForward = type.GetMethod("TickAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (TickForward != null && TickForward.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					TickForward = null;
				}
				tickShort = TickForward != null;
			}
			if (ResetForward == null)
			{
				ResetForward = type.GetMethod("ResetAttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Behave.Runtime.Tree) }, null);
				if (ResetForward != null && ResetForward.ReturnType != typeof(void))
				{
					ResetForward = null;
				}
				resetShort = ResetForward != null;
			}
			ResultProperty = type.GetProperty("AttackEnemyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{  }, null);
			if (ResultProperty != null)
			{
				if (TickForward == null)
				{
					TickForward = ResultProperty.GetGetMethod();
					tickProperty = true;
				}
				if (ResetForward == null)
				{
					ResetForward = ResultProperty.GetSetMethod();
					resetProperty = true;
				}
			}
			if (InitForward != null)
			{
				if (initShort)
				{
					this.SetInitForward(21, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, InitForward));
				}
				else
				{
					this.SetInitForward(21, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, InitForward));
				}
			}
			if (TickForward != null)
			{
				if (tickProperty)
				{
					this.SetTickForward(21, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, TickForward));
				}
				else if (tickShort)
				{
					this.SetTickForward(21, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, TickForward));
				}
				else
				{
					this.SetTickForward(21, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, TickForward));
				}
			}
			if (ResetForward != null)
			{
				if (resetProperty)
				{
					this.SetResetForward(21, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, ResetForward));
				}
				else if (resetShort)
				{
					this.SetResetForward(21, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, ResetForward));
				}
				else
				{
					this.SetResetForward(21, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, ResetForward));
				}
			}
		}
	}
	/// <summary>
	/// Clears every handler slot, so later ticks and resets for IDs 20 and 21 fall back to the
	/// agent.
	/// </summary>
	public override void ResetForwards()
	{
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
	}
	/// <summary>
	/// Set while child 0 has been ticked since its last reset, so Reset0 calls ResetAgent only when
	/// there is something to reset.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Ticks action 20 through the sender, so a tree that delegates to this one controls handler
	/// dispatch.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst0 = true;
		Behave.Runtime.BehaveResult result =
			sender.TickAgent(agent, 20, init0, sender, string.Empty, 0f, data);
		// Assigned through the sender's setter, which on this class also updates lastTicked.
		sender.LastTickedAction = 20;
		// A finished result, Success or Failure, re-arms init for the next run. For example,
		// Running then Running then Success sends init true, false, false, and the tick after that
		// sends true again.
		init0 = ( result != Behave.Runtime.BehaveResult.Running );
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// Resetting on both Success and Failure clears rst0, so a later Reset2 does not call
			// ResetAgent for ID 20 a second time.
			this.Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(!rst0)
		{
			return;
		}
		// Re-arms init even when reset from outside while still Running, so the next tick starts
		// the action fresh.
		init0 = true; 		sender.ResetAgent(agent, 20, sender, string.Empty, 0f, data); 
		rst0 = false;
	}
	/// <summary>
	/// Same role as rst0, for child 1.
	/// </summary>
	private bool rst1;
	/// <summary>
	/// Same pattern as Tick0, for action 21 with init1 and rst1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst1 = true;
		Behave.Runtime.BehaveResult result =
			sender.TickAgent(agent, 21, init1, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 21;
		init1 = ( result != Behave.Runtime.BehaveResult.Running );
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true; 		sender.ResetAgent(agent, 21, sender, string.Empty, 0f, data); 
		rst1 = false;
	}
	/// <summary>
	/// Index of the child to tick next; 0 is EnemyInRange, 1 is AttackEnemy, and it returns to 0 on
	/// Reset2.
	/// </summary>
	private int idx2 = 0;
	private bool rst2;
	/// <summary>
	/// A success of child 0 moves idx2 on but returns Running, so child 1 is first ticked on the
	/// next call. For example: tick 1, child 0 Success gives Running; tick 2, child 1 Running gives
	/// Running; tick 3, child 1 Success gives Success and resets.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst2 = true;
		Behave.Runtime.BehaveResult result;
		switch(idx2)
		{
			case 0: result = this.Tick0(agent, sender, data); break;
			case 1: result = this.Tick1(agent, sender, data); break;
		// An index outside 0 and 1 is treated as a finished sequence: state is reset and Success
		// returned.
		default:
			this.Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Reaching 2 means both children succeeded, so the whole sequence succeeds and
				// resets for the next run.
				idx2++;
				if(idx2 >= 2)
				{
					this.Reset2(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				break;
			// Any child failure fails the sequence at once; later children are not ticked.
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst2 so repeated resets are no-ops. Both children are reset, but each one calls
	/// ResetAgent only if it was ticked since its own last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(!rst2)
		{
			return;
		}
		this.idx2 = 0;
		this.Reset0(agent, sender, data);
		this.Reset1(agent, sender, data);
		rst2 = false;
	}
}
