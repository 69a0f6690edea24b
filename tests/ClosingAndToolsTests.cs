/*
 * Checks the closing scene and several single-purpose tools, using a local HTTP listener and a
 * scripted session. The first test starts an HttpListener on a free loopback port and maps the
 * closing scene's host to it through WWW_HOSTS. It then flips a shared flag so the same server
 * answers 200 first and 500 later. The finally block clears the variable and stops the server. The
 * second test adds each tool to an object in level 0, runs a frame or two, and checks the one
 * effect that tool has.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Jobs 23 and 24: the closing scene and the tools.</summary>
public class ClosingAndToolsTests
{
	[Fact]
	public void ClosingScreenShowsTheDownloadedThanksAndKeepsTheMessageOnFailure()
	{
		// Binding to port 0 lets the system pick a free port; the port is read and the probe
		// released so the HttpListener below can take it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		// Read by the server task on every request and set by the test thread for the failure
		// phase, so one server serves both phases.
		bool fail = false;
		using HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		Task.Run(() =>
		{
			while (server.IsListening)
			{
				HttpListenerContext ctx;
				// GetContext throws once the listener is stopped, which ends the task instead of
				// leaving it blocked.
				try { ctx = server.GetContext(); } catch (Exception) { return; }
				// A path ending in thanks.php gets the thanks text; every other path, such as the
				// promo image, gets the three bytes png.
				byte[] body = Encoding.UTF8.GetBytes(ctx.Request.Url.AbsolutePath.EndsWith("thanks.php") ? "Thanks for playing every level!" : "png");
				ctx.Response.StatusCode = fail ? 500 : 200;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		});
		Environment.SetEnvironmentVariable("WWW_HOSTS", "www.dratabex.example=127.0.0.1:" + port);
		try
		{
			Session s = new Session();
			s.TapOn("Accept");
			PlayerPrefs.SetInt("level", 21);
			s.Do("tap 640 600");
			Assert.Equal(21, s.Scene);
			// The download runs asynchronously, so this polls up to 300 times, 10 ms and one frame
			// apart (about three seconds), until both the text and the promo64 control are drawn.
			for (int i = 0; i < 300 && !(s.Shows("Thanks for playing every level!") && s.Control("promo64") != null); i++) { Thread.Sleep(10); s.Do("frames 1"); }
			Assert.True(s.Shows("Thanks for playing every level!"));
			Assert.True(s.Shows("Cheers"));
			Assert.Equal(60, s.Control("promo64").Rect.width);
			Assert.Equal(60, s.Control("home").Rect.width);
			int mark = s.Mark();
			s.TapOn("promo64");
			Assert.True(s.Logged("open url market://details?id=de.dratabex.WaterBubbleRingToss", mark));
			// Swapping in the other last-level component and disabling the first checks that its
			// button at 1238, 620 opens the same store link.
			Session.Obj("LastLevel").AddComponent<LastLevelGOOGLEMYMarketAd>();
			Session.On<Main_Menu_LastLevel_GOOGLE>("LastLevel").enabled = false;
			mark = s.Mark();
			s.Do("frames 1", "tap 1238 620");
			Assert.True(s.Logged("open url market://details?id=de.dratabex.WaterBubbleRingToss", mark));
			Session.On<Main_Menu_LastLevel_GOOGLE>("LastLevel").enabled = true;
			s.Do("frames 1").TapOn("home");
			Assert.Equal(0, s.Scene);

			// From here the server answers 500, so the scene logs the error and keeps the message
			// set just before.
			fail = true;
			s.Do("tap 640 600");
			Session.On<Main_Menu_LastLevel_GOOGLE>("LastLevel").message = "earlier message";
			for (int i = 0; i < 300 && !Host.Log.Exists(l => l.StartsWith("console: There was an error")); i++) { Thread.Sleep(10); s.Do("frames 1"); }
			Assert.True(s.Logged("console: There was an error getting the info: 500 Internal Server Error"));
			Assert.True(s.Shows("earlier message"));
			Assert.Equal("placeholder", s.Control("placeholder").Content);
			s.TapOn("quit");
			Assert.True(s.Game.Quit);
		}
		finally
		{
			Environment.SetEnvironmentVariable("WWW_HOSTS", null);
			server.Stop();
		}
	}

	[Fact]
	public void ToolsDoTheirOneThingEach()
	{
		Session s = Session.InLevel(0);
		Assert.NotNull(Session.Obj("GoogleAnalytics"));
		GameObject tools = new GameObject("Tools");
		GUIText text = tools.AddComponent<GUIText>();
		tools.AddComponent<FPS>();
		// Twenty frames let the counter settle on 60.00, the same 60 frames per second that the
		// timer tests count in.
		s.Do("frames 20");
		Assert.Equal("60.00", text.text);

		GameObject elapsed = new GameObject("Elapsed");
		elapsed.AddComponent<GUIText>();
		elapsed.AddComponent<show_scores>();
		s.Do("frames 1");
		Assert.StartsWith("Mein Highscore", elapsed.guiText.text);

		new GameObject("Pro").AddComponent<GUIText>().gameObject.AddComponent<GoProVersion>();
		s.Do("frames 1");
		Assert.True(s.Shows("Pro Version - not available"));

		// With the paused flag set, the pause command drops the time scale to 0; it is put back to
		// 1 so the pause component's own effect can be seen next.
		tools.AddComponent<applicationPaused>().paused = true;
		s.Do("pause");
		Assert.Equal(0, Time.timeScale);
		Time.timeScale = 1;
		tools.AddComponent<pause>();
		s.Do("frames 1");
		Assert.Equal(0, Time.timeScale);

		tools.AddComponent<UnlocKAllLevels>();
		s.Do("frames 1");
		foreach (string key in Session.LevelKeys) Assert.Equal(22, PlayerPrefs.GetInt(key));
		PlayerPrefs.SetFloat("0Local Highscore1", 5);
		GameObject cleaner = new GameObject("Cleaner");
		cleaner.AddComponent<deleteOldPlayerPrefs>();
		s.Do("frames 1");
		Assert.False(PlayerPrefs.HasKey("eulaAccept") || PlayerPrefs.HasKey("0Local Highscore1"));
		// A destroyed Unity object compares as false, so this checks that the cleaner removed its
		// own object after wiping the keys.
		Assert.False(cleaner);

		GameObject marker = new GameObject("Marker");
		Main_Menu_with_slide slide = marker.AddComponent<Main_Menu_with_slide>();
		slide.particle = new GameObject("spark");
		slide.moveMe = new GameObject("moveMe");
		slide.moveMe.AddComponent<Renderer>().material = new Material();
		s.Do("drag 640 400 0 0");
		Assert.Equal(Color.red, slide.moveMe.renderer.material.color);
		Assert.NotNull(Session.Obj("spark(Clone)"));
		// cam_look_at is turned off so it cannot re-aim the camera; pitched to look straight up,
		// the same drag turns the material green instead of red.
		Camera.main.GetComponent<cam_look_at>().enabled = false;
		Camera.main.transform.rotation = Quaternion.Euler(-90, 0, 0);
		s.Do("drag 640 400 0 0");
		Assert.Equal(Color.green, slide.moveMe.renderer.material.color);
	}
}
