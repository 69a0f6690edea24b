/*
 * Drives the menus through scripted sessions: the licence screen, the four mode regions of the
 * main menu, calibration, reset, start, picker, slide, in-level, options and backup screens. Tests
 * read drawn GUI controls, player prefs, the loaded scene, the time scale and the host log after
 * taps, drags, key presses and frames. Tests that need saved prefs across sessions use a temp path
 * that is deleted first, so the first session starts empty, and deleted again at the end.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 9: the menus.</summary>
public class MenuTests
{
	[Fact]
	public void LicenceIsAcceptedOnceScrollsAndQuitWipesEverything()
	{
		// GetTempFileName creates the file; deleting it leaves an unused path, so the first
		// session starts with no saved prefs.
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		Session s = new Session(prefs);
		Assert.True(s.Shows("END USER LICENCE AGREEMENT"));
		Assert.NotNull(s.Control("Quit"));
		float top = GUI.Drawn.Find(c => c.Kind == "Box").Rect.y;
		// Dragging 50 pixels up scrolls the licence box by exactly 50.
		s.Do("drag 600 400 0 -50");
		Assert.Equal(top - 50, GUI.Drawn.Find(c => c.Kind == "Box").Rect.y);

		s.TapOn("Accept");
		Assert.Equal(1, PlayerPrefs.GetInt("eulaAccept"));
		Assert.Null(s.Control("Accept"));
		Assert.Equal(4, GUI.Drawn.FindAll(c => c.Kind == "Button").Count);

		// A second session on the same prefs file skips the licence, so the acceptance was written
		// to the file.
		s = new Session(prefs);
		Assert.Null(s.Control("Accept"));
		Assert.Equal(4, GUI.Drawn.FindAll(c => c.Kind == "Button").Count);
		File.Delete(prefs);

		s = new Session();
		PlayerPrefs.SetInt("level", 5);
		// Quit on the main menu ends the game and wipes the saved prefs, level included.
		s.TapOn("Quit");
		Assert.True(s.Game.Quit);
		Assert.False(PlayerPrefs.HasKey("level"));
	}

	[Fact]
	public void EachMenuRegionStartsItsModeAtItsSavedLevel()
	{
		// Tap points and labels are matched by index to play modes 0 to 3.
		string[] taps = { "tap 640 600", "tap 200 400", "tap 1100 400", "tap 640 200" };
		string[] names = { "-Classic-", "-Butterfly-", "-Pirates-", "-Easy-" };
		for (int mode = 0; mode < 4; mode++)
		{
			Session s = new Session();
			s.TapOn("Accept");
			int mark = s.Mark();
			s.Do("frames 2");
			// Two frames of the main menu hide the banner once per frame.
			Assert.Equal(new[] { "ad banner hidden", "ad banner hidden" }, s.Since(mark).ToArray());
			s.Do(taps[mode]);
			Assert.Equal(mode, PlayerPrefs.GetInt("playMode"));
			// Each mode starts at level 1 under its own saved level key, loading scene 1 with the
			// mode's label.
			Assert.Equal(1, PlayerPrefs.GetInt(Session.LevelKeys[mode]));
			Assert.True(s.Logged("ad banner shown", mark));
			Assert.Equal(1, s.Scene);
			Assert.True(s.Shows("- Level 1 -\n" + names[mode]));
		}
	}

	[Fact]
	public void CalibrationOverlayReturnsToTheMainMenu()
	{
		Session s = new Session();
		s.TapOn("Accept");
		GameObject menu = Session.Obj("Menu");
		menu.GetComponent<Main_Menu>().enabled = false;
		menu.GetComponent<Menu_Button>().enabled = true;
		// The overlay still draws with the time scale at 0, and Main Menu sets it back to 1.
		Time.timeScale = 0;
		s.Do("frames 1");
		Assert.True(s.Shows("Device Calibration"));
		s.TapOn("Main Menu");
		Assert.True(menu.GetComponent<Main_Menu>().enabled);
		Assert.False(menu.GetComponent<Menu_Button>().enabled);
		Assert.Equal(1, Time.timeScale);

		menu.GetComponent<Main_Menu>().enabled = false;
		menu.GetComponent<Menu_Button>().enabled = true;
		s.Do("frames 1").TapOn("Quit Game");
		Assert.True(s.Game.Quit);
	}

	[Fact]
	public void ResetDialogWipesEverythingOrGoesBackToTheSlideMenu()
	{
		Session s = Session.InLevel(0);
		GameObject info = Session.Obj("Global_Info");
		info.GetComponent<SlideMenuLevel>().enabled = false;
		info.GetComponent<ResetGame>().enabled = true;
		s.Do("frames 1");
		Assert.True(s.Shows("RESET GAME!"));
		// No hands back to the slide menu; yes returns to scene 0 with prefs wiped, so the licence
		// shows again.
		s.TapOn("no");
		Assert.False(info.GetComponent<ResetGame>().enabled);
		Assert.True(info.GetComponent<SlideMenuLevel>().enabled);

		info.GetComponent<ResetGame>().enabled = true;
		s.Do("frames 1").TapOn("yes");
		Assert.Equal(0, s.Scene);
		Assert.False(PlayerPrefs.HasKey("level"));
		Assert.True(s.Shows("END USER LICENCE AGREEMENT"));
	}

	[Fact]
	public void StartScreenPlaysOpensThePickerAndTheLeaderboard()
	{
		Session s = Session.InLevel(3, play: false);
		// The start screen holds the game at time scale 0 until play is tapped.
		Assert.Equal(0, Time.timeScale);
		Assert.True(s.Shows("Shake 'n' Roll\nLabyrinth\n- Level 1 -\n-Easy-"));
		int mark = s.Mark();
		s.TapOn("googlePlay");
		Assert.True(s.Logged("leaderboard shown", mark));
		s.TapOn("play");
		Assert.Equal(1, Time.timeScale);
		// The play button slides right after the tap, and 45 frames later it is gone and the slide
		// menu has taken over.
		float before = s.Control("play").Rect.x;
		s.Do("frames 5");
		Assert.True(s.Control("play").Rect.x > before);
		s.Do("frames 40");
		Assert.Null(s.Control("play"));
		Assert.True(Session.On<SlideMenuLevel>("Global_Info").enabled);

		s = Session.InLevel(0, play: false);
		s.TapOn("levelSelector");
		Assert.True(Session.On<Level_Selector>("Global_Info").enabled);
		Assert.NotNull(s.Control("1"));
	}

	[Fact]
	public void PickerOpensUnlockedLevelsOnly()
	{
		Session s = Session.InLevel(0, 3, play: false);
		s.TapOn("levelSelector");
		// Only buttons labelled with a whole number count as level buttons.
		var buttons = GUI.Drawn.FindAll(c => c.Kind == "Button" && int.TryParse(c.Content, out _));
		Assert.Equal(21, buttons.Count);
		Assert.All(buttons, b => Assert.Equal(128, b.Rect.width));
		// 21 buttons in three rows, with button 8 under button 0, gives eight per row: 8, 8 and 5.
		// Levels up to the saved 3 get the gruen background and the rest get rot.
		Assert.Equal(3, buttons.Select(b => b.Rect.y).Distinct().Count());
		Assert.Equal(buttons[0].Rect.x, buttons[8].Rect.x);
		Assert.All(buttons, b => Assert.Equal(int.Parse(b.Content) <= 3 ? "gruen" : "rot", b.Background));

		// A locked level shows Access denied and stays in scene 3; the unlocked level 2 loads
		// scene 2.
		s.TapOn("4");
		Assert.True(s.Shows("Access denied!"));
		Assert.Equal(3, s.Scene);
		s.TapOn("play");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Session.On<SlideMenuLevel>("Global_Info").enabled);

		Session.On<Level_Selector>("Global_Info").enabled = true;
		s.Do("frames 1").TapOn("2");
		Assert.Equal(2, s.Scene);
		s.TapOn("levelSelector").TapOn("home");
		Assert.Equal(0, s.Scene);
	}

	[Fact]
	public void SlideMenuOpensPausesAndOffersItsButtons()
	{
		Session s = Session.InLevel(0);
		// The slide tab has an empty label and starts near the right edge.
		DrawnControl tab = s.Control("");
		Assert.True(tab.Rect.x > 1100);
		int mark = s.Mark();
		// Opening the tab takes 60 frames, pauses the game and shows the banner.
		s.TapOn("").Do("frames 60");
		Assert.Equal(0, Time.timeScale);
		Assert.True(s.Logged("ad banner shown", mark));
		s.TapOn("googlePlay");
		Assert.True(s.Logged("leaderboard shown", mark));
		s.TapOn("play").Do("frames 1");
		Assert.Equal(1, Time.timeScale);

		// The pause command leads through the picker, play, reopening the tab and resetLevel,
		// which reloads scene 1.
		s.Do("pause", "frames 60").TapOn("levelSelector");
		Assert.True(Session.On<Level_Selector>("Global_Info").enabled);
		s.TapOn("play").Do("frames 60").TapOn("").Do("frames 60").TapOn("resetLevel");
		Assert.True(s.Logged("scene 1 loaded", mark));
	}

	[Fact]
	public void MenuKeyOpensTheInLevelMenuExceptOnTheCongratulations()
	{
		Session s = Session.InLevel(0);
		// The menu key opens the in-level menu; Continue resumes the game, hides the banner and
		// closes the menu.
		s.Do("key Menu", "frames 1");
		Assert.True(s.Shows("Main Menu") && s.Shows("Reset Game") && s.Shows("Quit Game"));
		int mark = s.Mark();
		s.TapOn("Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.True(s.Logged("ad banner hidden", mark));
		Assert.False(s.Shows("Continue"));

		s.Do("key Menu", "frames 1").TapOn("Reset Game");
		Assert.True(s.Logged("scene 1 loaded", mark));
		s.Do("key Menu", "frames 1").TapOn("Main Menu");
		Assert.Equal(0, s.Scene);

		s = Session.InLevel(0);
		// After the goal the menu key does not bring the menu up, and Escape quits the game.
		s.Do("hit ziel", "key Menu", "frames 1");
		Assert.False(s.Shows("Continue"));
		s.Do("key Escape");
		Assert.True(s.Game.Quit);
	}

	[Fact]
	public void OptionsScreenSavesVolumeAndLocomotion()
	{
		Session s = new Session();
		s.TapOn("Accept");
		GameObject menu = Session.Obj("Menu");
		menu.AddComponent<Menu_Button_For_Levels_Mit_allen_Optionen>();
		s.Do("frames 1");
		// On its first frame the options screen stores the default volume of 0.5 and turns the
		// main menu off.
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("volume"));
		Assert.False(menu.GetComponent<Main_Menu>().enabled);
		DrawnControl slider = GUI.Drawn.Find(c => c.Kind == "Slider");
		// A tap a quarter of the way down the slider sets the volume to 0.25, checked to one
		// decimal place, and the audio listener follows the saved value.
		s.Do("tap " + (slider.Rect.x + 5) + " " + (slider.Rect.y + slider.Rect.height / 4));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("volume"), 1);
		Assert.Equal(AudioListener.volume, PlayerPrefs.GetFloat("volume"));
		s.TapOn("Sound off");
		Assert.Equal(0, PlayerPrefs.GetFloat("volume"));
		// Sound off saves a volume of 0, and half loco saves a locomotion of 0.5.
		s.TapOn("half loco");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("locomotion"));
		s.TapOn("Go back");
		Assert.True(menu.GetComponent<Main_Menu>().enabled);
		Assert.False(menu.GetComponent<Menu_Button_For_Levels_Mit_allen_Optionen>().enabled);
		menu.GetComponent<Main_Menu>().enabled = false;
		menu.GetComponent<Menu_Button_For_Levels_Mit_allen_Optionen>().enabled = true;
		int mark = s.Mark();
		// Reset Game from the options screen loads scene 0.
		s.Do("frames 1").TapOn("Reset Game");
		Assert.True(s.Logged("scene 0 loaded", mark));
	}

	[Fact]
	public void BackupScreensSizeThemselvesAndCloseThemselves()
	{
		Session s = Session.InLevel(0, play: false);
		GameObject info = Session.Obj("Global_Info");
		Start_Button start = info.GetComponent<Start_Button>();
		start.enabled = false;
		Start_ButtonBackup startBackup = info.AddComponent<Start_ButtonBackup>();
		// Each backup screen borrows the textures or skins of the matching main screen and turns
		// itself off once its button is used.
		startBackup.play = start.play;
		s.Do("frames 1").TapOn("play");
		Assert.False(startBackup.enabled);
		Assert.True(info.GetComponent<SlideMenuLevel>().enabled);

		info.GetComponent<SlideMenuLevel>().enabled = false;
		Level_SelectorBackup picker = info.AddComponent<Level_SelectorBackup>();
		picker.play = start.play;
		s.Do("frames 1").TapOn("play");
		Assert.False(picker.enabled);
		Assert.Equal(1, Time.timeScale);

		SlideMenuLevel slider = info.GetComponent<SlideMenuLevel>();
		slider.enabled = false;
		SlideMenuLevelBackup slide = info.AddComponent<SlideMenuLevelBackup>();
		slide.levelSelector = start.levelSelector;
		slide.slideSkin = slider.slideSkin;
		slide.windowSkin = slider.windowSkin;
		slide.socialSkin = new GUISkin();
		s.Do("frames 1").TapOn("").Do("frames 60").TapOn("levelSelector");
		Assert.False(slide.enabled);
		Assert.True(info.GetComponent<Level_Selector>().enabled);

		info.AddComponent<Global_ControlBackup>();
		s.Do("hit ziel", "frames 1");
		// Global_ControlBackup draws the new-highscore label 512 wide.
		Assert.Equal(512, GUI.Drawn.Find(c => c.Content.StartsWith("New local highscore!")).Rect.width);
	}
}
