/*
 * Checks the rules that the menus and levels depend on: the saved level and the best time only
 * improve, plus the butterfly bonus and leaderboard ids. It also covers ad-free sessions, banner
 * sizes, rating and interstitial timing, licence versions, the closing scene and fog spots.
 * Restarted and Started build games on a prefs file, so settings written in one run are read by
 * the next.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void SavedLevelIsRaisedButNeverLowered()
	{
		Session s = Session.InLevel(0, 5, play: false);
		s.TapOn("levelSelector").TapOn("2").TapOn("play").Do("frames 40", "hit ziel");
		// Finishing level 2 with a saved 5 leaves the saved level at 5.
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void BestTimeIsSavedOnlyWhenBetter()
	{
		Session s = Session.InLevel(0);
		s.Do("frames 60", "hit ziel", "frames 60").TapOn("replay").Do("frames 60");
		s.TapOn("play").Do("frames 120", "hit ziel", "frames 1");
		// 120 frames give 121/60 s, shown as 0:02.017, which is slower than the kept 101/60 s and
		// does not replace it; the later one-frame run of 1/60 s does.
		Assert.True(s.Shows("Your score\n0:02.017"));
		Assert.True(s.Shows("Your best score\n0:01.683"));
		Assert.Equal(101 / 60f, PlayerPrefs.GetFloat("0Local Highscore1"), 3);
		s.Do("frames 60").TapOn("replay").Do("frames 60").TapOn("play").Do("hit ziel", "frames 1");
		Assert.True(s.Shows("Your personal high score!\n0:00.017"));
		Assert.Equal(1 / 60f, PlayerPrefs.GetFloat("0Local Highscore1"), 3);
	}

	[Fact]
	public void ButterflyBonusCountsOnlyInButterflyModeAfterTheTrigger()
	{
		Session s = Session.InLevel(1);
		s.Do("enter butterflyTrigger", "frames 59", "hit ziel", "frames 1");
		// The bonus takes 10% off: 1.6833 s × 0.9 ≈ 1.515 s. It counts only after the trigger in
		// butterfly mode, and a bonus flag set in classic mode changes nothing.
		Assert.True(s.Shows(" - 10% time bonus!\n0:01.515"));

		s = Session.InLevel(1);
		s.Do("frames 60", "hit ziel", "frames 1");
		Assert.True(s.Shows("Your personal high score!\n0:01.683"));

		s = Session.InLevel(0);
		PlayerPrefs.SetInt("bonus", 1);
		s.Do("frames 60", "hit ziel", "frames 1");
		Assert.True(s.Shows("Your personal high score!\n0:01.683"));
	}

	[Fact]
	public void BoardIdFollowsModeAndLevel()
	{
		// Each row holds the mode, the saved level and the expected board. All three fit mode × 20
		// + level − 1: classic 20 gives 19, pirates 20 gives 59 and easy 1 gives 60, written with
		// two digits.
		int[,] cases = { { 0, 20, 19 }, { 2, 20, 59 }, { 3, 1, 60 } };
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			Session s = new Session();
			s.TapOn("Accept");
			// Rate is set to 1 so no rating prompt shows at these levels.
			PlayerPrefs.SetInt("Rate", 1);
			PlayerPrefs.SetInt(Session.LevelKeys[cases[i, 0]], cases[i, 1]);
			s.Do(new[] { "tap 640 600", "tap 200 400", "tap 1100 400", "tap 640 200" }[cases[i, 0]]).Do("hit ziel", "frames 1");
			Assert.Equal("YOUR_LEADERBOARD_ID_" + cases[i, 2].ToString("00"), Session.On<Congratulation_Menu>("Global_Info").activeID);
			Assert.Contains(Host.Log, l => l.EndsWith(" posted to YOUR_LEADERBOARD_ID_" + cases[i, 2].ToString("00")));
		}
	}

	/// <summary>Starts the game twice with AdFree set to adFree (AdFreeMax 4), then enters level 1.</summary>
	static Session Restarted(int adFree)
	{
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		new Session(prefs).TapOn("Accept");
		PlayerPrefs.SetInt("AdFree", adFree);
		PlayerPrefs.SetInt("AdFreeMax", 4);
		PlayerPrefs.SetInt("Invided", 1);
		// The second session reads the prefs that the first one wrote to the same file.
		Session s = new Session(prefs);
		File.Delete(prefs);
		return s;
	}

	[Fact]
	public void AdFreeSessionsCountInsideTheirWindowAndDropTheBanner()
	{
		foreach (int adFree in new[] { 0, 1, 3, 4 })
		{
			Session s = Restarted(adFree);
			// AdFree values from 1 to 3 count one more session, while 0 and 4 stay as they are. In
			// this list only a start at 1, which becomes 2, destroys the banner; 3 moves to 4 and
			// keeps it. Invided is cleared on each restart.
			bool inWindow = adFree >= 1 && adFree < 4;
			Assert.Equal(inWindow ? adFree + 1 : adFree, PlayerPrefs.GetInt("AdFree"));
			Assert.Equal(0, PlayerPrefs.GetInt("Invided"));
			int mark = s.Mark();
			s.Do("tap 640 600");
			Assert.Equal(adFree == 1 || adFree == 2, s.Logged("ad banner destroyed", mark));
		}
		// Setting Invided again before entering the level destroys the banner even with AdFree at
		// 0.
		Session invited = Restarted(0);
		PlayerPrefs.SetInt("Invided", 1);
		invited.Do("tap 640 600");
		Assert.True(invited.Logged("ad banner destroyed"));
	}

	[Fact]
	public void BannerSizeFollowsTheScreenDiagonalAndPixels()
	{
		// Diagonals in inches: 1280×800 at 320 dpi is about 1509 px / 320 ≈ 4.7 in; 1024×600 at
		// 160 dpi is about 1187 / 160 ≈ 7.4 in; 1280×800 at 160 dpi is about 9.4 in and gets the
		// largest banner.
		var cases = new (int w, int h, float dpi, string banner)[] { (1280, 800, 320, "BANNER_320_50"), (1024, 600, 160, "BANNER_468_60"), (1280, 800, 160, "BANNER_728_90") };
		foreach (var c in cases)
		{
			Session s = new Session();
			s.TapOn("Accept");
			Screen.width = c.w;
			Screen.height = c.h;
			Screen.dpi = c.dpi;
			s.Do("tap 640 500");
			// Exactly one banner request is logged per run.
			Assert.Single(Host.Log, l => l.StartsWith("ad banner BANNER_"));
			Assert.True(s.Logged("ad banner " + c.banner + " at BOTTOM_CENTER"));
		}
	}

	[Fact]
	public void RatingPromptAndInterstitialsFollowRateAndInvided()
	{
		// At level 4 the interstitial is requested at once. The goal right after shows none, and
		// the goal of level 5 shows it.
		Session s = Session.InLevel(0, 4, play: false);
		Assert.True(s.Logged("ad interstitial requested"));
		s.TapOn("Remind me\nlater").TapOn("play").Do("frames 40");
		int mark = s.Mark();
		s.Do("hit ziel");
		Assert.DoesNotContain(s.Since(mark), l => l.StartsWith("ad interstitial"));
		s.Do("frames 60").TapOn("next").Do("frames 60");
		Assert.Equal(5, s.Scene);
		Assert.False(s.Shows("Thanks for playing!"));
		s.TapOn("play").Do("frames 40", "hit ziel");
		Assert.True(s.Logged("ad interstitial shown", mark));

		// At level 8, Invided 1 holds back any interstitial at the goal; back at 0, replay
		// requests one and the next goal shows it.
		s = Session.InLevel(0, 8, play: false);
		s.TapOn("No Thanks").Do("key Menu", "frames 1").TapOn("Reset Game");
		Assert.False(s.Shows("Thanks for playing!"));
		mark = s.Mark();
		PlayerPrefs.SetInt("Invided", 1);
		s.TapOn("play").Do("frames 40", "hit ziel");
		Assert.DoesNotContain(s.Since(mark), l => l.StartsWith("ad interstitial"));
		PlayerPrefs.SetInt("Invided", 0);
		s.Do("frames 60").TapOn("replay").Do("frames 60");
		Assert.True(s.Logged("ad interstitial requested", mark));
		s.TapOn("play").Do("frames 40", "hit ziel");
		Assert.True(s.Logged("ad interstitial shown", mark));
	}

	/// <summary>Starts the game with the given licence version and runs its first frame.</summary>
	static Game Started(string prefs, int version)
	{
		Game game = new Game(prefs);
		// checkVersion is set before the first frame, so the licence check sees the chosen
		// version.
		Session.On<EULA>("Menu").checkVersion = version;
		game.Frames(1);
		return game;
	}

	[Fact]
	public void NewLicenceVersionAsksAgain()
	{
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		// Accepting version 2 hides the licence on the next start at 2, but version 3 asks again.
		Started(prefs, 2).Run("tap 780 750");
		Started(prefs, 2);
		Assert.DoesNotContain(GUI.Drawn, c => c.Content == "Accept");
		Started(prefs, 3);
		Assert.Contains(GUI.Drawn, c => c.Content == "Accept");
		File.Delete(prefs);
	}

	[Fact]
	public void SavedLevelPastTheLastLoadsTheClosingScene()
	{
		Session s = new Session();
		s.TapOn("Accept");
		// A saved glevel past the last level sends the butterfly region to the closing scene, 21.
		PlayerPrefs.SetInt("glevel", 30);
		s.Do("tap 200 400");
		Assert.Equal(21, s.Scene);
	}

	[Fact]
	public void FogLandsOnEachOfTheFourLids()
	{
		Session s = Session.InLevel(2);
		GameObject fog = GameObject.FindGameObjectWithTag("fog");
		var spots = new System.Collections.Generic.HashSet<string>();
		// Sixty hits of the bowl land the fog on exactly four distinct spots, compared as strings,
		// each 0.01 above one of lids 1 to 4.
		for (int i = 0; i < 60; i++)
		{
			s.Do("hit schale");
			spots.Add(fog.transform.position.ToString());
		}
		Assert.Equal(4, spots.Count);
		for (int lid = 1; lid <= 4; lid++)
			Assert.Contains((Session.Obj("targetLocLevel1(Clone)/deckel_cyl" + lid).transform.position + new Vector3(0, 0.01f, 0)).ToString(), spots);
	}
}
