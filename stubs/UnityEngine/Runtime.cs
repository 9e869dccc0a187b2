// Stand-in for the Unity engine's runtime services (Time, Screen, Application, AsyncOperation,
// PlayerPrefs, Resources, Debug, Input): plain own code, driven by Host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// Like the engine, refuses to be read while a component is constructed (its field initialisers
	// run then); Awake and Start may read it.
	public static class Screen
	{
		internal static bool constructing;

		public static int width
		{
			get { return Size(1280); }
		}

		public static int height
		{
			get { return Size(720); }
		}

		static int Size(int pixels)
		{
			if (constructing)
				throw new InvalidOperationException("Screen size can't be read in a component's constructor or field initialiser; read it in Awake or Start.");
			return pixels;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(int index)
		{
			Host.Request(index, index.ToString());
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Host.Request(Host.Scenes.FindIndex(s => s.Key == levelName), levelName);
		}

		public static void Quit()
		{
			Host.Quit = true;
		}
	}

	public class AsyncOperation
	{
		// Reaches 1 when the scene is loaded.
		public float progress { get; internal set; }
	}

	// Kept for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Resources
	{
		// The file of that name, any extension, under Resources/ beside the program: an image gives
		// a Texture2D and a sound an AudioClip, named after the file; no file gives null.
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder))
				return null;
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
			{
				string extension = Path.GetExtension(file).ToLowerInvariant();
				string name = Path.GetFileNameWithoutExtension(file);
				if (extension == ".png" || extension == ".jpg")
					return new Texture2D { name = name };
				if (extension == ".wav" || extension == ".ogg" || extension == ".mp3")
					return new AudioClip { name = name };
			}
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The keys the scripts and the example use.
	public enum KeyCode
	{
		None,
		Escape,
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		A,
		D,
		S,
		T,
		W
	}

	// What Host gave before a frame is seen during that frame; touches, clicks and key down/up
	// last that one frame.
	public static class Input
	{
		internal static readonly List<Touch> nextTouches = new List<Touch>();
		internal static readonly HashSet<KeyCode> nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();
		internal static bool nextClick;
		internal static Vector3 nextMousePosition;
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static Touch[] current = new Touch[0];
		static bool click, released;

		internal static void NextFrame()
		{
			current = nextTouches.ToArray();
			nextTouches.Clear();
			released = click && !nextClick;
			click = nextClick;
			nextClick = false;
			mousePosition = nextMousePosition;
			down.Clear();
			down.UnionWith(nextDown);
			up.Clear();
			up.UnionWith(nextUp);
			held.UnionWith(nextDown);
			held.ExceptWith(nextUp);
			nextDown.Clear();
			nextUp.Clear();
		}

		public static Touch[] touches
		{
			get { return current; }
		}

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && click;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && click;
		}

		// The frame after a click, which lasts one frame.
		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && released;
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return GetKeyDown(Key(name));
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static bool GetKeyUp(string name)
		{
			return GetKeyUp(Key(name));
		}

		static KeyCode Key(string name)
		{
			return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
		}

		// -1, 0 or 1 from the arrow and WASD keys held.
		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal")
				return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
			if (axisName == "Vertical")
				return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
			throw new ArgumentException("Input Axis " + axisName + " is not setup.");
		}

		static float Axis(KeyCode arrow, KeyCode letter)
		{
			return held.Contains(arrow) || held.Contains(letter) ? 1 : 0;
		}

		internal static bool Clicked(Rect guiRect)
		{
			return click && guiRect.Contains(new Vector2(mousePosition.x, Screen.height - mousePosition.y));
		}
	}
}
