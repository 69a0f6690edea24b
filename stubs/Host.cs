// Stand-in for the Unity engine's player loop, scenes, time, input, screen and console
// (Application, Time, Input, Screen, Debug), plus the Host class through which the program that
// plays the engine's part (example/) builds scenes, runs frames and reads what was recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static bool building;
		internal static int pendingLevel = -1;
		internal static int frameCount;

		/// <summary>Everything the stand-ins recorded, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Builds scene i, as the engine's scene files would; set by the host program.</summary>
		public static Action<int> SceneBuilder;
		public static bool QuitRequested { get; internal set; }
		/// <summary>A tap at this screen point (origin top left) in the next frame.</summary>
		public static Vector2? Tap;

		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }
		public static void Record(string line) { Log.Add(line); }

		/// <summary>Forgets every object, preference, record and clock, as at a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			pendingAwake.Clear();
			pendingLevel = -1;
			Log.Clear();
			QuitRequested = false;
			Tap = null;
			Time.timeScale = 1;
			Time.time = Time.timeSinceLevelLoad = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Input.touches = new Touch[0];
			Input.acceleration = new Vector3(0, 0, -1);
			Input.KeysDown.Clear();
			Physics.gravity = new Vector3(0, -9.81f, 0);
			AudioListener.volume = 1;
			GUI.Reset();
			Resources.prefabs.Clear();
			PlayerPrefs.Load();
			AdMobAndroid.interstitialReady = false;
		}

		/// <summary>Removes every object not kept by DontDestroyOnLoad and builds scene i at once.</summary>
		public static void LoadScene(int i)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.transform.root.gameObject.keep) Remove(go);
			Application.loadedLevel = i;
			Time.timeSinceLevelLoad = 0;
			Record("scene " + i + " loaded");
			building = true;
			try { SceneBuilder(i); }
			finally { building = false; }
			foreach (MonoBehaviour mb in pendingAwake.ToArray()) Call(mb, "Awake");
			pendingAwake.Clear();
		}

		/// <summary>Awake runs at once, or, while a scene is being built, once the whole scene stands.</summary>
		internal static void Awaken(MonoBehaviour mb)
		{
			if (building) pendingAwake.Add(mb);
			else Call(mb, "Awake");
		}

		/// <summary>One frame: Start where due, FixedUpdate, Update, coroutines, OnGUI, then destroys and scene loads.</summary>
		public static void Frame(float step)
		{
			frameCount++;
			Time.unscaledDeltaTime = step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Each(null);
			Each("FixedUpdate");
			Each("Update");
			foreach (MonoBehaviour mb in Scripts(false))
				foreach (Coroutine c in mb.coroutines.ToArray())
					if (!mb.destroyed) Run(mb, () => mb.Step(c));
			GUI.BeginFrame(Tap);
			foreach (MonoBehaviour mb in Scripts(true))
			{
				GUI.BeginCall();
				Run(mb, () => { Started(mb); if (mb.enabled && !mb.destroyed) mb.Invoke("OnGUI"); });
			}
			Tap = null;
			Input.touches = new Touch[0];
			Input.KeysDown.Clear();
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is GameObject go) Remove(go);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			destroyQueue.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in Scripts(true))
				Run(mb, () => { Started(mb); if (message != null && mb.enabled && !mb.destroyed) mb.Invoke(message); });
		}

		static void Started(MonoBehaviour mb)
		{
			if (mb.started || !mb.enabled || mb.destroyed) return;
			mb.started = true;
			mb.Invoke("Start");
		}

		static List<MonoBehaviour> Scripts(bool enabledOnly)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb && (mb.enabled || !enabledOnly)) list.Add(mb);
			return list;
		}

		static void Call(MonoBehaviour mb, string message) { Run(mb, () => mb.Invoke(message)); }

		/// <summary>A script's exception is recorded and the frame goes on, as in the engine.</summary>
		static void Run(MonoBehaviour mb, Action action)
		{
			try { action(); }
			catch (Exception e) { Record("exception in " + mb.GetType().Name + ": " + e.GetType().Name + ": " + e.Message); }
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum RuntimePlatform { WindowsEditor, OSXEditor, IPhonePlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static int levelCount { get; set; }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void Quit() { Host.Record("quit"); Host.QuitRequested = true; }
		public static void OpenURL(string url) { Host.Record("open url " + url); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		/// <summary>Screen point, origin bottom left.</summary>
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode { None, Escape, Menu }

	public static class Input
	{
		public static Touch[] touches { get; set; } = new Touch[0];
		public static Vector3 acceleration { get; set; } = new Vector3(0, 0, -1);
		/// <summary>Keys pressed in this frame, set by the host.</summary>
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return KeysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 800;
		public static float dpi { get; set; } = 160;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Record("console: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { Host.Record("console: ray from " + start + " along " + dir); }
	}
}
