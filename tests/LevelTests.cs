/*
 * Plays levels through a scripted Session and checks physics, timing, menus, ads, scoring and
 * level art. It reads game objects, player prefs, drawn GUI controls and the host log. Each test
 * starts from Session.InLevel with a mode, an optional saved level and whether to tap play. It
 * then drives the level with text commands such as tilt, ball, hit, enter, leave and frames. Near,
 * Forward and Tagged keep vector checks and tag lookups short, and Loader fills a texture loader's
 * fields so its output can be read back by name.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 22: playing a level.</summary>
public class LevelTests
{
	/// <summary>
	/// Passes only when the two points are strictly closer than the tolerance; the default 0.001
	/// suits board positions of a few hundredths, and the failure message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.001f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", got " + actual);
	}

	/// <summary>
	/// The direction the transform faces, used to check where a camera, projector or pixie points.
	/// </summary>
	static Vector3 Forward(Transform t) { return t.rotation * Vector3.forward; }
	/// <summary>
	/// Returns null when nothing carries the tag, which the setup and pirate tests use to check
	/// that pieces were removed.
	/// </summary>
	static GameObject Tagged(string tag) { return GameObject.FindGameObjectWithTag(tag); }

	[Fact]
	public void TiltSteersTheBallAndMovesTheCameraUntilTheGoal()
	{
		Session s = Session.InLevel(0);
		// Expected gravity is the tilt scaled by 9.81: tilt x of 0.5 becomes z = 4.91 and tilt z
		// of -0.8 becomes y = -7.85; the second tilt shows tilt y of 0.5 becoming x = -4.91.
		s.Do("tilt 0.5 0 -0.8");
		Near(new Vector3(0, -7.85f, 4.91f), Physics.gravity, 0.01f);
		Transform cam = Session.Obj("Main Camera").transform;
		Near(new Vector3(0.2f, -0.02f, 0), cam.position);
		Near((Tagged("brett").transform.position - cam.position).normalized, Forward(cam));
		Assert.Equal(8.2f, cam.GetComponent<Camera>().fieldOfView);

		// With cam_look_at off, cam_look_KUGEL alone aims the camera, and two frames later it
		// faces the ball instead of the board.
		cam.GetComponent<cam_look_at>().enabled = false;
		cam.gameObject.AddComponent<cam_look_KUGEL>();
		s.Do("frames 2");
		Near((Session.Ball.transform.position - cam.position).normalized, Forward(cam));

		s.Do("tilt 0 0.5 -0.8");
		Near(new Vector3(-4.91f, -7.85f, 0), Physics.gravity, 0.01f);
		// After the goal a new tilt no longer moves gravity, which keeps its previous value; the
		// next test shows the goal disabling rotateGravityAccelerometer.
		s.Do("hit ziel", "tilt 0.5 0 -0.8");
		Near(new Vector3(-4.91f, -7.85f, 0), Physics.gravity, 0.01f);
	}

	[Fact]
	public void GoalOpensTheCongratulationsAndUnlocksTheNextLevel()
	{
		Session s = Session.InLevel(0);
		Assert.True(s.Logged("analytics screen 1Freier Level"));
		// Level 1 must not request an interstitial, unlike the level 4 start in RuleTests.
		Assert.True(s.Logged("ad interstitial requested") == false);
		s.Do("hit ziel");
		Assert.False(Session.Ball.GetComponent<rotateGravityAccelerometer>().enabled);
		Assert.True(Session.On<Congratulation_Menu>("Global_Info").enabled);
		// Reaching the goal of level 1 saves 2 as the highest level reached.
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void TimerStopsAtTheGoalAndTheTimeIsPostedAndKept()
	{
		Session s = Session.InLevel(0);
		s.Do("frames 60", "hit ziel", "frames 30");
		// 101 frames at 1/60 s is 1.6833 s. It is shown as 0:01.683, posted as the whole number of
		// milliseconds 1683, and stored as seconds.
		Assert.True(s.Shows("Your personal high score!\n0:01.683"));
		Assert.True(s.Logged("score 1683 posted to YOUR_LEADERBOARD_ID_00"));
		Assert.Equal(101 / 60f, PlayerPrefs.GetFloat("0Local Highscore1"), 3);
		// The start and slide menus stay off once the congratulations are up.
		Assert.False(Session.On<Start_Button>("Global_Info").enabled);
		Assert.False(Session.On<SlideMenuLevel>("Global_Info").enabled);
	}

	[Fact]
	public void CongratulationsSlideInThenReplayHomeOrNext()
	{
		Session s = Session.InLevel(0);
		s.Do("hit ziel", "frames 1");
		// The title's x shrinks between the first frame and 60 frames later, so the panel slides
		// in from the right.
		float x = GUI.Drawn.Find(c => c.Content.StartsWith("- Level 1 - Classic -")).Rect.x;
		s.Do("frames 60");
		Assert.True(GUI.Drawn.Find(c => c.Content.StartsWith("- Level 1 - Classic -")).Rect.x < x);
		int mark = s.Mark();
		s.TapOn("googlePlay");
		Assert.True(s.Logged("leaderboard shown", mark));
		s.TapOn("replay").Do("frames 60");
		// Replay reloads scene 1, the first level.
		Assert.True(s.Logged("scene 1 loaded", mark));

		// This chain plays level 1 again and leaves by home to scene 0. It then starts classic
		// from the menu at the saved level 2 and goes on with next to scene 3.
		s.TapOn("play").Do("frames 40", "hit ziel", "frames 60").TapOn("home").Do("frames 60");
		Assert.Equal(0, s.Scene);
		s.Do("tap 640 600").TapOn("play").Do("frames 40", "hit ziel", "frames 60");
		Assert.Equal(2, s.Scene);
		s.TapOn("next").Do("frames 60");
		Assert.Equal(3, s.Scene);
	}

	[Fact]
	public void RatingPromptRecordsTheChoice()
	{
		// At saved level 4 the rating prompt shows, and the start button stays off while it does.
		Session s = Session.InLevel(0, 4, play: false);
		Assert.True(s.Shows("Thanks for playing!"));
		Assert.False(Session.On<Start_Button>("Global_Info").enabled);
		// The three answers are stored as Rate 0 for later, 2 for no thanks and 1 for rating. Only
		// rating also sets AdFree to 1 and AdFreeMax to the level, 4, destroys the banner and
		// opens the store page.
		s.TapOn("Remind me\nlater");
		Assert.Equal(0, PlayerPrefs.GetInt("Rate"));
		Assert.True(s.Shows("- Level 4 -"));

		// The menu key's Reset Game reloads the level, and with Rate still 0 the prompt appears
		// again.
		s.Do("key Menu", "frames 1").TapOn("Reset Game").TapOn("No Thanks");
		Assert.Equal(2, PlayerPrefs.GetInt("Rate"));
		Assert.True(s.Shows("- Level 4 -"));

		// Rate goes back to 0 so the next reload shows the prompt a third time.
		PlayerPrefs.SetInt("Rate", 0);
		s.Do("key Menu", "frames 1").TapOn("Reset Game");
		int mark = s.Mark();
		s.TapOn("Rate Shake 'n' Roll\nLabyrinth");
		Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
		Assert.Equal(1, PlayerPrefs.GetInt("AdFree"));
		Assert.Equal(4, PlayerPrefs.GetInt("AdFreeMax"));
		Assert.True(s.Logged("ad banner destroyed", mark));
		Assert.Contains(s.Since(mark), l => l.StartsWith("open url https://play.google.com/"));
		Assert.True(s.Shows("- Level 4 -"));
	}

	[Fact]
	public void AdsShowBannerSlideBannerAndInterstitials()
	{
		Session s = Session.InLevel(0, play: false);
		// The first banner is the 728 by 90 size at the bottom; RuleTests ties the size to the
		// screen.
		Assert.True(s.Logged("ad banner BANNER_728_90 at BOTTOM_CENTER"));
		int mark = s.Mark();
		Session.On<AdMobInit>("Global_Info").MySlideAd();
		// MySlideAd asks for the 300 by 250 banner at the top and shows it at once.
		Assert.Equal(new[] { "ad banner BANNER_300_250 at TOP_CENTER", "ad banner shown" }, s.Since(mark).ToArray());
		new GameObject("Interstitial").AddComponent<MyAdMobInterstitial>();
		s.Do("frames 1");
		// One frame is enough for a new interstitial object to request its ad and then show it, in
		// that order.
		Assert.Equal(new[] { "ad interstitial requested", "ad interstitial shown" }, s.Since(mark).Where(l => l.Contains("interstitial")).ToArray());
	}

	[Fact]
	public void LeaderboardOfTheModeAndLevelGetsTheScore()
	{
		// Butterfly mode at level 3 posts to board 22, which fits mode × 20 + level − 1 as in
		// RuleTests; no score reaches board 00.
		Session s = Session.InLevel(1, 3);
		s.Do("hit ziel", "frames 60");
		Assert.Equal("YOUR_LEADERBOARD_ID_22", Session.On<Congratulation_Menu>("Global_Info").activeID);
		Assert.Contains(Host.Log, l => l.StartsWith("score ") && l.EndsWith(" posted to YOUR_LEADERBOARD_ID_22"));
		Assert.DoesNotContain(Host.Log, l => l.EndsWith(" posted to YOUR_LEADERBOARD_ID_00"));
		int mark = s.Mark();
		s.TapOn("googlePlay");
		Assert.True(s.Logged("leaderboard shown", mark));
	}

	[Fact]
	public void LevelSetupPlacesPiecesAndAppliesModeAndArt()
	{
		Session s = Session.InLevel(0, play: false);
		Assert.NotNull(Session.Obj("targetLocLevel1(Clone)"));
		// Level 1 places the thin wall at a fixed spot, removes the outer wall, the characters and
		// the lid cover, and keeps kante.
		Near(new Vector3(0.05f, 0, 0.01f), Session.Obj("level/wand_duenn").transform.position);
		Assert.Null(Session.Obj("level/wand_aussen"));
		Assert.NotNull(Session.Obj("level/kante"));
		Assert.Null(Tagged("girl"));
		Assert.Null(Tagged("boy"));
		Assert.Null(Tagged("deckelGr"));
		Assert.True(Tagged("ziel").renderer.enabled);
		Assert.Equal("gyroBall", Session.Ball.renderer.material.GetTexture("_MainTex").name);
		Renderer board = Tagged("brett").renderer;
		Assert.Equal("wood_1", board.material.GetTexture("_MainMap").name);
		Assert.Equal("board_ao_1", board.material.GetTexture("_AOMap").name);
		Material projector = Session.On<LoadTextureFromAssets_default>("Setup").aoProjector;
		// With the ball below the board, the board swaps to brettOhneProjection and the projector
		// to the schale map; back above at 0.005, both return.
		s.Do("ball 0 -0.02 0");
		Assert.Equal("brettOhneProjection", board.material.name);
		Assert.Equal("schale_ao_1", projector.GetTexture("_AOMap").name);
		s.Do("ball 0 0.005 0");
		Assert.Equal("brett", board.material.name);
		Assert.Equal("brett_ao_1", projector.GetTexture("_AOMap").name);

		// In pirates mode there is no girl, kugelFuerPirat is on, the boy's sternAn is off, and
		// the board uses the schatzkarte art.
		s = Session.InLevel(2, play: false);
		Assert.Null(Tagged("girl"));
		Assert.True(Session.Ball.GetComponent<kugelFuerPirat>().enabled);
		Assert.False(Tagged("boy").GetComponent<sternAn>().enabled);
		Assert.Equal("schatzkarte", Tagged("brett").renderer.material.GetTexture("_MainMap").name);
		Assert.Equal("pirat_r", Session.On<LoadTextureFromAssets_default>("Setup").pirat.GetTexture("_AOMap").name);
		// The lid cover sits 0.0006 above the matching target lid, and the pirate is turned 90
		// degrees about y.
		Near(Session.Obj("targetLocLevel1(Clone)/deckel_cyl1").transform.position + new Vector3(0, 0.0006f, 0), Session.Obj("deckelGr/deckel_cyl1").transform.position, 0.0001f);
		Assert.Equal(90, Session.Obj("boyGr/pirat").transform.localEulerAngles.y, 1);

		// Later levels pick other maps: classic level 9 gets brett_ao_5 on the projector, and
		// pirates level 17 adds its own AO and alpha maps to the same main art.
		Session.InLevel(0, 9, play: false);
		Assert.Equal("brett_ao_5", Session.On<LoadTextureFromAssets_default>("Setup").aoProjector.GetTexture("_AOMap").name);
		Session.InLevel(2, 17, play: false);
		Material board17 = Tagged("brett").renderer.material;
		Assert.Equal("schatzkarte", board17.GetTexture("_MainMap").name);
		Assert.Equal("12board_ao_17", board17.GetTexture("_AOMap").name);
		Assert.Equal("alpha_17", board17.GetTexture("_AlphaMap").name);
	}

	[Fact]
	public void FallenBallReturnsToStartAndTrapsSendItBackLater()
	{
		Session s = Session.InLevel(0);
		Vector3 start = Tagged("start").transform.position;
		// A downward velocity plus a position 0.06 below the board makes the ball return to the
		// start with its velocity cleared.
		Session.Ball.rigidbody.velocity = new Vector3(0, -1, 0);
		s.Do("ball 0 -0.06 0");
		Near(start, Session.Ball.transform.position);
		Near(Vector3.zero, Session.Ball.rigidbody.velocity);

		// AnitFlyAway is checked on its own: AntiFlyAway is turned off, so only the new component
		// can have moved the ball.
		Session.Ball.GetComponent<AntiFlyAway>().enabled = false;
		Session.Ball.AddComponent<AnitFlyAway>();
		s.Do("frames 1", "ball 0 -0.06 0");
		Near(start, Session.Ball.transform.position);

		// The trap turns off the goal's collider and holds the ball in place for at least 50
		// frames. Within 65 frames it returns the ball to the start, and leaving the trap turns
		// the collider back on.
		s.Do("ball 0 0.005 0.05", "hit falle");
		Assert.False(Tagged("ziel").collider.enabled);
		s.Do("frames 50");
		Near(new Vector3(0, 0.005f, 0.05f), Session.Ball.transform.position);
		s.Do("frames 15");
		Near(start, Session.Ball.transform.position);
		s.Do("leave falle");
		Assert.True(Tagged("ziel").collider.enabled);
	}

	[Fact]
	public void PiratesModeGhostChaseAndSinkingShip()
	{
		Session s = Session.InLevel(2);
		// In pirates mode the star starts hidden and passable, and the monster waits at a height
		// of -0.009.
		GameObject star = Tagged("ziel"), monster = Tagged("monster"), fog = Tagged("fog");
		Assert.False(star.renderer.enabled);
		Assert.True(star.collider.isTrigger);
		Assert.Equal(-0.009f, monster.transform.position.y, 4);

		float fogAway = Vector3.Distance(fog.transform.position, Session.Ball.transform.position);
		// Fog entered by the ball closes in on it over 30 frames.
		s.Do("enter fog", "frames 30");
		Assert.True(Vector3.Distance(fog.transform.position, Session.Ball.transform.position) < fogAway);

		int mark = s.Mark();
		// Entering the monster zone raises the monster to 0.01 and makes it solid. It also plays
		// its sound and sets it chasing the ball.
		s.Do("enter monster");
		Assert.Equal(0.01f, monster.transform.position.y, 4);
		Assert.False(monster.collider.isTrigger);
		Assert.True(s.Logged("sound piratTauchtAufSound", mark));
		float away = Vector3.Distance(monster.transform.position, Session.Ball.transform.position);
		s.Do("frames 30");
		Assert.True(Vector3.Distance(monster.transform.position, Session.Ball.transform.position) < away);
		// Hitting lid 2 hides that lid within 100 frames while lid 0 stays; monsterstop makes the
		// monster passable again.
		s.Do("hit deckel_cyl2", "frames 100");
		Assert.False(Session.Obj("deckelGr/deckel_cyl2").renderer.enabled);
		Assert.True(Session.Obj("deckelGr/deckel_cyl0").renderer.enabled);
		s.Do("enter monsterstop");
		Assert.True(monster.collider.isTrigger);

		// Hitting the bowl sinks the monster back to -0.009 with its sound and enables the boy's t
		// component.
		s.Do("frames 100", "hit schale", "frames 1");
		Assert.True(s.Logged("sound piratSinktSound", mark));
		Assert.Equal(-0.009f, monster.transform.position.y, 4);
		Assert.True(Tagged("boy").GetComponent<t>().enabled);

		// A second meeting lets the pirate group rise to at least -0.0015. Touching the pirate
		// then reveals the star as a solid goal and starts the explosion. Within 430 frames the
		// pirate group and the monster are gone.
		s.Do("enter monster", "frames 200");
		Assert.True(Tagged("piratGr").transform.position.y >= -0.0015f);
		s.Do("enter pirat", "frames 1");
		Assert.True(star.renderer.enabled);
		Assert.False(star.collider.isTrigger);
		Assert.True(Tagged("explode").particleEmitter.enabled);
		s.Do("frames 430");
		Assert.Null(Tagged("piratGr"));
		Assert.Null(Tagged("monster"));
	}

	[Fact]
	public void ButterflyAppearsGrowsAndFollowsTheBall()
	{
		Session s = Session.InLevel(1, play: false);
		GameObject butterfly = Tagged("butterfly");
		Assert.False(butterfly.renderer.enabled);
		Assert.False(Session.Obj("leftWing").renderer.enabled);
		// The butterfly waits hidden 0.015 along x from the first target lid, with one of six
		// colours on its material.
		Near(Session.Obj("targetLocLevel1(Clone)/deckel_cyl1").transform.position + new Vector3(0.015f, 0, 0), butterfly.transform.position);
		string[] colours = { "buttGelb", "buttLila", "buttRot", "buttBlau", "buttGruen", "buttPink" };
		Assert.Contains(butterfly.GetComponent<rndButterflyTexture>().buttMat.GetTexture("_MainMap").name, colours);

		float away = Vector3.Distance(butterfly.transform.position, Session.Ball.transform.position);
		// Once play starts, the butterfly flies toward the ball.
		s.TapOn("play").Do("frames 40");
		Assert.True(Vector3.Distance(butterfly.transform.position, Session.Ball.transform.position) < away);
		Transform pixie = Tagged("pixie").transform;
		Vector3 toBall = Session.Ball.transform.position - pixie.position;
		// The pixie turns to the ball only in the horizontal plane, so the y part of the direction
		// is dropped before comparing.
		Near(new Vector3(toBall.x, 0, toBall.z).normalized, Forward(pixie), 0.01f);
		// back mirrors the pixie's spot away from the star: with the pixie at x 0.1 and the star
		// at x 0.3, back is at x -0.1. After the ball touches the pixie and moves there, the pixie
		// must still get closer to the star, measured without height, and stay at the star's
		// height.
		Vector3 at = pixie.position, star = Tagged("ziel").transform.position, back = at + (at - star);
		Func<float> toStar = () => Vector3.Distance(new Vector3(pixie.position.x, 0, pixie.position.z), new Vector3(star.x, 0, star.z));
		s.Do(FormattableString.Invariant($"ball {at.x} {at.y} {at.z}"));
		float touched = toStar();
		s.Do(FormattableString.Invariant($"ball {back.x} {at.y} {back.z}"), "frames 30");
		Assert.True(toStar() < touched);
		Assert.Equal(star.y, pixie.position.y);

		int mark = s.Mark();
		// The trigger sets the bonus flag, shows the butterfly and grows it to at least 0.66,
		// plays the magic sound and emits particles. The trigger object is gone 220 frames later.
		s.Do("enter butterflyTrigger", "frames 10");
		Assert.Equal(1, PlayerPrefs.GetInt("bonus"));
		Assert.True(butterfly.renderer.enabled && Session.Obj("rightWing").renderer.enabled);
		Assert.True(butterfly.transform.localScale.x >= 0.66f);
		Assert.True(s.Logged("sound magicSound", mark));
		Assert.True(Tagged("butterflyTrigger").particleEmitter.emit);
		s.Do("frames 220");
		Assert.Null(Tagged("butterflyTrigger"));
	}

	[Fact]
	public void BoardCreaturesReactWithinReach()
	{
		Session s = Session.InLevel(0);
		GameObject rauf = Session.Obj("glupscher_rauf"), runter = Session.Obj("glupscher_runter");
		GameObject stern = Session.Obj("glupscher_runter_stern"), dicker = Session.Obj("glupscher_dicker"), color = Session.Obj("glupscherColor");
		// At (0.3, 0, 0.3) the ball is out of reach, so the creatures rest and the colour keeps
		// its base emission; each later step puts the ball next to one creature.
		s.Do("ball 0.3 0 0.3");
		Assert.Equal(0, rauf.transform.position.y);
		Assert.Equal(0.012f, stern.transform.position.y);
		Assert.Equal(new Color(0.8f, 0.2f, 0.2f), color.renderer.material.GetColor("_Emission"));
		s.Do("ball -0.1 0 -0.05");
		Assert.True(rauf.transform.position.y > 0);
		s.Do("ball -0.05 0 -0.05");
		Assert.True(runter.transform.position.y < 0);
		s.Do("ball 0 0 -0.05");
		Assert.True(stern.transform.position.y > 0.012f && stern.transform.position.z < -0.05f);
		s.Do("ball 0.05 0 -0.05");
		Assert.True(dicker.transform.localScale.x > 1.5f);
		s.Do("ball 0.1 0 -0.05");
		Color touched = color.renderer.material.GetColor("_Emission");
		// When touched, the emission becomes about 1 in red and 0.1138 in green.
		Assert.Equal(1, touched.r, 3);
		Assert.Equal(0.1138f, touched.g, 3);
	}

	[Fact]
	public void EffectsFollowTheBallAndStopBelowTheBoard()
	{
		Session s = Session.InLevel(0);
		Vector3 star = Session.Obj("targetLocLevel1(Clone)/star").transform.position;
		// Stardust sits over the star's x and z, at the goal's height.
		Near(new Vector3(star.x, Tagged("ziel").transform.position.y, star.z), Session.Obj("stardust").transform.position);
		// With the ball moving at 0.2 along x on the board, the trail shows 2 and 120, the fire
		// 1.2, the fire trail sits on the ball, and the shadow projector aims at it.
		Session.Ball.rigidbody.velocity = new Vector3(0.2f, 0, 0);
		s.Do("ball 0 0.005 0");
		ParticleEmitter trail = Session.Obj("particleTrail").particleEmitter, fire = Session.Obj("fireTrail").particleEmitter;
		Assert.Equal(2, trail.maxEnergy, 3);
		Assert.Equal(120, trail.maxEmission, 3);
		Assert.Equal(1.2f, fire.maxEnergy, 3);
		Near(Session.Ball.transform.position, Session.Obj("fireTrail").transform.position);
		Near(new Vector3(-0.012f, 0.04f, 0), Session.Obj("kugelShadow").transform.position);
		Transform projector = Session.Obj("shadowProjector").transform;
		Near((Session.Ball.transform.position - projector.position).normalized, Forward(projector));

		// Below the board both emitters drop to zero and the ball shadow is switched off; it comes
		// back when the ball returns above.
		s.Do("ball 0 -0.02 0");
		Assert.Equal(0, trail.maxEnergy);
		Assert.Equal(0, fire.maxEmission);
		Assert.False(Session.Obj("Setup").GetComponent<Projector_Shadow_On_Off>().kugelShadow.activeSelf);
		s.Do("ball 0 0.005 0");
		Assert.True(Session.Obj("kugelShadow").activeSelf);
	}

	/// <summary>Adds a texture loader with its own materials and textures, each named after its field.</summary>
	static T Loader<T>(GameObject setup) where T : Component
	{
		T c = setup.AddComponent<T>();
		// Fills every public instance field by its type: Material fields get a new Material, and
		// every other field gets a 1×1 Texture2D. Each is named after its field so an assignment
		// can be traced. A field that cannot hold a Texture2D makes SetValue throw.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			f.SetValue(c, f.FieldType == typeof(Material) ? new Material { name = f.Name } : (object)new Texture2D(1, 1) { name = f.Name });
		return c;
	}

	[Fact]
	public void TwinTextureLoadersPutTheirOwnArtOnTheMaterials()
	{
		Session s = Session.InLevel(2, play: false);
		Tagged("pirat").transform.localEulerAngles = new Vector3(0, 100, 0);
		GameObject setup = Session.Obj("Setup");
		// assets.example is mapped to port 1 on loopback, and the test expects the WWW loader to
		// end with placeholder as its alpha map.
		Environment.SetEnvironmentVariable("WWW_HOSTS", "assets.example=127.0.0.1:1");
		var pirat = Loader<LoadTextureFromAssets_pirat>(setup);
		var monster = Loader<LoadMonsterTextureFromAssets>(setup);
		var local = Loader<LoadTextureFromAssets_Local>(setup);
		var plain = Loader<LoadTextureFromAssets>(setup);
		var www = Loader<LoadTextureFromAssets_WWW>(setup);
		try
		{
			// Polls up to 300 frames, 10 ms apart, until the WWW loader has set an alpha map; the
			// finally block clears the mapping even if a frame throws.
			for (int i = 0; i < 300 && www.brett.GetTexture("_AlphaMap") == null; i++) { System.Threading.Thread.Sleep(10); s.Do("frames 1"); }
		}
		finally { Environment.SetEnvironmentVariable("WWW_HOSTS", null); }
		// Each loader writes its own textures into its own materials. The pirate and monster
		// loaders share pirat_r, the local and plain loaders differ on the outer wall, and the WWW
		// loader puts wood_1 as the main map.
		Assert.Equal("schatzkarte", pirat.brett.GetTexture("_MainMap").name);
		Assert.Equal("pirat_r", pirat.pirat.GetTexture("_AOMap").name);
		Assert.Equal("pirat_r", monster.pirat.GetTexture("_AOMap").name);
		Assert.Equal("kugelBoy", monster.kugelMonster.GetTexture("_MainMap").name);
		Assert.Equal("wall_outside_ao_1", local.wandAussen.GetTexture("_AOMap").name);
		Assert.Equal("board_ao_1", plain.wandAussen.GetTexture("_AOMap").name);
		Assert.Equal("placeholder", www.brett.GetTexture("_AlphaMap").name);
		Assert.Equal("wood_1", www.brett.GetTexture("_MainMap").name);
	}
}
