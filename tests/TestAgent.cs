using System.Collections.Generic;
using Behave.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// An agent that answers each action from a script (one result per call, the last one repeating;
/// Failure for an action not scripted) and writes down what the tree asks of it.
/// </summary>
public class TestAgent : IAgent
{
	private readonly Dictionary<BLSquadBehaveLibrary.ActionType, BehaveResult[]> answers = new Dictionary<BLSquadBehaveLibrary.ActionType, BehaveResult[]>();
	private readonly Dictionary<BLSquadBehaveLibrary.ActionType, int> calls = new Dictionary<BLSquadBehaveLibrary.ActionType, int>();

	/// <summary>Every call, in order: the action's name, "(resumed)" when init is false, or "reset" and the action's name.</summary>
	public readonly List<string> Log = new List<string>();

	public TestAgent Answer(BLSquadBehaveLibrary.ActionType action, params BehaveResult[] results)
	{
		answers[action] = results;
		return this;
	}

	public BehaveResult Tick(Tree sender, bool init)
	{
		var action = (BLSquadBehaveLibrary.ActionType) sender.ActiveID;
		Log.Add(init ? action.ToString() : action + "(resumed)");
		BehaveResult[] results;
		if (!answers.TryGetValue(action, out results)) {
			return BehaveResult.Failure;
		}
		int n;
		calls.TryGetValue(action, out n);
		calls[action] = n + 1;
		return results[System.Math.Min(n, results.Length - 1)];
	}

	public void Reset(Tree sender)
	{
		Log.Add("reset " + (BLSquadBehaveLibrary.ActionType) sender.ActiveID);
	}

	/// <summary>
	/// Makes the tree for this agent and ticks it as its own root; one line per tick: the actions
	/// ticked (resets left out), then the tree's answer.
	/// </summary>
	public List<string> Run(BLSquadBehaveLibrary.TreeType type, int ticks)
	{
		return Run(BLSquadBehaveLibrary.InstantiateTree(type, this), ticks);
	}

	public List<string> Run(Tree tree, int ticks)
	{
		var lines = new List<string>();
		for (int i = 0; i < ticks; i++) {
			int from = Log.Count;
			BehaveResult result = tree.Tick(this, tree, null);
			var ticked = Log.GetRange(from, Log.Count - from).FindAll(entry => !entry.StartsWith("reset "));
			lines.Add(string.Join(" ", ticked) + " -> " + result);
		}
		return lines;
	}
}
