// Stand-in of the Unity engine, not the engine: time, screen, input, cursor, log and application, as the scripts use them.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		internal static float step;

		/// <summary>The frame step times timeScale.</summary>
		public static float deltaTime { get { return step * timeScale; } }
	}

	/// <summary>Set by the host.</summary>
	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	/// <summary>Set by the host: the mouse position, and whether button 0 is held.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseHeld;
		}
	}

	public enum CursorLockMode
	{
		None = 0
	}

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Log (message + "");
		}
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}
}

namespace UnityEngine.UI
{
	// Only so that the namespace, which islandScript names, exists.
	internal static class Placeholder
	{
	}
}
