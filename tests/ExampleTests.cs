/*
 * Runs Program.Main exactly as the command line would and checks what it prints and what it
 * returns. Output redirects standard output into a string for a single call, and Start splits that
 * string into lines and hands back the exit code. Each test therefore depends only on the text
 * Main prints. The scene test checks the last three lines, because the GUI labels are printed
 * first.
 */
using System;
using System.IO;
using Xunit;

/// <summary>The example's two commands, as a person starts them.</summary>
public class ExampleTests
{
	/// <summary>What the call writes to standard output.</summary>
	internal static string Output(Action run)
	{
		// The old writer is restored in finally, so a throwing call cannot leave the console
		// redirected; SceneTests also uses Output to capture the Gui labels.
		TextWriter output = Console.Out;
		var screen = new StringWriter();
		Console.SetOut(screen);
		try {
			run();
		}
		finally {
			Console.SetOut(output);
		}
		return screen.ToString();
	}

	private static string[] Start(out int exitCode, params string[] args)
	{
		int code = 0;
		// TrimEnd removes the trailing newline, so the last element is the last printed line and
		// not an empty string.
		string[] lines = Output(() => code = Program.Main(args)).TrimEnd().Split(Environment.NewLine);
		exitCode = code;
		return lines;
	}

	[Fact]
	public void Scene_runs_each_segment_and_reports_where_everything_ended()
	{
		int exitCode;
		// With "t" held, the box does not move on the first frame and then moves 0.12 per frame,
		// so 9 × 0.12 = 1.08 along z. The second segment holds no key, so the box ends up not
		// moving.
		string[] lines = Start(out exitCode, "scene", "10", "mouse0", "Mouse Y=3", "t", "then", "5", "mouse0", "Mouse Y=-3");

		Assert.Equal(0, exitCode);
		Assert.Equal("camera (0.00, 10.00, -20.00) angles (39.00, 0.00, 0.00)", lines[lines.Length - 3]);
		Assert.Equal("box (0.00, 0.00, 1.08) moving False", lines[lines.Length - 2]);
		// Only the prefix is checked for the enemy, so its exact position is left open.
		Assert.StartsWith("enemy ", lines[lines.Length - 1]);
	}

	[Fact]
	public void Tree_ticks_the_named_tree_for_the_scripted_agent()
	{
		int exitCode;
		// MoveToWaypoint answers Running and then Success, and Success is given again on the third
		// tick; after each Success the action is reset, so it starts again with init=True.
		string[] lines = Start(out exitCode, "tree", "SquadAI_MoveTree", "3", "MoveToWaypoint=Running,Success");

		Assert.Equal(0, exitCode);
		Assert.Equal(new[] {
			"SquadAI.MoveTree (SquadAI_MoveTree)",
			"  MoveToWaypoint init=True -> Running",
			"tick 1: Running",
			"  MoveToWaypoint init=False -> Success",
			"  reset MoveToWaypoint",
			"tick 2: Success",
			"  MoveToWaypoint init=True -> Success",
			"  reset MoveToWaypoint",
			"tick 3: Success" }, lines);
	}

	/// <summary>
	/// The four cases are a name that is not a tree type, the Unknown type, a frame count of 0, and
	/// a script the agent rejects; Assert.Single requires that only the one message line was
	/// printed.
	/// </summary>
	[Theory]
	[InlineData("no such tree: Nothing", "tree", "Nothing", "1")]
	[InlineData("no such tree: Unknown", "tree", "Unknown", "1")]
	[InlineData("usage: scene FRAMES", "scene", "0")]
	[InlineData("usage: scene FRAMES", "tree", "SquadAI_MoveTree", "2", "Walk=Success")]
	public void A_wrong_argument_says_so_and_exits_1(string message, params string[] args)
	{
		int exitCode;
		string[] lines = Start(out exitCode, args);

		Assert.Equal(1, exitCode);
		Assert.StartsWith(message, Assert.Single(lines));
	}
}
