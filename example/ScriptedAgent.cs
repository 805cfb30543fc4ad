using System;
using System.Collections.Generic;
using Behave.Runtime;

/// <summary>
/// The game's agent as the example plays it: each action answers the results given for it on the
/// command line, one per call, the last one repeating; an action not given answers Failure.
/// </summary>
public class ScriptedAgent : IAgent
{
	private readonly Dictionary<BLSquadBehaveLibrary.ActionType, Queue<BehaveResult>> results = new Dictionary<BLSquadBehaveLibrary.ActionType, Queue<BehaveResult>>();

	/// <summary>Takes one "Action=Result[,Result...]" argument; false when it names no action or result.</summary>
	public bool Script(string argument)
	{
		string[] parts = argument.Split('=');
		BLSquadBehaveLibrary.ActionType action;
		if (parts.Length != 2 || !Enum.TryParse(parts[0], out action)) {
			return false;
		}
		var queue = new Queue<BehaveResult>();
		foreach (string name in parts[1].Split(',')) {
			BehaveResult result;
			if (!Enum.TryParse(name, out result)) {
				return false;
			}
			queue.Enqueue(result);
		}
		results[action] = queue;
		return true;
	}

	public BehaveResult Tick(Tree sender, bool init)
	{
		BLSquadBehaveLibrary.ActionType action = (BLSquadBehaveLibrary.ActionType) sender.ActiveID;
		Queue<BehaveResult> queue;
		BehaveResult result = BehaveResult.Failure;
		if (results.TryGetValue(action, out queue)) {
			result = queue.Count > 1 ? queue.Dequeue() : queue.Peek();
		}
		Console.WriteLine("  " + action + " init=" + init + " -> " + result);
		return result;
	}

	public void Reset(Tree sender)
	{
		Console.WriteLine("  reset " + (BLSquadBehaveLibrary.ActionType) sender.ActiveID);
	}
}
