/*
 * xUnit tests that drive the level scripts through the engine stub. Each test starts from
 * Play.Fresh, makes objects with game scripts, fills their prefab fields with blank objects
 * through WithPrefabs, runs frames and counts the "(Clone)" objects left in Engine.objects. The
 * island tests hand Island to Play.Fresh as the builder for each loaded scene number. Static
 * fields of islandScript, guiScript and blank_death keep their values across LoadScene, so the
 * tests set them after Fresh and before loading, then read them back.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>Gives each unset prefab field of the script a blank object named after it.</summary>
	static GameObject WithPrefabs (GameObject o, Type script)
	{
		// The first MonoBehaviour on the object gets the fields, so the type passed must be that
		// first script; unlike the host's placeholders, every matching field is overwritten, and
		// each blank is named by the field alone.
		Component c = (Component)o.GetComponent<MonoBehaviour> ();
		foreach (var field in script.GetFields ().Where (f => f.FieldType == typeof (GameObject) || f.FieldType == typeof (Transform))) {
			GameObject prefab = new GameObject (field.Name);
			field.SetValue (c, field.FieldType == typeof (GameObject) ? prefab : (object)prefab.transform);
		}
		return o;
	}

	static GameObject[] Clones (string name = "")
	{
		// Matched by suffix: the default empty name counts every clone, while "block" counts only
		// names ending in "block(Clone)".
		return Engine.objects.Where (o => o.name.EndsWith (name + "(Clone)")).ToArray ();
	}

	[Fact]
	public void Valley_level_places_trees_start_blocks_mixed_and_harder_pieces_a_checkpoint_and_a_finish ()
	{
		Play.Fresh ();
		WithPrefabs (Play.Make ("level", typeof (levelGenerator)), typeof (levelGenerator));
		Engine.Frame ();
		// The parts add up to 442 clones in all; only some of them are then checked by name.
		Assert.Equal (280 + 50 + 50 + 1 + 60 + 1, Clones ().Length);
		Assert.Equal (280, Clones ("tree").Length);
		Assert.Equal (50, Clones ("block").Count (b => b.transform.position.z < -850));
		Assert.Single (Clones ("checkpoint"));
		Assert.Single (Clones ("finish"));
	}

	static void Island (int scene)
	{
		// Every other scene is built empty, so the exit to scene 0 leaves no objects.
		if (scene != 12)
			return;
		WithPrefabs (Play.Make ("island", typeof (islandScript), typeof (guiScript)), typeof (islandScript));
		Play.Make ("end", typeof (blank_death));
		Play.Make ("runner", typeof (Collider)).tag = "Player";
	}

	static void AssertCourse ()
	{
		GameObject[] pieces = Clones ();
		Assert.All (pieces, p => Assert.Equal ("inited", p.tag));
		Assert.Equal (pieces.Length, islandScript.blocks.Count);
		Assert.Single (Clones ("finish"));
	}

	[Fact]
	public void Island_start_builds_the_course_and_shows_the_score ()
	{
		Play.Fresh (Island);
		islandScript.difficulty = 1;
		// blocks is static and outlives scene loads, so it is emptied before the course is built.
		islandScript.blocks.Clear ();
		guiScript.score = 3;
		Engine.LoadScene (12);
		Engine.Frame ();
		AssertCourse ();
		Assert.True (Play.Drawn ("Box", "Score: 3"));
	}

	[Fact]
	public void Segment_lengths_follow_difficulty ()
	{
		Play.Fresh (Island);
		Engine.LoadScene (12);
		islandScript island = Engine.objects[0].GetComponent<islandScript> ();
		islandScript.blocks.Clear ();
		islandScript.difficulty = 11;
		// The asserts expect 5 + 11 = 16 blocks from this call and none from the next, where 4 +
		// -4 = 0.
		island.generateForwardUP (5);
		Assert.Equal (16, islandScript.blocks.Count);
		islandScript.difficulty = -4;
		island.generateForwardUP (4);
		Assert.Equal (16, islandScript.blocks.Count);
	}

	[Fact]
	public void End_of_run_menu_changes_difficulty_and_rebuilds_the_course_or_exits ()
	{
		foreach (var (button, change) in new[] { ("Next Harder", 10), ("Next Same", 1), ("NextEasier", -5), ("Exit to main menu", 0) }) {
			int loaded = -1;
			Play.Fresh (n => { loaded = n; Island (n); });
			islandScript.difficulty = 1;
			guiScript.score = 7;
			Engine.LoadScene (12);
			Engine.Frame ();
			Play.Enter (Engine.objects.Single (o => o.name == "end"), Engine.objects.Single (o => o.name == "runner"));
			Engine.Frame ();
			Assert.Equal (0, Time.timeScale);
			Assert.True (Play.Drawn ("Box", "Score: 7"));
			Assert.True (blank_death.reached);
			Play.Click (button);
			Assert.Equal (1 + change, islandScript.difficulty);
			Assert.False (blank_death.reached);
			Assert.Equal (1, Time.timeScale);
			if (change == 0) {
				Assert.Equal (0, loaded);
				Assert.Equal (0, guiScript.score);
			} else {
				Assert.Equal (12, loaded);
				Assert.False (islandScript.restart);
				AssertCourse ();
				// The rebuilt course begins at the start, as the first one did, not where it ended.
				Assert.InRange (islandScript.blocks.Last ().transform.position.z, 0, 25);
			}
		}
	}

	[Fact]
	public void Only_the_Player_opens_the_end_of_run_menu ()
	{
		Play.Fresh (Island);
		islandScript.showGUI = false;
		// Built directly, with no scene load; showGUI is reset first because it is static.
		Island (12);
		Play.Make ("rock", typeof (Collider));
		Play.Enter (Engine.objects.Single (o => o.name == "end"), Engine.objects.Single (o => o.name == "rock"));
		Assert.False (islandScript.showGUI);
	}
}
