/*
 * Runs one of two commands chosen by the first argument and returns 0, or prints the usage line
 * and returns 1. The scene command turns its arguments into segments of a frame count and its
 * inputs, builds a camera with five scripts plus two bodies, and replays each segment's inputs
 * frame by frame before printing where everything ended. The tree command reads a tick count and
 * the agent's scripted answers, makes the named tree, and prints its result once per tick. Nothing
 * is printed before the final report, so a bad argument yields only the usage line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Behave.Runtime;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene and calls the scripts each frame as Unity would, or ticks a
/// behaviour tree of the library for an agent that answers from the command line.
/// </summary>
public static class Program
{
	/// <summary>
	/// The tests match the start of this text, so changing its opening words breaks them.
	/// </summary>
	private const string Usage = "usage: scene FRAMES [INPUT ...] [then FRAMES [INPUT ...] ...] | tree TREETYPE TICKS [Action=Result[,Result...] ...]";

	public static int Main(string[] args)
	{
		// Both commands are chosen only when enough arguments follow: scene needs a frame count,
		// tree needs a type and a tick count.
		if (args.Length > 1 && args[0] == "scene") {
			return Scene(args);
		}
		if (args.Length > 2 && args[0] == "tree") {
			return RunTree(args);
		}
		return Fail();
	}

	private static int Fail()
	{
		Console.WriteLine(Usage);
		return 1;
	}

	private static int Scene(string[] args)
	{
		var segments = new List<KeyValuePair<int, List<string>>>();
		// The variable i indexes a segment's frame count; the inner loop moves it to the next
		// "then" or the end, and this loop's i++ steps past the "then". For example, "scene 10
		// mouse0 then 5" gives (10, [mouse0]) and (5, []), while a trailing "then" leaves i at the
		// end and fails.
		for (int i = 1; ; i++) {
			int frames;
			// NumberStyles.None takes digits only, so "-1", "+5" and " 5" fail, and 0 is rejected
			// by the frames < 1 check.
			if (i >= args.Length || !int.TryParse(args[i], NumberStyles.None, CultureInfo.InvariantCulture, out frames) || frames < 1) {
				return Fail();
			}
			var inputs = new List<string>();
			for (i++; i < args.Length && args[i] != "then"; i++) {
				inputs.Add(args[i]);
			}
			segments.Add(new KeyValuePair<int, List<string>>(frames, inputs));
			if (i >= args.Length) {
				break;
			}
		}

		// The camera starts at (0, 10, -20) pitched 45 degrees, and all five camera scripts share
		// its transform.
		GameObject camera = new GameObject();
		camera.transform.position = new Vector3(0, 10, -20);
		camera.transform.Rotate(new Vector3(45, 0, 0));
		CamMovement camMovement = camera.AddComponent<CamMovement>();
		CamRotLeftRight camRotLeftRight = camera.AddComponent<CamRotLeftRight>();
		CamRotUpDown camRotUpDown = camera.AddComponent<CamRotUpDown>();
		CamZoom camZoom = camera.AddComponent<CamZoom>();
		Gui gui = camera.AddComponent<Gui>();
		GameObject box = new GameObject();
		box.AddComponent<CharacterController>();
		SimpleMover mover = box.AddComponent<SimpleMover>();
		GameObject enemy = new GameObject();
		enemy.transform.position = new Vector3(5, 0, 5);
		enemy.AddComponent<CharacterController>();
		SimpleEnemyAI enemyAI = enemy.AddComponent<SimpleEnemyAI>();

		// Every frame advances the clock by a fixed 0.02 seconds.
		Time.deltaTime = 0.02f;
		foreach (var segment in segments) {
			// Each segment starts from Input.Clear(), so a key or button held across segments must
			// be listed again, as the scene test does with mouse0.
			Input.Clear();
			foreach (string input in segment.Value) {
				// Without '=', the input is a held key, with "mouse0" holding mouse button 0;
				// "Name=value" sets an axis, and a value that is not a float fails the whole
				// command after the earlier segments have already run.
				int equals = input.IndexOf('=');
				float value;
				if (equals < 0) {
					if (input == "mouse0") {
						Input.HoldMouseButton(0);
					}
					else {
						Input.Hold(input);
					}
				}
				else if (float.TryParse(input.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
					Input.SetAxis(input.Substring(0, equals), value);
				}
				else {
					return Fail();
				}
			}
			// Within each frame the three FixedUpdate calls always run before the three Update
			// calls, in this order.
			for (int frame = 0; frame < segment.Key; frame++) {
				camMovement.FixedUpdate();
				mover.FixedUpdate();
				enemyAI.FixedUpdate();
				camRotLeftRight.Update();
				camRotUpDown.Update();
				camZoom.Update();
			}
		}

		// OnGUI runs once after all frames, so its labels come before the three result lines that
		// the tests read from the end.
		gui.OnGUI();
		Console.WriteLine("camera " + camera.transform.position + " angles " + camera.transform.localEulerAngles);
		Console.WriteLine("box " + box.transform.position + " moving " + mover.IsMoving());
		Console.WriteLine("enemy " + enemy.transform.position + " moving " + enemyAI.IsMoving());
		return 0;
	}

	private static int RunTree(string[] args)
	{
		BLSquadBehaveLibrary.TreeType type;
		int ticks;
		// The tick count is checked before any script or the tree type, so a bad count fails
		// first.
		if (!int.TryParse(args[2], NumberStyles.None, CultureInfo.InvariantCulture, out ticks) || ticks < 1) {
			return Fail();
		}
		ScriptedAgent agent = new ScriptedAgent();
		// Every argument after the tick count must be accepted by agent.Script; a form it rejects,
		// such as "Walk=Success" in the tests, prints the usage line.
		for (int i = 3; i < args.Length; i++) {
			if (!agent.Script(args[i])) {
				return Fail();
			}
		}
		// Both a name that is not a TreeType and the name "Unknown", for which InstantiateTree
		// returns null, end in "no such tree".
		Tree tree = Enum.TryParse(args[1], out type) ? BLSquadBehaveLibrary.InstantiateTree(type, agent) : null;
		if (tree == null) {
			Console.WriteLine("no such tree: " + args[1]);
			return 1;
		}

		Console.WriteLine(tree.Name + " (" + BLSquadBehaveLibrary.Type(tree) + ")");
		for (int n = 1; n <= ticks; n++) {
			// The tree is passed as both the tree and its own root, with null data.
			Console.WriteLine("tick " + n + ": " + tree.Tick(agent, tree, null));
		}
		return 0;
	}
}
