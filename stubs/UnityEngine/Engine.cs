// Stand-in of the Unity engine, not the engine: the engine's part, which a host or a test drives. It keeps the
// objects of the scene, builds scenes by build index, runs frames, and sends messages to scripts by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>A control OnGUI drew: its kind, its rect on screen and its text.</summary>
	public record Control (string kind, Rect rect, string text);

	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>The controls drawn in the last frame.</summary>
		public static readonly List<Control> drawn = new List<Control> ();
		/// <summary>Builds scene n: called with n when it is loaded.</summary>
		public static Action<int> sceneBuilder;
		/// <summary>Debug.Log and print lines, as they come.</summary>
		public static event Action<string> Logged;
		/// <summary>A GUI click at this point in the next frame.</summary>
		public static Vector2? click;
		public static bool quit;

		internal static Vector2? frameClick;
		internal static int? pendingLevel;
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();

		/// <summary>Every object goes, and scene n is built again; static fields keep their values.</summary>
		public static void LoadScene (int n)
		{
			objects.Clear ();
			destroyed.Clear ();
			coroutines.Clear ();
			pendingLevel = null;
			drawn.Clear ();
			if (sceneBuilder != null)
				sceneBuilder (n);
		}

		/// <summary>One frame: Start where due, Update, coroutines, OnGUI twice; then destroys and a level load.</summary>
		public static void Frame (float step = 1f / 60)
		{
			Time.step = step;
			Vector2? pending = click;
			click = null;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
				script.started = true;
				Send (script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Send (script, "Update");
			foreach (var coroutine in coroutines.ToList ()) {
				if (coroutine.routine.Current is WWW www && !www.isDone)
					continue;
				if (!objects.Contains (coroutine.owner.gameObject) || !coroutine.routine.MoveNext ())
					coroutines.Remove (coroutine);
			}
			// As in Unity, OnGUI runs for a Layout event, then for a Repaint event, which here draws and takes the click.
			foreach (EventType type in new[] { EventType.Layout, EventType.Repaint }) {
				Event.current.type = type;
				frameClick = type == EventType.Repaint ? pending : null;
				drawn.Clear ();
				foreach (MonoBehaviour script in scripts)
					Send (script, "OnGUI");
			}
			objects.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			if (pendingLevel is int level)
				LoadScene (level);
		}

		/// <summary>Sends a message to each component of the object, private methods too, as Unity does.</summary>
		public static void Send (GameObject target, string message, object argument = null)
		{
			foreach (Component c in target.components.ToList ())
				Send (c, message, argument);
		}

		internal static void Send (Component target, string message, object argument = null)
		{
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add ((owner, routine));
		}

		internal static void Log (string line)
		{
			if (Logged != null)
				Logged (line);
		}
	}
}
