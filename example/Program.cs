// The start: a console host that does Unity's part, and no more, through the engine stand-in. It reads commands,
// one a line, from standard input (the README lists them), and builds each scene from the lines typed while it
// was loaded, as Unity would from a scene file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

static class Host
{
	static readonly Dictionary<int, List<string>> scenes = new Dictionary<int, List<string>> ();
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;
	static int scene;
	static bool replaying;

	static void Main ()
	{
		Engine.Logged += Console.WriteLine;
		Engine.sceneBuilder = Build;
		Engine.LoadScene (0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Run (line);
		if (Engine.quit)
			Console.WriteLine ("quit");
	}

	/// <summary>Scene n: every object went; the object lines typed while it was loaded are played again.</summary>
	static void Build (int n)
	{
		scene = n;
		Console.WriteLine ("scene " + n + " loaded");
		if (!scenes.ContainsKey (n))
			scenes[n] = new List<string> ();
		replaying = true;
		foreach (string line in scenes[n].ToList ())
			Run (line);
		replaying = false;
	}

	static void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try {
			if (Do (w, line) && !replaying)
				scenes[scene].Add (line);
		} catch (Exception e) {
			Console.WriteLine ("can't do '" + line + "': " + e.Message);
		}
	}

	/// <summary>Does one command; true where it is recorded for the scene.</summary>
	static bool Do (string[] w, string line)
	{
		switch (w[0]) {
		case "load":
			Engine.LoadScene (int.Parse (w[1]));
			return false;
		case "object":
			Type[] types = w.Skip (2).Select (Script).ToArray ();
			GameObject o = new GameObject (w[1]);
			foreach (Type type in types)
				o.AddComponent (type);
			Placeholders (o);
			return true;
		case "tag":
			Find (w[1]).tag = w[2];
			return true;
		case "at":
			Find (w[1]).transform.position = new Vector3 (Number (w[2]), Number (w[3]), Number (w[4]));
			return true;
		case "set":
			return Set (w[1], line.Substring (line.IndexOf (w[1]) + w[1].Length + 1));
		case "get":
			var (target, field) = Field (w[1]);
			Console.WriteLine (w[1] + " = " + Show (field.GetValue (target)));
			return false;
		case "screen":
			Screen.width = int.Parse (w[1]);
			Screen.height = int.Parse (w[2]);
			return false;
		case "frames":
			for (int i = 0; i < int.Parse (w[1]) && !Engine.quit; i++) {
				Engine.Frame ();
				Thread.Sleep (1000 / 60);
			}
			foreach (Control c in Engine.drawn)
				Console.WriteLine ("  " + c.kind + " " + c.rect + " \"" + c.text + "\"");
			return false;
		case "click":
			Engine.click = new Vector2 (Number (w[1]), Number (w[2]));
			return false;
		case "hold":
			Input.mouseHeld = true;
			Input.mousePosition = new Vector3 (Number (w[1]), Number (w[2]), 0);
			return false;
		case "release":
			Input.mouseHeld = false;
			return false;
		case "mouse":
			string message = w[2] == "down" ? "OnMouseDown" : w[2] == "over" ? "OnMouseOver" : w[2] == "exit" ? "OnMouseExit" : throw new ArgumentException ("down, over or exit");
			Engine.Send (Find (w[1]), message);
			return false;
		case "enter":
			Collider collider = Find (w[2]).GetComponent<Collider> () ?? throw new ArgumentException (w[2] + " has no collider");
			Engine.Send (Find (w[1]), "OnTriggerEnter", collider);
			return false;
		case "list":
			foreach (GameObject each in Engine.objects.Where (x => w.Length < 2 || x.name.StartsWith (w[1]))) {
				Renderer renderer = each.GetComponent<Renderer> ();
				Rigidbody body = each.GetComponent<Rigidbody> ();
				Console.WriteLine ("  " + each.name + " " + each.tag + " at " + each.transform.position + " angles " + each.transform.eulerAngles
					+ (renderer != null ? " colour " + renderer.material.color : "") + (body != null ? " force " + body.force : ""));
			}
			return false;
		default:
			throw new ArgumentException ("unknown command");
		}
	}

	/// <summary>A game script by class name, or Renderer, Rigidbody, Collider, CharacterController.</summary>
	static Type Script (string name)
	{
		Type type = typeof (mainMenu).Assembly.GetType (name) ?? typeof (GameObject).Assembly.GetType ("UnityEngine." + name);
		if (type == null || !typeof (Component).IsAssignableFrom (type))
			throw new ArgumentException ("no component " + name);
		return type;
	}

	/// <summary>A public GameObject or Transform field still unset gets a blank object NAME.FIELD, for its prefab.</summary>
	static void Placeholders (GameObject o)
	{
		foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
			foreach (FieldInfo field in script.GetType ().GetFields ().Where (f => !f.IsStatic && (f.FieldType == typeof (GameObject) || f.FieldType == typeof (Transform)) && f.GetValue (script) == null)) {
				GameObject prefab = new GameObject (o.name + "." + field.Name);
				field.SetValue (script, field.FieldType == typeof (GameObject) ? prefab : (object)prefab.transform);
			}
		}
	}

	static GameObject Find (string name)
	{
		return Engine.objects.FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object " + name);
	}

	static float Number (string text)
	{
		return float.Parse (text, invariant);
	}

	/// <summary>NAME.FIELD: a public field of one of the object's components, or a static field of a class.</summary>
	static (object target, FieldInfo field) Field (string path)
	{
		int dot = path.LastIndexOf ('.');
		string name = path.Substring (0, Math.Max (dot, 0)), fieldName = path.Substring (dot + 1);
		GameObject o = Engine.objects.FirstOrDefault (x => x.name == name);
		if (o != null) {
			foreach (Component c in o.GetComponents<Component> ()) {
				FieldInfo field = c.GetType ().GetField (fieldName, BindingFlags.Public | BindingFlags.Instance);
				if (field != null)
					return (c, field);
			}
		} else if (typeof (mainMenu).Assembly.GetType (name) is Type type && type.GetField (fieldName, BindingFlags.Public | BindingFlags.Static) is FieldInfo field) {
			return (null, field);
		}
		throw new ArgumentException ("no field " + path);
	}

	/// <summary>As the inspector does; recorded where it sets an object's field.</summary>
	static bool Set (string path, string value)
	{
		var (target, field) = Field (path);
		Type type = field.FieldType;
		object v = type == typeof (string) ? value
			: type == typeof (GameObject) ? Find (value)
			: type == typeof (Transform) ? Find (value).transform
			: Convert.ChangeType (value, type, invariant);
		field.SetValue (target, v);
		return target != null;
	}

	static string Show (object value)
	{
		return value is GameObject o ? o.name : value is Component c ? c.gameObject.name : value + "";
	}
}
