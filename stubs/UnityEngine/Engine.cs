// Stand-in for the game engine (UnityEngine): scenes, saved values, input, screen, time, sound,
// log and immediate-mode drawing, only the members this project calls. Input and the screen size
// are set by the host (see Host); saved values are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>
		/// This is always false here, unlike Unity, which gives true when running in the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		internal static bool unloadPending;

		/// <summary>Every object of the scene is unloaded at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			// Only the name is kept and the current objects are removed; no objects of the named
			// scene are made, unlike Unity, which loads them.
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
			unloadPending = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;
		internal static bool mouseDown, mouseHeld, mouseUp;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		/// <summary>
		/// Only button 0 can be down here, whereas Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get { return (float)Host.clock; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}
}
