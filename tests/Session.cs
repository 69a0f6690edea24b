using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started through the example's own scenes, driven by the commands a player types; it
/// begins at the licence screen, like every player.
/// </summary>
public class Session
{
	public static readonly string[] LevelKeys = { "level", "glevel", "blevel", "elevel" };
	static readonly string[] ModeTaps = { "tap 640 600", "tap 200 400", "tap 1100 400", "tap 640 200" };
	public readonly Game Game;

	public Session(string prefsFile = null)
	{
		Game = new Game(prefsFile);
		Game.Frames(1);
	}

	/// <summary>Accepts the licence, picks the mode in the main menu (with that saved level) and presses Play.</summary>
	public static Session InLevel(int mode, int level = 1, bool play = true)
	{
		Session s = new Session();
		s.TapOn("Accept");
		if (level != 1) PlayerPrefs.SetInt(LevelKeys[mode], level);
		s.Do(ModeTaps[mode]);
		if (play) s.TapOn("play").Do("frames 40");
		return s;
	}

	public Session Do(params string[] commands)
	{
		foreach (string c in commands) Game.Run(c);
		return this;
	}

	/// <summary>Taps the middle of the visible part of the first control showing that text or texture.</summary>
	public Session TapOn(string content)
	{
		DrawnControl c = Control(content);
		Assert.True(c != null, "nothing on screen shows \"" + content + "\"");
		float x0 = System.Math.Max(0, c.Rect.x), x1 = System.Math.Min(Screen.width, c.Rect.xMax);
		float y0 = System.Math.Max(0, c.Rect.y), y1 = System.Math.Min(Screen.height, c.Rect.yMax);
		return Do("tap " + (int)((x0 + x1) / 2) + " " + (int)((y0 + y1) / 2));
	}

	public DrawnControl Control(string content) { return GUI.Drawn.FirstOrDefault(c => c.Content == content); }
	public bool Shows(string text) { return GUI.Drawn.Any(c => c.Content.Contains(text)) || Texts.Any(t => t.Contains(text)); }

	public IEnumerable<string> Texts
	{
		get { return Host.Objects.Where(o => o.guiText && o.guiText.enabled).Select(o => o.guiText.text); }
	}

	public int Scene { get { return Application.loadedLevel; } }
	public static GameObject Obj(string name) { return GameObject.Find(name); }
	public static T On<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static GameObject Ball { get { return GameObject.FindGameObjectWithTag("Player"); } }

	/// <summary>Records from here on.</summary>
	public int Mark() { return Host.Log.Count; }
	public List<string> Since(int mark) { return Host.Log.Skip(mark).ToList(); }
	public bool Logged(string line, int mark = 0) { return Host.Log.Skip(mark).Contains(line); }
}
