// Stand-in for the game engine (UnityEngine): screen images, text, textures, camera, colliders
// and ray casts, only the members this project calls. Nothing is drawn.
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color;

		/// <summary>The position (0..1 of the screen) times the screen size, plus pixelInset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Component
	{
	}

	public class TextMesh : Component
	{
		public string text;
		public int fontSize;
	}

	public static class Resources
	{
		/// <summary>The file of that name under Resources/ beside the build, else null.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) return null;
			return new Texture2D { name = path };
		}
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			float x = p.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
			float y = p.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize;
			return new Ray(new Vector3(x, y, p.z), new Vector3(0, 0, 1));
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest box collider of an active object that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Host.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (!go.activeInHierarchy || box == null) continue;
				Vector3 c = go.transform.position + box.center;
				Vector3 s = go.transform.localScale;
				Vector3 half = new Vector3(box.size.x * s.x, box.size.y * s.y, box.size.z * s.z) * 0.5f;
				float near = 0, far = maxDistance;
				if (Slab(ray.origin.x, ray.direction.x, c.x - half.x, c.x + half.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, c.y - half.y, c.y + half.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, c.z - half.z, c.z + half.z, ref near, ref far)
					&& (hitInfo.transform == null || near < hitInfo.distance))
				{
					hitInfo.transform = go.transform;
					hitInfo.distance = near;
				}
			}
			return hitInfo.transform != null;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (direction == 0) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
