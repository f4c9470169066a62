// Stand-in of the Unity engine, not the engine: objects, components and scripts, as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Clones a GameObject with a copy of each component, named "NAME(Clone)".</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Each component is copied with MemberwiseClone, a shallow copy, so a list or other
			// reference field stays shared between the original and its clone; Unity's Instantiate
			// gives the clone its own copies of serialized lists and arrays.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Add (c.Copy ());
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			// Only GameObjects can be destroyed in this stub, and a component passed here fails
			// the cast; Unity's Destroy also removes a single component.
			Engine.destroyed.Add ((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform ();
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Add (transform);
			Engine.objects.Add (this);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public Component AddComponent (Type type)
		{
			return Add ((Component)Activator.CreateInstance (type));
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			Engine.Send (c, "Awake");
			return c;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (o => o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			if (c is MonoBehaviour script)
				script.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 forward { get { return Rotate (Vector3.forward); } }

		/// <summary>Moves in the object's own space, as Unity's default is.</summary>
		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void Translate (Vector3 translation)
		{
			position = position + Rotate (translation);
		}

		// Unity's order: about z, then x, then y, in degrees, in a left-handed frame.
		Vector3 Rotate (Vector3 v)
		{
			double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
			double x1 = v.x * Math.Cos (z) - v.y * Math.Sin (z), y1 = v.x * Math.Sin (z) + v.y * Math.Cos (z);
			double y2 = y1 * Math.Cos (x) - v.z * Math.Sin (x), z2 = y1 * Math.Sin (x) + v.z * Math.Cos (x);
			return new Vector3 ((float)(x1 * Math.Cos (y) + z2 * Math.Sin (y)), (float)y2, (float)(z2 * Math.Cos (y) - x1 * Math.Sin (y)));
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Collider : Component
	{
	}

	public class CharacterController : Collider
	{
	}

	/// <summary>No physics is simulated: the forces added are kept in force.</summary>
	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce (Vector3 added)
		{
			force = force + added;
		}
	}

	public class Texture2D : Object
	{
	}
}
