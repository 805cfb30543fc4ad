/*
 * Checks, tick by tick, the order in which each library tree reaches the agent's actions.
 * TestAgent.Answer scripts the results an action gives in turn, and Run ticks a tree of the given
 * type a set number of times. Run returns one line per tick naming the actions reached, in order,
 * and the tree's result. An action without a scripted answer fails, which is how the tests send a
 * tree down its other branch. A Success that leaves more of the tree to do usually ends the tick
 * with Running, and a Failure falls through to the next branch within the same tick. The log also
 * records resets and resumed actions, which shows when an action starts again from scratch.
 */
using Behave.Runtime;
using Xunit;
using static BLSquadBehaveLibrary.ActionType;
using static BLSquadBehaveLibrary.TreeType;

/// <summary>The ten trees as the generated code builds them, ticked as their own root.</summary>
public class TreeTests
{
	/// <summary>
	/// These names shorten the expected results and keep them apart from the action names imported
	/// from ActionType.
	/// </summary>
	private const BehaveResult Running = BehaveResult.Running, Success = BehaveResult.Success, Failure = BehaveResult.Failure;

	[Fact]
	public void MoveTree_ticks_MoveToWaypoint_with_init_on_the_first_tick_and_resets_it_once()
	{
		var agent = new TestAgent().Answer(MoveToWaypoint, Running, Success);

		// The second tick resumes the running action without a new start, and the third tick
		// starts it afresh, because it was reset after its Success.
		Assert.Equal(new[] { "MoveToWaypoint -> Running", "MoveToWaypoint(resumed) -> Success", "MoveToWaypoint -> Success" },
			agent.Run(SquadAI_MoveTree, 3));
		Assert.Equal(new[] { "MoveToWaypoint", "MoveToWaypoint(resumed)", "reset MoveToWaypoint", "MoveToWaypoint", "reset MoveToWaypoint" }, agent.Log);
	}

	[Fact]
	public void AttackTree_attacks_then_reports_a_tick_later()
	{
		var agent = new TestAgent().Answer(TargetAttack, Success).Answer(ReportSuccess, Success);

		// TargetAttack's Success ends the first tick with Running, and ReportSuccess runs on the
		// next tick.
		Assert.Equal(new[] { "TargetAttack -> Running", "ReportSuccess -> Success" }, agent.Run(SquadAI_AttackTree, 2));
	}

	[Fact]
	public void MoveAttackTree_attacks_a_nearby_enemy_else_moves_in_the_same_tick()
	{
		var enemy = new TestAgent().Answer(IsEnemyNearby, Success).Answer(GeneralAttack, Success).Answer(UpdateWaypoint, Success);
		var none = new TestAgent().Answer(MoveToWaypoint, Success).Answer(ReportSuccess, Success);

		// With an enemy near, each passing step ends its tick with Running. Without one,
		// IsEnemyNearby fails, and MoveToWaypoint runs in the same tick.
		Assert.Equal(new[] { "IsEnemyNearby -> Running", "GeneralAttack -> Running", "UpdateWaypoint -> Success" }, enemy.Run(SquadAI_MoveAttackTree, 3));
		Assert.Equal(new[] { "IsEnemyNearby MoveToWaypoint -> Running", "ReportSuccess -> Success" }, none.Run(SquadAI_MoveAttackTree, 2));
	}

	[Fact]
	public void PatrolTree_runs_the_move_attack_tree_and_fails_when_both_branches_fail()
	{
		var agent = new TestAgent().Answer(IsEnemyNearby, Success).Answer(GeneralAttack, Success);

		// UpdateWaypoint and MoveToWaypoint have no answers, so both fail in the third tick, and
		// the whole tree fails.
		Assert.Equal(new[] { "IsEnemyNearby -> Running", "GeneralAttack -> Running", "UpdateWaypoint MoveToWaypoint -> Failure" },
			agent.Run(SquadAI_PatrolTree, 3));
	}

	[Fact]
	public void SquadRootTree_runs_the_branch_whose_order_holds()
	{
		var patrol = new TestAgent().Answer(HasPatrolOrder, Success).Answer(MoveToWaypoint, Success).Answer(ReportSuccess, Success);
		var move = new TestAgent().Answer(HasMoveOrder, Success).Answer(MoveToWaypoint, Running, Success).Answer(ReportSuccess, Success);

		// The orders are checked in this fixed order, and failing checks fall through within one
		// tick. The first order that holds ends the tick with Running, and its branch starts on
		// the next tick.
		Assert.Equal(new[] {
			"HasMoveAttackOrder HasAttackOrder HasMoveOrder HasPatrolOrder -> Running",
			"IsEnemyNearby MoveToWaypoint -> Running",
			"ReportSuccess -> Success" }, patrol.Run(SquadAI_SquadRootTree, 3));
		// A Running answer from MoveToWaypoint keeps the branch on that action for another tick,
		// shown as resumed.
		Assert.Equal(new[] {
			"HasMoveAttackOrder HasAttackOrder HasMoveOrder -> Running",
			"MoveToWaypoint -> Running",
			"MoveToWaypoint(resumed) -> Running",
			"ReportSuccess -> Success" }, move.Run(SquadAI_SquadRootTree, 4));
	}

