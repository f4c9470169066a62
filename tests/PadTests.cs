using System;
using UnityEngine;
using Xunit;

public class PadTests
{
	/// <summary>
	/// Compares each axis to three decimal places, so float error from rotations does not fail a
	/// check.
	/// </summary>
	static void AssertAt (Vector3 expected, Vector3 actual)
	{
		Assert.Equal (expected.x, actual.x, 3);
		Assert.Equal (expected.y, actual.y, 3);
		Assert.Equal (expected.z, actual.z, 3);
	}

	/// <summary>
	/// Sets the script's public moveTo field by reflection to a separate target at (x, 0, 0);
	/// GetComponent&lt;MonoBehaviour&gt; finds the script, the only component Make adds.
	/// </summary>
	static GameObject Pad (Type script, float x)
	{
		GameObject pad = Play.Make (script.Name, script);
		GameObject target = new GameObject (script.Name + ".moveTo");
		target.transform.position = new Vector3 (x, 0, 0);
		script.GetField ("moveTo").SetValue (pad.GetComponent<MonoBehaviour> (), target.transform);
		return pad;
	}

	/// <summary>
	/// Holds the mouse at screen x for exactly one frame, then releases it so later frames see no
	/// hold.
	/// </summary>
	static void Hold (float x)
	{
		Input.mouseHeld = true;
		Input.mousePosition = new Vector3 (x, 300, 0);
		Engine.Frame ();
		Input.mouseHeld = false;
	}

	[Fact]
	public void A_hold_in_an_outer_quarter_arms_that_side_for_the_next_entry_until_jumpCleaning ()
	{
		Play.Fresh ();
		jumpCheckeLeft.JumpLeftActivated = jumpCheckeRight.JumpRightActivated = false;
		GameObject left = Pad (typeof (jumpCheckeLeft), -5), right = Pad (typeof (jumpCheckeRight), 5);
		GameObject cleaning = Play.Make ("cleaning", typeof (jumpCleaning)), runner = Play.Make ("runner", typeof (Collider));
		// Fresh sets the width to 800, so 100 is in the left quarter and only the left pad may
		// move the runner.
		Hold (100);
		Play.Enter (right, runner);
		AssertAt (Vector3.zero, runner.transform.position);
		Play.Enter (left, runner);
		AssertAt (new Vector3 (-5, 0, 0), runner.transform.position);
		Play.Enter (left, runner);
		Hold (700);
		Play.Enter (right, runner);
		AssertAt (new Vector3 (5, 0, 0), runner.transform.position);
		// Arms both sides, then entering the cleaning object must clear both flags.
		Hold (100);
		Hold (700);
		Play.Enter (cleaning, runner);
		Assert.False (jumpCheckeLeft.JumpLeftActivated || jumpCheckeRight.JumpRightActivated);
	}

	[Fact]
	public void A_hold_in_the_middle_or_no_hold_arms_no_jump ()
	{
		Play.Fresh ();
		jumpCheckeLeft.JumpLeftActivated = jumpCheckeRight.JumpRightActivated = false;
		Pad (typeof (jumpCheckeLeft), -5);
		Pad (typeof (jumpCheckeRight), 5);
		// 200 and 600 sit on the quarter boundaries and must arm nothing, as must a pointer at 100
		// with no hold.
		Hold (200);
		Hold (600);
		Input.mousePosition = new Vector3 (100, 300, 0);
		Engine.Frame ();
		Assert.False (jumpCheckeLeft.JumpLeftActivated || jumpCheckeRight.JumpRightActivated);
	}

