using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part for the tests: making a scene's objects and giving input.</summary>
static class Scene
{
	public static void New()
	{
		Host.Reset();
		JControlledCar.started = JControlledCar.level_fail = JControlledCar.isTryagainShowing = false;
		JControlledCar.timeseconds = 0;
		Levelcomplete.cameFromLevelCompeter = false;
		mute.mute1 = false;
	}

	public static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>A screen image at a place given in 0..1 of the screen.</summary>
	public static GUITexture Image(string name, float x, float y, float width = 10, float height = 10)
	{
		GUITexture image = Make<GUITexture>(name);
		image.transform.position = new Vector3(x, y, 0);
		image.pixelInset = new Rect(0, 0, width, height);
		return image;
	}

	public static Vector2 Middle(GUITexture image)
	{
		Rect r = image.GetScreenRect();
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>A press and release in the middle of an image, a frame each.</summary>
	public static void Click(GUITexture image)
	{
		Vector2 middle = Middle(image);
		Host.Press(middle.x, middle.y);
		Host.Frame(0.1f);
		Host.Release();
		Host.Frame(0.1f);
	}

	/// <summary>A tap on an Onbtnclick button, run until its punch has ended.</summary>
	public static void Tap(string name)
	{
		Host.Tap(GameObject.Find(name));
		Host.Run(0.3f);
	}

	public static string Log(Action act)
	{
		TextWriter old = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { act(); }
		finally { Console.SetOut(old); }
		return log.ToString();
	}
}