	[Fact]
	public void UnitCombatTree_attacks_an_enemy_in_range()
	{
		var agent = new TestAgent().Answer(EnemyInRange, Success).Answer(AttackEnemy, Success);

		Assert.Equal(new[] { "EnemyInRange -> Running", "AttackEnemy -> Success" }, agent.Run(UnitAI_UnitCombatTree, 2));
	}

	[Fact]
	public void UnitIdleTree_fights_a_nearby_enemy_else_idles_in_the_same_tick()
	{
		var enemy = new TestAgent().Answer(IsEnemyNearby, Success).Answer(EnemyInRange, Success).Answer(AttackEnemy, Success);
		var none = new TestAgent().Answer(Idle, Success);

		Assert.Equal(new[] { "IsEnemyNearby -> Running", "EnemyInRange -> Running", "AttackEnemy -> Success" }, enemy.Run(UnitAI_UnitIdleTree, 3));
		Assert.Equal(new[] { "IsEnemyNearby Idle -> Success" }, none.Run(UnitAI_UnitIdleTree, 1));
	}

	[Fact]
	public void UnitMoveTree_updates_a_valid_path_else_moves_to_the_waypoint()
	{
		var path = new TestAgent().Answer(HasValidPath, Success).Answer(UpdatePath, Success);
		var none = new TestAgent().Answer(MoveToWaypoint, Success);

		Assert.Equal(new[] { "HasValidPath -> Running", "UpdatePath -> Success" }, path.Run(UnitAI_UnitMoveTree, 2));
		// Without a valid path, HasValidPath fails, and MoveToWaypoint decides the result in the
		// same tick.
		Assert.Equal(new[] { "HasValidPath MoveToWaypoint -> Success" }, none.Run(UnitAI_UnitMoveTree, 1));
	}

	/// <summary>An agent with forwards for UnitMoveTree's actions: a short init and tick, and a property.</summary>
	public class PathAgent : TestAgent
	{
		/// <summary>
		/// The init forward answers Failure, so the tick forward that would answer Success is never
		/// called.
		/// </summary>
		public BehaveResult InitHasValidPathAction(Tree sender) { Log.Add("init HasValidPath"); return Failure; }
		public BehaveResult TickHasValidPathAction(Tree sender) { Log.Add("tick HasValidPath"); return Success; }
		public BehaveResult MoveToWaypointAction { get; set; } = Failure;
	}

	[Fact]
	public void UnitMoveTree_fails_an_action_whose_init_forward_fails_and_resets_a_property_with_Success()
	{
		var agent = new PathAgent();

		// The property's Failure is not logged and makes the tree fail in a single tick, and the
		// reset afterwards sets the property to Success.
		Assert.Equal(new[] { "init HasValidPath -> Failure" }, agent.Run(UnitAI_UnitMoveTree, 1));
		Assert.Equal(Success, agent.MoveToWaypointAction);
	}

	[Fact]
	public void UnitTargetCombatTree_attacks_a_target_in_range_else_chases_it()
	{
		var inRange = new TestAgent().Answer(IsTargetInRange, Success).Answer(AttackTarget, Success);
		var chase = new TestAgent().Answer(UpdateTargetPath, Success).Answer(HasValidPath, Success).Answer(UpdatePath, Success);

		// Unlike most branches, a target in range goes straight to AttackTarget in the same tick.
		Assert.Equal(new[] { "IsTargetInRange AttackTarget -> Success" }, inRange.Run(UnitAI_UnitTargetCombatTree, 1));
		// When the target is out of range, each of the three chase steps takes its own tick before
		// UpdatePath succeeds.
		Assert.Equal(new[] { "IsTargetInRange -> Running", "UpdateTargetPath -> Running", "HasValidPath -> Running", "UpdatePath -> Success" },
			chase.Run(UnitAI_UnitTargetCombatTree, 4));
	}

	[Fact]
	public void UnitRootTree_starts_the_move_tree_on_the_tick_after_the_order_passes()
	{
		var agent = new TestAgent().Answer(HasMoveOrder, Success).Answer(HasValidPath, Success).Answer(UpdatePath, Success);

		// IsDead has no answer and fails on the first tick, and HasMoveOrder's Success gets a tick
		// of its own before the move tree's first action.
		Assert.Equal(new[] { "IsDead -> Running", "HasMoveOrder -> Running", "HasValidPath -> Running", "UpdatePath -> Success" },
			agent.Run(UnitAI_UnitRootTree, 4));
	}

	[Fact]
	public void UnitRootTree_drops_to_the_next_branch_a_tick_after_the_move_tree_fails()
	{
		var agent = new TestAgent().Answer(HasMoveOrder, Success).Answer(HasGeneralAttackOrder, Success);

		// Once the move tree's two actions fail, the root tries HasGeneralAttackOrder in that same
		// tick, and its Success ends the tick with Running.
		Assert.Equal(new[] { "IsDead -> Running", "HasMoveOrder -> Running", "HasValidPath MoveToWaypoint HasGeneralAttackOrder -> Running" },
			agent.Run(UnitAI_UnitRootTree, 3));
	}
}
