// Stand-in of the Unity engine, not the engine: immediate-mode GUI that records each control drawn in a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
	}

	public enum EventType
	{
		Repaint,
		Layout
	}

	/// <summary>The GUI event OnGUI is running for; the engine sets its type.</summary>
	public class Event
	{
		public static readonly Event current = new Event ();
		public EventType type;
	}

	public static class GUI
	{
		static Vector2 offset;
		static readonly Stack<Vector2> groups = new Stack<Vector2> ();

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw ("Box", position, text);
		}

		/// <summary>True for the first button drawn whose rect holds the click pending in this frame.</summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect drawn = Draw ("Button", position, text);
			if (Engine.frameClick is Vector2 click && drawn.Contains (click)) {
				Engine.frameClick = null;
				return true;
			}
			return false;
		}

		public static void BeginGroup (Rect position)
		{
			groups.Push (offset);
			offset = new Vector2 (offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup ()
		{
			offset = groups.Pop ();
		}

		internal static Rect Draw (string kind, Rect position, string text)
		{
			Rect onScreen = new Rect (position.x + offset.x, position.y + offset.y, position.width, position.height);
			Engine.drawn.Add (new Control (kind, onScreen, text));
			return onScreen;
		}
	}

	public sealed class GUILayoutOption
	{
		internal bool isWidth;
		internal float value;
	}

	/// <summary>A label is recorded with the rect of the scroll view it is in.</summary>
	public static class GUILayout
	{
		static Rect area;

		public static Vector2 BeginScrollView (Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			area = new Rect (0, 0, 0, 0);
			foreach (GUILayoutOption option in options) {
				if (option.isWidth)
					area.width = option.value;
				else
					area.height = option.value;
			}
			return scrollPosition;
		}

		public static void EndScrollView ()
		{
		}

		public static void Label (string text, GUIStyle style)
		{
			GUI.Draw ("Label", area, text);
		}

		public static GUILayoutOption Width (float width)
		{
			return new GUILayoutOption { isWidth = true, value = width };
		}

		public static GUILayoutOption Height (float height)
		{
			return new GUILayoutOption { value = height };
		}
	}
}
