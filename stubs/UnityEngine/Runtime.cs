// Stand-in for the Unity engine's runtime services: immediate-mode GUI, screen, time, input,
// PlayerPrefs (kept in memory), Application and Debug, with only the members the game's scripts,
// the host and the tests call. Nothing is rendered: GUI records what each frame draws.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>
		/// Each Box and Button of the last frame: kind, style, text and its rect in screen pixels.
		/// </summary>
		internal static List<(string kind, GUIStyle style, string text, Rect screen)> drawn = new List<(string, GUIStyle, string, Rect)>();
		/// <summary>
		/// A click waiting for the first button drawn under it, in screen pixels.
		/// </summary>
		internal static Vector3? click;

		static Rect Draw(string kind, Rect position, string text, GUIStyle style)
		{
			Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Rect screen = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
			drawn.Add((kind, style, text, screen));
			return screen;
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", position, text, style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect screen = Draw("Button", position, text, style);
			if (click is Vector3 point && screen.Contains(point))
			{
				click = null;
				return true;
			}
			return false;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape,
		Mouse0
	}

	/// <summary>
	/// A key or button goes down for one frame; held buttons and axes stay until changed.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void Quit()
		{
			Debug.Log("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
