// Stand-in for the game engine (UnityEngine): the host's part. The engine's scenes are not
// written; a host (the example, a test) makes a scene's objects with new GameObject and
// AddComponent, gives input through the calls below and runs frames with Frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> unstarted = new List<Component>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static double clock;

		/// <summary>
		/// Runs one frame of the given length: Awake then Start for each new component of an active
		/// object, Update, the Invokes that fall due, OnGUI; then game time advances by the length
		/// times Time.timeScale, and a level loaded in the frame unloads every object of the scene.
		/// </summary>
		public static void Frame(float length)
		{
			Time.unscaledDeltaTime = length;
			Time.deltaTime = length * Time.timeScale;
			double end = clock + Time.deltaTime;
			for (List<Component> batch; (batch = unstarted.FindAll(c => c.gameObject.activeInHierarchy)).Count > 0; )
			{
				unstarted.RemoveAll(batch.Contains);
				foreach (Component c in batch) Call(c, "Awake", null);
				foreach (Component c in batch)
				{
					c.started = true;
					Call(c, "Start", null);
				}
			}
			Broadcast("Update");
			for (Invocation next; (next = Due(end)) != null; )
			{
				if (next.repeat > 0) next.due += next.repeat;
				else invokes.Remove(next);
				Call(next.target, next.method, null);
			}
			Broadcast("OnGUI");
			clock = end;
			Input.mouseDown = Input.mouseUp = false;
			if (Application.unloadPending) Unload();
		}

		/// <summary>Runs frames of frameLength for the given seconds.</summary>
		public static void Run(float seconds, float frameLength = 0.1f)
		{
			for (int i = (int)Math.Round(seconds / frameLength); i > 0; i--) Frame(frameLength);
		}

		/// <summary>A tap on an object (one with a collider in the scene) is delivered as OnMouseDown.</summary>
		public static void Tap(GameObject obj)
		{
			if (obj && obj.activeInHierarchy) obj.SendMessage("OnMouseDown");
		}

		/// <summary>The mouse button (or a single finger) goes down at a screen point.</summary>
		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = Input.mouseHeld = true;
		}

		public static void Drag(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void Release()
		{
			Input.mouseHeld = false;
			Input.mouseUp = true;
		}

		/// <summary>Fingers held on the screen, none when called with no points.</summary>
		public static void Touch(params Vector2[] points)
		{
			Input.touches = Array.ConvertAll(points, p => new Touch { position = p });
		}

		public static void Hold(KeyCode key, bool held)
		{
			if (held) Input.keys.Add(key);
			else Input.keys.Remove(key);
		}

		/// <summary>A fresh start: no objects, no saved values, no input, time 0, a 1280x720 screen.</summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.DeleteAll();
			clock = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Screen.width = 1280;
			Screen.height = 720;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.mouseDown = Input.mouseHeld = Input.mouseUp = false;
		}

		static void Unload()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			unstarted.Clear();
			invokes.Clear();
			Application.unloadPending = false;
		}

		static Invocation Due(double end)
		{
			Invocation next = null;
			foreach (Invocation i in invokes)
				if (i.due <= end + 1e-6 && (next == null || i.due < next.due)) next = i;
			return next;
		}

		static void Broadcast(string method)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c.started && !c.destroyed) Call(c, method, null);
		}

		internal static void Call(Component c, string method, object value)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || c.destroyed) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
