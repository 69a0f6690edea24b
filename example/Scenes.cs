/*
 * Builds each scene in code from its index, creating objects with Obj and Solid and attaching
 * components through Add. Build is the method the host calls inside Host.LoadScene, so each
 * script's Awake waits until the whole scene stands. Index 0 gives the menu, LevelCount - 1 the
 * closing screen, and any other index a level. All levels share one set of objects, and only the
 * layout under targetLocLevelN changes with the number. Game makes a single Scenes, so its asset
 * cache and the asset objects in it are reused across scene loads.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code as the engine's scene files would hold them: scene 0 the menu,
/// 1 to 20 the levels, 21 the closing screen. Public asset fields are filled as the inspector
/// would: each texture, skin, style, clip and material is named after its field, and one asset
/// serves every field of that name.
/// </summary>
public class Scenes
{
	/// <summary>
	/// Game copies this into Application.levelCount, so 21 (LevelCount - 1) is the closing screen.
	/// </summary>
	public const int LevelCount = 22;
	/// <summary>
	/// Keys are the type's name followed by the asset name, so a Material and a Texture2D of the
	/// same name stay two assets.
	/// </summary>
	readonly Dictionary<string, object> assets = new Dictionary<string, object>();
	/// <summary>
	/// Maps a field name to the name whose asset it shares. Asset applies this mapping before it
	/// looks in the cache.
	/// </summary>
	static readonly Dictionary<string, string> sameAsset = new Dictionary<string, string>
	{
		{ "brettNoProj", "brettOhneProjection" }, { "wand_dick", "wandFett" }, { "wand_duenn", "wandDuenn" },
	};

	/// <summary>
	/// Every index other than 0 and LevelCount - 1 goes to Level, which uses the number to pick its
	/// layout.
	/// </summary>
	public void Build(int index)
	{
		if (index == 0) Menu();
		else if (index == LevelCount - 1) Closing();
		else Level(index);
	}

	void Menu()
	{
		GameObject menu = Obj("Menu");
		// The text is not empty, so Game.Screen lists it while the menu object is active.
		Add<GUIText>(menu).text = "loading ...";
		Add<AudioSource>(menu);
		Add<EULA>(menu).checkVersion = 1;
		// Scripts added with false stay disabled, and the host gives them no Start, Update or
		// OnGUI until something enables them.
		Add<Main_Menu>(menu, false);
		Add<MainManu_Controller>(menu);
		Add<Menu_Button>(menu, false);
		Add<Level_Selector>(menu, false);
		Add<ResetGame>(menu, false);
		Add<startAdmob>(menu);
		Add<AdFreeCounter>(Obj("AdFree"));
		GameObject analytics = Obj("GoogleAnalytics");
		Add<GoogleAnalytics>(analytics);
		Add<dontDestroyOnLoad>(analytics);
	}

	void Closing()
	{
		GameObject closing = Obj("LastLevel");
		Add<Main_Menu_LastLevel_GOOGLE>(closing);
		Add<AudioSource>(closing);
		// A GUIText starts with an empty text, which Game.Screen leaves out until a script sets
		// one.
		Add<GUIText>(closing);
	}

	void Level(int level)
	{
		GameObject info = Obj("Global_Info");
		Add<GUIText>(info);
		Add<AudioSource>(info);
		Add<Global_Control>(info);
		Add<Congratulation_Menu>(info, false);
		Add<Start_Button>(info);
		Add<SlideMenuLevel>(info);
		Add<Level_Selector>(info, false);
		Add<RateMyApp>(info, false);
		Add<googlePlayInit>(info);
		Add<AdMobInit>(info);
		Add<Menu_Button_For_Levels>(info, false);
		Add<Android_Buttons>(info);
		Add<ResetGame>(info, false);
		Add<QuitButton>(info);

		Vector3 start = new Vector3(0.12f, 0.005f, -0.12f);
		// Game finds the ball by the Player tag for its ball, hit, leave and enter commands.
		GameObject ball = Obj("Player", "Player", null, start);
		ball.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
		Add<Rigidbody>(ball);
		Add<Collider>(ball);
		Add<Renderer>(ball).material = Asset<Material>("kugel");
		Add<AudioSource>(ball);
		Add<rotateGravityAccelerometer>(ball);
		Add<Jump_to_next_level>(ball);
		Add<AntiFlyAway>(ball);
		Add<kugelFuerPirat>(ball, false);
		Obj("StartLocation", null, null, start);

		GameObject board = Obj("Brett", "brett", null, new Vector3(0, -0.01f, 0));
		Add<Renderer>(board).material = Asset<Material>("brett");
		// The board's scale is set through its collider's transform, making the board 0.3 wide and
		// deep and 0.01 high.
		Add<Collider>(board).transform.localScale = new Vector3(0.3f, 0.01f, 0.3f);
		// Solid returns the object, so its result can go straight into Add, as for the trap below.
		Solid(Obj("Stern", "ziel", null, new Vector3(-0.1f, 0.005f, 0.1f)), false);
		Solid(Obj("Schale", "schale", null, new Vector3(0, -0.04f, 0)), false);
		Add<Back_to_Start>(Solid(Obj("Falle", "falle", null, new Vector3(0, 0.005f, 0.05f)), false));

		GameObject pieces = Obj("level");
		string[] pieceNames = { "wand_duenn", "wand_dick", "wand_aussen", "kante" };
		foreach (string piece in pieceNames) Solid(Obj(piece, null, pieces.transform, new Vector3(0.14f, 0, 0.14f)), false);

		GameObject camera = Obj("Main Camera", "MainCamera");
		Add<Camera>(camera);
		Add<CameraAspect>(camera);
		Add<cam_look_at>(camera);
		Add<accelerometer_cam_move>(camera);

		GameObject lids = Obj("deckelGr", "deckelGr");
		// These five lids, deckel_cyl0 to deckel_cyl4, carry the same names as the lid entries of
		// the layout built further down.
		for (int i = 0; i < 5; i++) Solid(Obj("deckel_cyl" + i, "deckel", lids.transform, new Vector3(0, 0, 0)), false);

		GameObject girl = Obj("girlGr", "girl");
		GameObject butterfly = Obj("butterfly", "butterfly", girl.transform, new Vector3(0, 0.015f, 0));
		butterfly.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		Add<Renderer>(butterfly);
		Add<butterflyStartPos>(butterfly);
		Add<butterflyFollow>(butterfly);
		Add<rndButterflyTexture>(butterfly);
		foreach (string wing in new[] { "leftWing", "rightWing" })
		{
			GameObject w = Obj(wing, null, butterfly.transform, new Vector3(0, 0.015f, 0));
			Add<Renderer>(w);
			Add<butterflyWings>(w);
		}
		GameObject trigger = Solid(Obj("butterflyTrigger", "butterflyTrigger", girl.transform, new Vector3(0, 0, 0)), true);
		Add<AudioSource>(trigger);
		Add<ParticleEmitter>(trigger, false);
		Add<butterflyTrigger>(trigger);
		GameObject pixie = Obj("pixie", "pixie", girl.transform, new Vector3(0, 0.015f, 0));
		Add<butterflyDance>(pixie);
		Add<butterflyLookAtBall>(pixie);

		GameObject boy = Obj("boyGr", "boy");
		Add<AudioSource>(boy);
		Add<sternStartPirat>(boy);
		Add<piratSeegang>(boy);
		Add<aa>(boy, false);
		Add<t>(boy, false);
		Add<piratGetroffen>(boy, false);
		Add<sternAn>(boy, false);
		Obj("piratGr", "piratGr", boy.transform, new Vector3(0, -0.085f, 0));
		Solid(Obj("pirat", "pirat", boy.transform, new Vector3(0, -0.085f, 0)), true);
		Add<monster_follow>(Solid(Obj("monster", "monster", boy.transform, new Vector3(0, -0.009f, 0)), true));
		Add<monsterstop>(Solid(Obj("monsterstop", "monsterstop", boy.transform, new Vector3(0.05f, 0.005f, 0.05f)), true));
		GameObject fog = Solid(Obj("fog", "fog", boy.transform, new Vector3(0, 0.01f, 0)), true);
		Add<ParticleEmitter>(fog).maxEnergy = 2;
		Add<boyFog>(fog);
		Add<ParticleEmitter>(Obj("tauchenFog", "tauchenFog", boy.transform, new Vector3(0, 0, 0)), false);
		Add<ParticleEmitter>(Obj("explode", "explode", boy.transform, new Vector3(0, 0, 0)), false);

		string[] creatures = { "glupscher_rauf", "glupscher_runter", "glupscher_runter_stern", "glupscher_dicker", "glupscherColor" };
		for (int i = 0; i < creatures.Length; i++)
		{
			// The creatures line up along x, with index 0 at -0.1 and index 4 at 0.1.
			GameObject creature = Obj(creatures[i], null, null, new Vector3(-0.1f + 0.05f * i, 0, -0.05f));
			Add<Renderer>(creature).material = new Material { name = "glupscher" };
			// The class is looked up by the object's name in the assembly named Game, so each
			// entry of creatures must name a script class there.
			creature.AddComponent(Type.GetType(creatures[i] + ", Game"));
		}

		Add<particleStardust>(Particles("stardust"));
		Add<particleTrail>(Particles("particleTrail"));
		Add<fireTrail>(Particles("fireTrail"));
		GameObject shadow = Obj("kugelShadow");
		Add<ShadowFollowsBall>(shadow);
		Add<shadow_projector_look_at>(Obj("shadowProjector"));

		GameObject layout = Obj("targetLocLevel" + level);
		// turn shifts pieces along z by level. Level 7 gives 0.01 * 2 = 0.02, which puts
		// wand_duenn at z 0.02 and wand_dick at z 0.08.
		float turn = 0.01f * (level % 5);
		Obj("wand_duenn", null, layout.transform, new Vector3(0.05f, 0, turn));
		Obj("wand_dick", null, layout.transform, new Vector3(-0.05f, 0, 0.1f - turn));
		Obj("wand_aussen", null, layout.transform, new Vector3(-0.2f, 0, 0));
		float[,] lidAt = { { -0.1f, -0.1f }, { 0.1f, 0.1f }, { -0.1f, 0.1f }, { 0.1f, -0.05f }, { 0, 0.12f } };
		// Each lid takes its x and z from lidAt, with z lowered by turn.
		for (int i = 0; i < 5; i++) Obj("deckel_cyl" + i, null, layout.transform, new Vector3(lidAt[i, 0], 0, lidAt[i, 1] - turn));
		Obj("star", null, layout.transform, new Vector3(-0.1f, 0.005f, 0.1f));
		Obj("piratGr", null, layout.transform, new Vector3(0.02f, -0.085f, 0.04f));
		// The pirat turns 90 degrees per step of level % 4, so level 7 gives 270.
		Obj("pirat", null, layout.transform, new Vector3(0.02f, -0.085f, 0.04f)).transform.localEulerAngles = new Vector3(0, 90 * (level % 4), 0);
		foreach (Transform piece in layout.transform) piece.localScale = new Vector3(0.02f, 0.02f, 0.02f);
		// Register takes the layout and every object under it out of the host's scene objects, so
		// the host does not update them. Resources.Load then hands the layout back under this
		// name.
		Resources.Register("targetLocLevel" + level, layout);

		GameObject setup = Obj("Setup");
		Add<LoadTargetLocFromAsset>(setup);
		Add<move_and_destroy>(setup);
		Add<move_boyGroup>(setup);
		Add<move_deckel>(setup);
		Add<ModeSwitch>(setup);
		Add<LoadTextureFromAssets_default>(setup);
		// These references are set by hand because Add fills only texture, skin, style, clip and
		// material fields.
		Projector_Shadow_On_Off shadowSwitch = Add<Projector_Shadow_On_Off>(setup);
		shadowSwitch.kugel = ball;
		shadowSwitch.kugelShadow = shadow;
	}

	/// <summary>
	/// A null tag leaves the tag unset, and the default position is the origin.
	/// </summary>
	static GameObject Obj(string name, string tag = null, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// Each solid gets its own material, named after the object and made here rather than taken
	/// from the cache, so no two solids share one.
	/// </summary>
	static GameObject Solid(GameObject go, bool trigger)
	{
		go.AddComponent<Renderer>().material = new Material { name = go.name };
		go.AddComponent<Collider>().isTrigger = trigger;
		go.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
		return go;
	}

	GameObject Particles(string name)
	{
		GameObject go = Obj(name);
		Add<ParticleEmitter>(go);
		return go;
	}

	/// <summary>Adds a component and fills its empty asset fields, as the inspector holds them.</summary>
	T Add<T>(GameObject go, bool enabled = true) where T : Component
	{
		T c = go.AddComponent<T>();
		// Only components that are Behaviours take the enabled argument; for any other component
		// it has no effect.
		if (c is Behaviour b) b.enabled = enabled;
		// Fields are read from T, not from the runtime type. Only public instance fields that are
		// still null get filled, so values from field initializers stay.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(c) != null) continue;
			// Texture and Texture2D fields both receive a cached Texture2D. A GUIStyle field gets
			// a new style of its own each time, never a shared one.
			if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(c, Asset<Texture2D>(f.Name));
			else if (f.FieldType == typeof(GUISkin) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Material)) f.SetValue(c, Asset(f.FieldType, f.Name));
			else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
		}
		return c;
	}

	T Asset<T>(string name) where T : UnityEngine.Object { return (T)Asset(typeof(T), name); }

	object Asset(Type type, string name)
	{
		// The alias is applied before the key is built, so fields of the same type named wand_dick
		// and wandFett get one object.
		if (sameAsset.TryGetValue(name, out string other)) name = other;
		// For example, a Material field named brett uses the key "Materialbrett".
		if (!assets.TryGetValue(type.Name + name, out object asset))
		{
			// Texture2D is built through its width and height constructor. Every other type needs
			// a public parameterless constructor for Activator.
			UnityEngine.Object o = type == typeof(Texture2D) ? new Texture2D(1, 1) : (UnityEngine.Object)Activator.CreateInstance(type);
			o.name = name;
			assets[type.Name + name] = asset = o;
		}
		return asset;
	}
}
