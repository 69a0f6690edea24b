using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads scene 0, runs frames of 1/60 s, turns typed commands into taps,
/// touches, tilt, keys and contacts, and tells what is on screen and what was recorded.
/// </summary>
public class Game
{
	public const float Step = 1f / 60;
	public const string Commands = "tap X Y | drag X Y DX DY | tilt X Y Z | key NAME | frames N | hit TAG | leave TAG | enter TAG | ball X Y Z | pause | resume";
	int printed;

	/// <summary>Starts the game; preferences are kept in prefsFile, or in memory only when it is null.</summary>
	public Game(string prefsFile)
	{
		PlayerPrefs.FilePath = prefsFile;
		Host.Reset();
		UnityEngine.Screen.width = 1280;
		UnityEngine.Screen.height = 800;
		UnityEngine.Screen.dpi = 160;
		Application.levelCount = Scenes.LevelCount;
		Application.platform = RuntimePlatform.Android;
		Host.SceneBuilder = new Scenes().Build;
		Host.LoadScene(0);
	}

	public bool Quit { get { return Host.QuitRequested; } }

	/// <summary>Runs one command; each runs at least one frame.</summary>
	public void Run(string line)
	{
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "tap":
				Host.Tap = new Vector2(F(w, 1), F(w, 2));
				Frames(2);
				break;
			case "drag":
				Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(F(w, 1), UnityEngine.Screen.height - F(w, 2)), deltaPosition = new Vector2(F(w, 3), -F(w, 4)) } };
				Frames(1);
				break;
			case "tilt":
				Input.acceleration = new Vector3(F(w, 1), F(w, 2), F(w, 3));
				Frames(1);
				break;
			case "key":
				Input.KeysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
				Frames(1);
				break;
			case "frames":
				Frames(Math.Max(1, (int)F(w, 1)));
				break;
			case "hit":
			case "leave":
			case "enter":
				Touch(w[0], w[1]);
				Frames(1);
				break;
			case "ball":
				Ball.transform.position = new Vector3(F(w, 1), F(w, 2), F(w, 3));
				Frames(1);
				break;
			case "pause":
			case "resume":
				foreach (GameObject go in new List<GameObject>(Host.Objects)) go.SendMessage("OnApplicationPause", w[0] == "pause");
				Frames(1);
				break;
			default:
				throw new FormatException("unknown command: " + w[0]);
		}
	}

	public void Frames(int n)
	{
		for (int i = 0; i < n && !Quit; i++) Host.Frame(Step);
	}

	static GameObject Ball { get { return GameObject.FindGameObjectWithTag("Player"); } }

	static float F(string[] w, int i)
	{
		if (i >= w.Length) throw new FormatException("missing number in: " + string.Join(" ", w));
		return float.Parse(w[i], CultureInfo.InvariantCulture);
	}

	/// <summary>The ball starts or stops touching the object with that tag (or, failing that, name); both are told.</summary>
	static void Touch(string kind, string tag)
	{
		GameObject ball = Ball;
		GameObject other = GameObject.FindGameObjectWithTag(tag) ?? GameObject.Find(tag);
		if (!ball || !other) throw new FormatException("nothing tagged " + tag + " to touch here");
		if (kind == "enter")
		{
			ball.SendMessage("OnTriggerEnter", other.collider);
			other.SendMessage("OnTriggerEnter", ball.collider);
			return;
		}
		string message = kind == "hit" ? "OnCollisionEnter" : "OnCollisionExit";
		ball.SendMessage(message, new Collision(other));
		other.SendMessage(message, new Collision(ball));
	}

	static bool Repeats(int a, int b, int length)
	{
		if (b + length > Host.Log.Count) return false;
		for (int k = 0; k < length; k++) if (Host.Log[a + k] != Host.Log[b + k]) return false;
		return true;
	}

	/// <summary>The controls of the last frame, the visible texts, the ball, gravity and time scale, then the new records.</summary>
	public string Screen()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("scene ").Append(Application.loadedLevel).Append(", time scale ").Append(Time.timeScale);
		if (Ball) sb.Append(", ball at ").Append(Ball.transform.position);
		sb.Append(", gravity ").Append(Physics.gravity).Append('\n');
		foreach (DrawnControl c in GUI.Drawn) sb.Append("  ").Append(c).Append('\n');
		foreach (GameObject go in Host.Objects)
		{
			GUIText text = go.guiText;
			if (go.activeInHierarchy && text && text.enabled && text.text != "") sb.Append("  GUIText \"").Append(text.text).Append("\"\n");
		}
		for (int i = printed; i < Host.Log.Count;)
		{
			// A run of the same lines (a script's call each frame) is printed once, with its count.
			int period = 1, times = 1;
			for (int p = 1; p <= 8; p++)
			{
				int r = 1;
				while (Repeats(i, i + r * p, p)) r++;
				if (r > 1 && r * p > times * period) { period = p; times = r; }
			}
			for (int k = 0; k < period; k++) sb.Append("> ").Append(Host.Log[i + k]).Append('\n');
			if (times > 1) sb.Append(period == 1 ? ">   (x" + times + ")\n" : ">   (these " + period + " lines x" + times + ")\n");
			i += period * times;
		}
		printed = Host.Log.Count;
		return sb.ToString();
	}
}
