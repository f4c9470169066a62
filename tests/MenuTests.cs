/*
 * xUnit tests of the main menu scripts, run through the engine stub. mainMenu's OnGUI screens are
 * read back from Engine.drawn after frames and driven with Play.Click, and the 3D buttons get
 * their mouse messages through Engine.Send. Menu sets initedData and runs two frames so the
 * buttons are up, while Splash clears it and runs one frame so the splash comes first. The network
 * tests answer the game's fetches from a local listener that Play.Proxy gives.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static GameObject Menu (Action<int> loads = null)
	{
		Play.Fresh (loads);
		mainMenu.initedData = true;
		GameObject menu = Play.Make ("menu", typeof (mainMenu));
		Play.Frames (2);
		return menu;
	}

	static void Splash ()
	{
		Play.Fresh ();
		mainMenu.initedData = false;
		Play.Make ("menu", typeof (mainMenu));
		Engine.Frame ();
	}

	[Fact]
	public void Splash_shows_for_four_seconds_then_the_menu_in_a_row_or_stacked ()
	{
		foreach (bool portrait in new[] { false, true }) {
			Splash ();
			Screen.width = portrait ? 600 : 800;
			Screen.height = portrait ? 800 : 600;
			// Splash already ran one frame, so this makes 230 frames of 1/60 s, about 3.83 s,
			// still under four seconds; 20 more reach 250 frames, about 4.17 s, and the menu is
			// up.
			Play.Frames (229);
			Assert.Equal (new Rect (0, 0, Screen.width, Screen.height), Engine.drawn.Single ().rect);
			Assert.Equal ("Level 4", Engine.drawn.Single ().text);
			Play.Frames (20);
			Control[] buttons = Engine.drawn.Where (c => c.kind == "Button").ToArray ();
			Assert.Equal (3, buttons.Length);
			if (portrait) {
				Assert.Equal (new[] { "Play", "High Scores", "Settings" }, buttons.Select (b => b.text));
				Assert.True (buttons[0].rect.y < buttons[1].rect.y && buttons[1].rect.y < buttons[2].rect.y);
			} else {
				// Landscape puts the three buttons in one row with Play in the middle; portrait
				// stacks them top to bottom in the order drawn.
				Assert.Equal (new[] { "High Scores", "Play", "Settings" }, buttons.OrderBy (b => b.rect.x).Select (b => b.text));
				Assert.Single (buttons.Select (b => b.rect.y).Distinct ());
				Assert.True (Play.Drawn ("Box", "") && Play.Drawn ("Box", "v0.97d [build 9 June 2016]"));
			}
		}
	}

	[Fact]
	public void Level_select_buttons_load_their_scenes_and_Back_returns ()
	{
		var levels = new[] { ("Tutorial", 9), ("Level 1", 1), ("Level 2", 3), ("Level 3", 5), ("Level 4", 7), ("Level 5", 10), ("Velley Run", 11), ("Island Run", 12), ("Multi Run", 24) };
		foreach (var (button, scene) in levels) {
			int loaded = -1;
			// Each case starts from a fresh menu, since its click loads a scene and so clears the
			// objects.
			Menu (n => loaded = n);
			Play.Click ("Play");
			Play.Click (button);
			Assert.Equal (scene, loaded);
		}
		Menu ();
		Play.Click ("Play");
		Play.Click ("Back");
		Assert.True (Play.Drawn ("Button", "High Scores"));
	}

	[Fact]
	public void High_scores_show_the_text_the_score_server_answered_and_the_news_fills_newsDarta ()
	{
		TcpListener server = Play.Proxy ();
		// Answers exactly two connections: a request line asking getSxores=true gets "ann 300",
		// and any other gets the news. The headers are read up to the blank line before replying,
		// and Content-Length lets the client finish.
		Task.Run (() => {
			for (int i = 0; i < 2; i++) {
				using TcpClient client = server.AcceptTcpClient ();
				StreamReader reader = new StreamReader (client.GetStream ());
				string body = reader.ReadLine ().Contains ("getSxores=true") ? "ann 300" : "news";
				while (reader.ReadLine () != "") {
				}
				client.GetStream ().Write (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body));
			}
		});
		mainMenu menu = Menu ().GetComponent<mainMenu> ();
		FieldInfo news = typeof (mainMenu).GetField ("newsDarta", BindingFlags.NonPublic | BindingFlags.Instance);
		// Waits until both fetches have landed: the news in the private newsDarta and the scores
		// in the static scores.
		Play.Until (() => news.GetValue (menu) + mainMenu.scores == "newsann 300");
		server.Stop ();
		Assert.Equal ("news", news.GetValue (menu));
		Play.Click ("High Scores");
		Assert.True (Play.Drawn ("Label", "ann 300"));
	}

	[Fact]
	public void High_scores_keep_Scores_and_log_the_error_when_the_fetch_fails ()
	{
		// scores is static and set first; the listener is stopped at once, so both fetches fail,
		// each logs one "WWW Error: " line, and scores stays as it was.
		mainMenu.scores = "Scores";
		Play.Proxy ().Stop ();
		Menu ();
		Play.Until (() => Play.log.Count (l => l.StartsWith ("WWW Error: ")) == 2);
		Play.Click ("High Scores");
		Assert.True (Play.Drawn ("Label", "Scores"));
		// Still two: opening High Scores logs no further error.
		Assert.Equal (2, Play.log.Count (l => l.StartsWith ("WWW Error: ")));
		Play.Click ("Back");
		Assert.True (Play.Drawn ("Button", "Play"));
	}

	[Fact]
	public void Settings_shows_only_Back_which_returns ()
	{
		Menu ();
		Play.Click ("Settings");
		Assert.Equal ("Back", Engine.drawn.Single ().text);
		Play.Click ("Back");
		Assert.True (Play.Drawn ("Button", "Settings"));
	}

	[Fact]
	public void Menu_start_initialises_the_SDK_and_signs_in_once_with_the_read_permissions ()
	{
		// FB_USER is set only around the first splash, so its single frame must already have
		// signed in.
		Environment.SetEnvironmentVariable ("FB_USER", "4242");
		Splash ();
		Environment.SetEnvironmentVariable ("FB_USER", null);
		Assert.Equal ("Initialized the Facebook SDK", Play.log[0]);
		Assert.Equal (new[] { "4242", "public_profile, email", "user_friends" }, Play.log.Skip (1).Take (3));

		// With FB_USER unset the stub answers a cancelled sign-in; four more frames still leave
		// one cancel line, so sign-in is not tried again.
		Splash ();
		Play.Frames (4);
		Assert.False (FB.IsLoggedIn);
		Assert.Single (Play.log, "User cancelled login");
	}

	[Fact]
	public void Each_3D_button_loads_its_scene_or_quits_and_tints_while_hovered ()
	{
		Color red = new Color (1, 0, 0, 1), black = new Color (0, 0, 0, 1);
		// Each row holds the script, the scene its click should load (or -1 for a quit, where no
		// scene loads), and the tint while hovered.
		var buttons = new[] {
			(typeof (menuPlayBtn), 26, red), (typeof (menuAboutBtn), 27, red), (typeof (menuMultiplayer), 24, red),
			(typeof (menuIslandPlayBtn), 12, black), (typeof (menuLvl0Play), 9, black), (typeof (menuLvl1Btn), 1, black),
			(typeof (menuLvl2Btn), 3, black), (typeof (menuLvl3Btn), 5, black), (typeof (menuLvl5Btn), 7, black),
			(typeof (menuLvl6Btn), 10, black), (typeof (menuQuitBtn), -1, red) };
		foreach (var (type, scene, tint) in buttons) {
			int loaded = -1;
			Play.Fresh (n => loaded = n);
			GameObject button = Play.Make ("button", type, typeof (Renderer));
			Engine.Send (button, "OnMouseOver");
			Assert.Equal (tint, button.GetComponent<Renderer> ().material.color);
			Engine.Send (button, "OnMouseExit");
			Assert.Equal (new Color (1, 1, 1, 1), button.GetComponent<Renderer> ().material.color);
			Engine.Send (button, "OnMouseDown");
			// A load asked for in OnMouseDown waits for the end of a frame, so one frame runs
			// before loaded is checked.
			Engine.Frame ();
			Assert.Equal (scene, loaded);
			Assert.Equal (scene == -1, Engine.quit);
		}
	}

	[Fact]
	public void Main_keeps_the_one_true_slot_until_play_takes_it_and_keeps_it ()
	{
		bool[] states = (bool[])typeof (mainMenuStateManager).GetField ("states", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
		Play.Fresh ();
		mainMenuStateManager.mainState = true;
		mainMenuStateManager.playState = false;
		Play.Make ("states", typeof (mainMenuStateManager));
		Play.Frames (2);
		Assert.Equal (new[] { 0 }, Enumerable.Range (0, 9).Where (i => states[i]));
		mainMenuStateManager.playState = true;
		Engine.Frame ();
		// playState is cleared within the one frame, and the next frame leaves slot 1 as the only
		// true one.
		Assert.False (mainMenuStateManager.playState);
		Engine.Frame ();
		Assert.Equal (new[] { 1 }, Enumerable.Range (0, 9).Where (i => states[i]));
	}
}
