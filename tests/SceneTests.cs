/*
 * Runs each scene script alone, as Unity would call it. Each test builds one object with a
 * position and a pitch, sets axes, keys or mouse buttons on the static Input, and then calls
 * FixedUpdate or Update directly before checking the transform. Input and Time are static and
 * shared by every script, so each test starts from a cleared Input and a 0.02-second step. The
 * expected values are traced from those settings: per-update steps, limits that one step may
 * cross, and landings at exactly ground height.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The scene scripts, called as Unity calls them, with the stand-in as host.</summary>
public class SceneTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this resets the shared static Input and the
	/// time step before every test.
	/// </summary>
	public SceneTests()
	{
		Input.Clear();
		Time.deltaTime = 0.02f;
	}

	/// <summary>
	/// The camera sits at height 10 and distance z, pitched about x, and the script is added last
	/// so it sees that transform.
	/// </summary>
	private static T Camera<T>(float z, float pitch) where T : MonoBehaviour, new()
	{
		var camera = new GameObject();
		camera.transform.position = new Vector3(0, 10, z);
		camera.transform.Rotate(new Vector3(pitch, 0, 0));
		return camera.AddComponent<T>();
	}

	/// <summary>
	/// A body starts on the ground at y = 0, with the CharacterController added before the script
	/// that uses it.
	/// </summary>
	private static T Body<T>(float x, float z) where T : MonoBehaviour, new()
	{
		var body = new GameObject();
		body.transform.position = new Vector3(x, 0, z);
		body.AddComponent<CharacterController>();
		return body.AddComponent<T>();
	}

	private static float Pitch(Component script) { return script.transform.localEulerAngles.x; }

	[Fact]
	public void CamMovement_pans_along_the_cameras_facing()
	{
		var pan = Camera<CamMovement>(-20, 45);
		Input.SetAxis("Vertical", 1);

		// At a pitch of 45 degrees, forward is (0, -√0.5, √0.5), and one step moves 0.6 along it:
		// y drops from 10 to about 9.576 and z rises from -20 to about -19.576.
		pan.FixedUpdate();

		Vector3 position = pan.transform.position;
		Assert.Equal(0, position.x, 3);
		Assert.Equal(10 - 0.6f * MathF.Sqrt(0.5f), position.y, 3);
		Assert.Equal(-20 + 0.6f * MathF.Sqrt(0.5f), position.z, 3);
	}

	[Fact]
	public void CamRotLeftRight_yaws_only_while_CamRot_is_positive()
	{
		var yaw = Camera<CamRotLeftRight>(-20, 0);
		// Mouse X = 3 gives no yaw while CamRot is unset; once CamRot is 1, one update yaws by 6
		// degrees.
		Input.SetAxis("Mouse X", 3);

		yaw.Update();
		Assert.Equal(0, yaw.transform.localEulerAngles.y, 3);
		Input.SetAxis("CamRot", 1);
		yaw.Update();
		Assert.Equal(6, yaw.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void CamRotUpDown_pitches_only_with_the_left_mouse_button()
	{
		var pitch = Camera<CamRotUpDown>(-20, 45);
		// Mouse Y = 3 does nothing without button 0, and with it one update lowers the pitch from
		// 45 to 39.
		Input.SetAxis("Mouse Y", 3);

		pitch.Update();
		Assert.Equal(45, Pitch(pitch), 3);
		Input.HoldMouseButton(0);
		pitch.Update();
		Assert.Equal(39, Pitch(pitch), 3);
	}

	[Fact]
	public void CamRotUpDown_stops_past_a_limit_and_moves_back_from_it()
	{
		var pitch = Camera<CamRotUpDown>(-20, 45);
		// Six steps of -6 take the pitch from 45 down to 9, and the next four leave it there.
		// Reversing the axis climbs from 15 by 6 per step to 63, which is one step past upperLimit
		// 60, and the pitch stays there until a step back down to 57.
		pitch.upperLimit = 60;
		Input.HoldMouseButton(0);

		Input.SetAxis("Mouse Y", 3);
		for (int i = 0; i < 10; i++) {
			pitch.Update();
		}
		Assert.Equal(9, Pitch(pitch), 3);
		Input.SetAxis("Mouse Y", -3);
		pitch.Update();
		Assert.Equal(15, Pitch(pitch), 3);
		for (int i = 0; i < 10; i++) {
			pitch.Update();
		}
		Assert.Equal(63, Pitch(pitch), 3);
		Input.SetAxis("Mouse Y", 3);
		pitch.Update();
		Assert.Equal(57, Pitch(pitch), 3);
	}

	[Fact]
	public void CamZoom_moves_along_the_view_between_its_limits_and_not_with_the_wheel_still()
	{
		// At pitch 0 the view runs along +z, so the zoom changes only z while y stays at 10. A
		// wheel at 0 moves nothing, and the camera ends at the limits z = 1 and z = -91.
		var zoom = Camera<CamZoom>(-3, 0);

		zoom.Update();
		Assert.Equal(-3, zoom.transform.localPosition.z, 3);
		Input.SetAxis("Mouse ScrollWheel", 0.1f);
		for (int i = 0; i < 5; i++) {
			zoom.Update();
		}
		Assert.Equal(1, zoom.transform.localPosition.z, 3);
		Input.SetAxis("Mouse ScrollWheel", -0.1f);
		for (int i = 0; i < 60; i++) {
			zoom.Update();
		}
		Assert.Equal(-91, zoom.transform.localPosition.z, 3);
		Assert.Equal(10, zoom.transform.localPosition.y, 3);
	}

	[Fact]
	public void Gui_draws_its_two_labels()
	{
		var gui = Camera<Gui>(-20, 45);
		// OnGUI writes its labels to standard output, which Output captures; the second label
		// begins on the fourth line.
		string[] lines = ExampleTests.Output(gui.OnGUI).Split(Environment.NewLine);
		Assert.Equal("WASD to move the camera", lines[0]);
		Assert.StartsWith("Note: My game is a turn-based strategy game", lines[3]);
	}

	[Fact]
	public void SimpleMover_steps_by_the_first_key_of_each_pair()
	{
		// Each key is held together with its opposite (t with g, f with h), and the first key of
		// each pair wins. Nothing moves on the first update; the second moves 0.12 in both x and
		// z.
		var mover = Body<SimpleMover>(0, 0);
		Input.Hold("t");
		Input.Hold("g");
		Input.Hold("f");
		Input.Hold("h");

		mover.FixedUpdate();
		Assert.False(mover.IsMoving());
		mover.FixedUpdate();

		Assert.True(mover.IsMoving());
		Assert.Equal(new Vector3(0.12f, 0, 0.12f).ToString(), mover.transform.position.ToString());
	}

	[Fact]
	public void SimpleMover_jumps_only_from_the_ground_and_falls_back_to_it()
	{
		var mover = Body<SimpleMover>(0, 0);
		// Starting 1 above the ground with Jump held, the first update falls, so a jump only
		// starts once the body has landed. After Jump is released, 50 updates bring it back to
		// exactly 0, not moving.
		mover.transform.position = new Vector3(0, 1, 0);
		Input.Hold("Jump");

		mover.FixedUpdate();
		Assert.True(mover.transform.position.y < 1);
		while (mover.transform.position.y > 0) {
			mover.FixedUpdate();
		}
		mover.FixedUpdate();
		Assert.True(mover.transform.position.y > 0);
		Input.Clear();
		for (int i = 0; i < 50; i++) {
			mover.FixedUpdate();
		}
		Assert.Equal(0, mover.transform.position.y);
		Assert.False(mover.IsMoving());
	}

	[Fact]
	public void SimpleEnemyAI_circles_back_to_where_it_started()
	{
		// After 32 updates the enemy is moving and more than 6 from its start; after 32 more it is
		// back within 0.5 of it, measured on the ground plane.
		var enemy = Body<SimpleEnemyAI>(5, 5);

		enemy.FixedUpdate();
		for (int i = 0; i < 31; i++) {
			enemy.FixedUpdate();
		}
		Assert.True(enemy.IsMoving());
		Assert.True(Distance(enemy.transform.position, new Vector3(5, 0, 5)) > 6);
		for (int i = 0; i < 32; i++) {
			enemy.FixedUpdate();
		}
		Assert.True(Distance(enemy.transform.position, new Vector3(5, 0, 5)) < 0.5f);
	}

	[Fact]
	public void SimpleEnemyAI_told_not_to_move_stays_on_the_ground()
	{
		var enemy = Body<SimpleEnemyAI>(5, 5);
		// With move set to false, 20 updates still bring the enemy down from y = 1 to exactly (5,
		// 0, 5).
		enemy.move = false;
		enemy.transform.position = new Vector3(5, 1, 5);

		for (int i = 0; i < 20; i++) {
			enemy.FixedUpdate();
		}

		Assert.False(enemy.IsMoving());
		Assert.Equal(new Vector3(5, 0, 5).ToString(), enemy.transform.position.ToString());
	}

	[Fact]
	public void SimpleEnemyAI_told_not_to_move_while_walking_stops()
	{
		var enemy = Body<SimpleEnemyAI>(5, 5);
		for (int i = 0; i < 10; i++) {
			enemy.FixedUpdate();
		}
		// After clearing move mid-walk, one update stops the enemy, and the next leaves its
		// position unchanged.
		enemy.move = false;
		enemy.FixedUpdate();
		Vector3 stopped = enemy.transform.position;
		enemy.FixedUpdate();

		Assert.False(enemy.IsMoving());
		Assert.Equal(stopped.ToString(), enemy.transform.position.ToString());
	}

	/// <summary>
	/// Only x and z count, so the distance ignores height.
	/// </summary>
	private static float Distance(Vector3 a, Vector3 b)
	{
		return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.z - b.z) * (a.z - b.z));
	}
}