	[Fact]
	public void Slip_lifts_along_the_objects_up_pushes_its_Rigidbody_if_any_along_the_pads_forward_and_prints ()
	{
		Play.Fresh ();
		GameObject pad = Play.Make ("pad", typeof (slip)), runner = Play.Make ("runner", typeof (CharacterController), typeof (Rigidbody));
		// Yaw 90 turns the pad's forward to +x, and roll 90 turns the runner's up to -x, so a
		// 10-unit lift lands at (-10, 0, 0).
		pad.transform.eulerAngles = new Vector3 (0, 90, 0);
		runner.transform.eulerAngles = new Vector3 (0, 0, 90);
		Play.Enter (pad, runner);
		AssertAt (new Vector3 (-10, 0, 0), runner.transform.position);
		AssertAt (new Vector3 (0.1f, 0, 0), runner.GetComponent<Rigidbody> ().force);
		GameObject rock = Play.Make ("rock", typeof (Collider), typeof (Rigidbody)), pebble = Play.Make ("pebble", typeof (Collider));
		Play.Enter (pad, rock);
		Play.Enter (pad, pebble);
		AssertAt (new Vector3 (0.1f, 0, 0), rock.GetComponent<Rigidbody> ().force);
		// The pebble has no Rigidbody and no rotation, so it is only lifted along world up.
		AssertAt (new Vector3 (0, 10, 0), pebble.transform.position);
		Assert.Equal (new[] { "mpq", "mpq", "mpq" }, Play.log);
	}

	[Fact]
	public void Slippery_moves_in_the_objects_own_space_and_turns_from_its_own_angles_only_with_rotate ()
	{
		Play.Fresh ();
		GameObject pad = Play.Make ("pad", typeof (slippery)), runner = Play.Make ("runner", typeof (Collider));
		slippery s = pad.GetComponent<slippery> ();
		s.thrust = 2;
		s.rotate = 90;
		pad.transform.eulerAngles = new Vector3 (0, 30, 0);
		runner.transform.eulerAngles = new Vector3 (0, 90, 0);
		Engine.Frame ();
		Play.Enter (pad, runner);
		AssertAt (new Vector3 (2, 14, 0), runner.transform.position);
		// The turn of 0.5 starts from the runner's own yaw of 90, not the pad's 30.
		AssertAt (new Vector3 (0, 90.5f, 0), runner.transform.eulerAngles);
		s.rotate = 0;
		Play.Enter (pad, runner);
		AssertAt (new Vector3 (0, 90.5f, 0), runner.transform.eulerAngles);
	}

	[Fact]
	public void The_Player_at_a_checkpoint_sets_its_flag_and_sees_the_notice_for_three_seconds ()
	{
		foreach (var (script, flag) in new[] { (typeof (spawn0), "first"), (typeof (spawn2), "second"), (typeof (spawn3), "third"), (typeof (spawn4), "forth"), (typeof (spawnChanger), "second") }) {
			Play.Fresh ();
			death.first = death.third = death.forth = false;
			// Only spawn0 starts with second set, so its check proves entry clears second.
			death.second = script == typeof (spawn0);
			GameObject checkpoint = Play.Make ("checkpoint", script), player = Play.Make ("player", typeof (Collider));
			player.tag = "Player";
			Play.Enter (checkpoint, player);
			Assert.True ((bool)typeof (death).GetField (flag).GetValue (null));
			Assert.Equal (flag == "second", death.second);
			// The notice shows on the frame after entry; the checkpoint survives 171 frames and is
			// gone by frame 183.
			Engine.Frame ();
			Assert.True (Play.Drawn ("Box", "Checkpoint reached"));
			Play.Frames (170);
			Assert.Contains (checkpoint, Engine.objects);
			Play.Frames (12);
			Assert.DoesNotContain (checkpoint, Engine.objects);
		}
	}

	[Fact]
	public void A_checkpoint_ignores_what_is_not_the_Player ()
	{
		Play.Fresh ();
		death.first = false;
		death.second = true;
		GameObject checkpoint = Play.Make ("checkpoint", typeof (spawn0));
		Play.Enter (checkpoint, Play.Make ("rock", typeof (Collider)));
		Play.Frames (200);
		Assert.False (death.first);
		Assert.True (death.second);
		Assert.Empty (Engine.drawn);
		Assert.Contains (checkpoint, Engine.objects);
	}
}
