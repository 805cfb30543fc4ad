// Stand-in for the Behave runtime: a small working replacement, written from the calls of the
// generated trees in Game/, with only the members they use. The trees carry all the
// behaviour; this gives them their base class, their forward delegates and the runtime's clock and
// error log.
using System;
using System.Diagnostics;

namespace Behave.Runtime
{
	public enum BehaveResult { Running, Success, Failure }

	/// <summary>The game's object that a tree ticks; an action with no forward comes here.</summary>
	public interface IAgent
	{
		BehaveResult Tick(Tree sender, bool init);
		void Reset(Tree sender);
	}

	public delegate BehaveResult TickForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate BehaveResult TickForwardShort(Tree sender);
	public delegate BehaveResult TickForwardProperty();
	public delegate void ResetForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate void ResetForwardShort(Tree sender);
	public delegate void ResetForwardProperty(BehaveResult value);

	/// <summary>The base of every generated tree.</summary>
	public abstract class Tree
	{
		/// <summary>Called by the constructors that are given an agent. The agent comes with every tick, so nothing is kept.</summary>
		protected void Init(IAgent agent) {}

		public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
		public abstract void Reset(IAgent agent, Tree sender, object data);
		public abstract BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data);
		public abstract void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data);

		public abstract void SetInitForward(int id, TickForward init);
		public abstract void SetInitForward(int id, TickForwardShort init);
		public abstract void SetTickForward(int id, TickForward tick);
		public abstract void SetTickForward(int id, TickForwardShort tick);
		public abstract void SetTickForward(int id, TickForwardProperty tick);
		public abstract void SetResetForward(int id, ResetForward reset);
		public abstract void SetResetForward(int id, ResetForwardShort reset);
		public abstract void SetResetForward(int id, ResetForwardProperty reset);
		public abstract void ReflectForwards(object target);
		public abstract void ResetForwards();

		public abstract int ActiveContext { get; }
		public abstract float Frequency { get; }
		public abstract int ActiveID { get; }
		public abstract int LastTicked { get; }
		public abstract int LastTickedAction { get; set; }
		public abstract int LastTickedDecorator { get; set; }
		public abstract float LastTickTime { get; }
		public abstract string Name { get; }
		public abstract int ActiveComponent { get; }
		public abstract bool TickInit { get; }
		public abstract int DataSize { get; }
		public abstract bool DebugAvailable { get; }
		public abstract object AssetData { get; }
		public abstract object ActiveAssetComponent { get; }
		public abstract object ActiveReferenceTree { get; }
	}

	public static class Core
	{
		/// <summary>Starts the runtime's clock the first time; later calls leave it running.</summary>
		public static void Init()
		{
			if (!Resources.Clock.IsRunning) {
				Resources.Clock.Start();
			}
		}
	}

	public static class Resources
	{
		internal static readonly Stopwatch Clock = new Stopwatch();

		/// <summary>Seconds since the runtime started.</summary>
		public static float Time { get { return (float) Clock.Elapsed.TotalSeconds; } }

		public static void LogError(string message) { Console.Error.WriteLine(message); }
	}
}
