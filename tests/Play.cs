using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Runs the scripts as the engine stand-in does, the way a host would.</summary>
static class Play
{
	public static readonly List<string> log = new List<string> ();

	static Play ()
	{
		Engine.Logged += log.Add;
	}

	/// <summary>An empty scene; the builder builds the scenes loaded from now on.</summary>
	public static void Fresh (Action<int> builder = null)
	{
		Engine.sceneBuilder = null;
		Engine.LoadScene (-1);
		Engine.sceneBuilder = builder;
		Engine.quit = false;
		Time.timeScale = 1;
		Screen.width = 800;
		Screen.height = 600;
		Input.mouseHeld = false;
		log.Clear ();
	}

	public static GameObject Make (string name, params Type[] components)
	{
		GameObject o = new GameObject (name);
		foreach (Type type in components)
			o.AddComponent (type);
		return o;
	}

	public static void Frames (int n)
	{
		for (int i = 0; i < n; i++)
			Engine.Frame ();
	}

	/// <summary>Clicks the button drawn in the last frame, then runs one more frame to draw what follows.</summary>
	public static void Click (string text)
	{
		Rect r = Engine.drawn.Single (c => c.kind == "Button" && c.text == text).rect;
		Engine.click = new Vector2 (r.x + r.width / 2, r.y + r.height / 2);
		Frames (2);
	}

	public static bool Drawn (string kind, string text)
	{
		return Engine.drawn.Any (c => c.kind == kind && c.text == text);
	}

	public static void Enter (GameObject trigger, GameObject other)
	{
		Engine.Send (trigger, "OnTriggerEnter", other.GetComponent<Collider> ());
	}

	/// <summary>Runs frames, in real time, until done, as a fetch needs.</summary>
	public static void Until (Func<bool> done)
	{
		for (int i = 0; i < 500 && !done (); i++) {
			Thread.Sleep (10);
			Engine.Frame ();
		}
	}

	/// <summary>Points the game's fetches, through http_proxy, at this listener on this machine.</summary>
	public static TcpListener Proxy ()
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		return listener;
	}
}
