/*
 * Checks the library index and the way a tree's actions reach the agent. InstantiateTree and Type
 * must map each TreeType to a tree and back, and the tree's name is the enum name with '_' turned
 * into '.'. Agents in the long, short and property forms each receive MoveToWaypoint's init, tick
 * and reset on one tick of the move tree. A forward set with SetTickForward replaces whatever form
 * was there before. An unknown forward id is only reported on standard error. After ResetForwards,
 * the tree falls back to the agent's generic path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Behave.Runtime;
using Xunit;

/// <summary>The library index, and how a tree reaches the agent's actions through forwards.</summary>
public class LibraryTests
{
	[Fact]
	public void InstantiateTree_gives_each_type_its_tree_and_Type_maps_it_back()
	{
		// Every enum value is checked; Unknown is the only one that gives no tree, and Type(null)
		// maps back to Unknown.
		foreach (BLSquadBehaveLibrary.TreeType type in Enum.GetValues(typeof(BLSquadBehaveLibrary.TreeType))) {
			Tree tree = BLSquadBehaveLibrary.InstantiateTree(type, new TestAgent());
			if (type == BLSquadBehaveLibrary.TreeType.Unknown) {
				Assert.Null(tree);
				continue;
			}
			Assert.Equal(type, BLSquadBehaveLibrary.Type(tree));
			Assert.Equal(type.ToString().Replace('_', '.'), tree.Name);
		}
		Assert.Equal(BLSquadBehaveLibrary.TreeType.Unknown, BLSquadBehaveLibrary.Type(null));
	}

	/// <summary>An agent with the long forms of MoveToWaypoint's init, tick and reset.</summary>
	public class LongFormAgent : TestAgent
	{
		/// <summary>
		/// InitAnswer lets one row make init fail, so that row can check whether the tick is
		/// skipped.
		/// </summary>
		public BehaveResult InitAnswer = BehaveResult.Running;
		public BehaveResult InitMoveToWaypointAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Log.Add("init long"); return InitAnswer; }
		public BehaveResult TickMoveToWaypointAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Log.Add("tick long"); return BehaveResult.Success; }
		public void ResetMoveToWaypointAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Log.Add("reset long"); }
	}

	public class ShortFormAgent : TestAgent
	{
		public BehaveResult InitMoveToWaypointAction(Tree sender) { Log.Add("init short"); return BehaveResult.Success; }
		public BehaveResult TickMoveToWaypointAction(Tree sender) { Log.Add("tick short"); return BehaveResult.Success; }
		public void ResetMoveToWaypointAction(Tree sender) { Log.Add("reset short"); }
	}

	public class PropertyAgent : TestAgent
	{
		private BehaveResult value = BehaveResult.Failure;
		public BehaveResult MoveToWaypointAction {
			get { return value; }
			set { Log.Add("set " + value); this.value = value; }
		}
	}

	/// <summary>
	/// Each row holds an agent, the result of one tick of the move tree, and the agent's log after
	/// it. A Running or a Success from init is followed by the tick in the same tick of the tree,
	/// and a Success from the tick is followed by a reset.
	/// </summary>
	public static IEnumerable<object[]> Forms()
	{
		yield return new object[] { new LongFormAgent(), BehaveResult.Success, new[] { "init long", "tick long", "reset long" } };
		yield return new object[] { new ShortFormAgent(), BehaveResult.Success, new[] { "init short", "tick short", "reset short" } };
		// The property form returns the getter's Failure as the result, and its reset assigns
		// Success, which is the only thing logged.
		yield return new object[] { new PropertyAgent(), BehaveResult.Failure, new[] { "set Success" } };
		// When init answers Failure, the tick is never called, but the reset still is.
		yield return new object[] { new LongFormAgent { InitAnswer = BehaveResult.Failure }, BehaveResult.Failure, new[] { "init long", "reset long" } };
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void ReflectForwards_binds_the_long_short_and_property_forms(TestAgent agent, BehaveResult result, string[] log)
	{
		Tree tree = BLSquadBehaveLibrary.InstantiateTree(BLSquadBehaveLibrary.TreeType.SquadAI_MoveTree, agent);

		Assert.Equal(result, tree.Tick(agent, tree, null));
		Assert.Equal(log, agent.Log);
	}

	[Fact]
	public void A_forward_of_one_form_clears_the_other_forms_of_its_id()
	{
		var agent = new TestAgent();
		Tree tree = BLSquadBehaveLibrary.InstantiateTree(BLSquadBehaveLibrary.TreeType.SquadAI_MoveTree, agent);

		// Id 3 is the tree's MoveToWaypoint action, since setting it changes the result; the casts
		// pick the short and property overloads for lambdas. Each call replaces the earlier form,
		// so the ticks give Running and then Success rather than Failure.
		tree.SetTickForward(3, (Tree sender, string s, float f, IAgent a, object data) => BehaveResult.Failure);
		tree.SetTickForward(3, (TickForwardShort) (sender => BehaveResult.Running));
		Assert.Equal(BehaveResult.Running, tree.Tick(agent, tree, null));
		tree.SetTickForward(3, (TickForwardProperty) (() => BehaveResult.Success));
		Assert.Equal(BehaveResult.Success, tree.Tick(agent, tree, null));
		// Only resets reach the agent, so none of its own action answers were used while forwards
		// were set.
		Assert.Empty(agent.Log.FindAll(entry => !entry.StartsWith("reset ")));
	}

	[Fact]
	public void A_forward_for_an_unknown_id_is_logged_and_not_stored()
	{
		var agent = new TestAgent();
		Tree tree = BLSquadBehaveLibrary.InstantiateTree(BLSquadBehaveLibrary.TreeType.SquadAI_MoveTree, agent);
		TextWriter error = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		try {
			// Id 7 is not an action of this tree, so the forward is reported on standard error,
			// and the tree still gives the agent's default Failure.
			tree.SetTickForward(7, (TickForwardShort) (sender => BehaveResult.Success));
		}
		finally {
			Console.SetError(error);
		}

		Assert.Equal("Unable to register tick forward for ID 7 - IsAction: True, IsDecorator: False." + Environment.NewLine, log.ToString());
		Assert.Equal(new[] { "MoveToWaypoint -> Failure" }, agent.Run(tree, 1));
	}

	[Fact]
	public void ResetForwards_sends_the_action_back_to_the_agent()
	{
		var agent = new LongFormAgent();
		Tree tree = BLSquadBehaveLibrary.InstantiateTree(BLSquadBehaveLibrary.TreeType.SquadAI_MoveTree, agent);

		// This removes the long-form forwards bound for LongFormAgent, so the tick goes through
		// the agent's generic action and reset, as the log shows, and not through "init long".
		tree.ResetForwards();

		Assert.Equal(BehaveResult.Failure, tree.Tick(agent, tree, null));
		Assert.Equal(new[] { "MoveToWaypoint", "reset MoveToWaypoint" }, agent.Log);
	}
}
