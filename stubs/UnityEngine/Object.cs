// Stand-in for the game engine (UnityEngine): the object model, only the members this project
// calls. Objects have no parents, so local and world values are the same.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// As in the engine, a missing or unloaded object tests false.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is T) return (T)(object)c;
			}
			return null;
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, unlike Unity, which destroys the object only
			// after the current update loop.
			Component c = obj as Component;
			if (c != null) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SetActive(bool value)
		{
			// Only the flag changes here; no OnEnable or OnDisable is sent, unlike Unity.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Host.unstarted.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		/// <summary>Active objects only, as in the engine.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && go.name == name) return go;
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>Calls the method of that name, private or not, on every component.</summary>
		public void SendMessage(string methodName, object value)
		{
			// A method name that no component has is skipped silently here, unlike Unity, whose
			// default for SendMessage logs an error.
			foreach (Component c in components.ToArray())
				Host.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Calls the method by name after time seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Host.clock + time, repeat = repeatRate });
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position { get { return localPosition; } set { localPosition = value; } }

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}
	}
}
