// A plain stand-in for the Unity engine: the host's loop, scene loading, resources, saved
// preferences, touch input, screen, time, and a GUI that draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The host's loop. The objects made since the last scene load are the scene.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		/// <summary>
		/// Runs one frame: Start before a behaviour's first frame, then FixedUpdate, Update,
		/// LateUpdate and OnGUI, each to every enabled behaviour of every active object.
		/// </summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
			{
				foreach (MonoBehaviour behaviour in Live())
				{
					behaviour.Call(message);
				}
			}
		}

		static List<MonoBehaviour> Live()
		{
			return scene.Where(o => o.activeSelf).SelectMany(o => o.behaviours).Where(b => b.enabled).ToList();
		}
	}

	/// <summary>
	/// Scenes are not written: a load records the level and unloads the current scene's objects.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.scene.Clear();
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The animator controller in Resources/path.controller beside the program, or null.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".controller");
			return File.Exists(file) ? new RuntimeAnimatorController { name = path } : null;
		}
	}

	/// <summary>
	/// Kept in memory, like a fresh install: an unset key reads as 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	/// <summary>
	/// Positions are in screen pixels from the bottom-left corner.
	/// </summary>
	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public int fingerId { get; set; }
	}

	/// <summary>
	/// The host sets the touches of each frame.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches { get; set; } = new Touch[0];
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public struct Matrix4x4
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }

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

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// Makes the namespace exist; the scripts import it and use nothing from it.
	/// </summary>
	public static class Placeholder
	{
	}
}
