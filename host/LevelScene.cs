// The level scene, one plain layout for build indices 1-53, and the level prefabs in Resources. The
// layout is a shaft in the plane z = 26 (where StartPoint puts the hero): walls at x = -4 and 4, the
// floor at y = -6 and the roof at y = 6, boxes tagged CollisionPlane under one parent. The hero comes
// out of the portal at the middle as Solid and falls through two energies and the fear trigger to the
// floor; as Aero it rises through the curiosity trigger, the collection item (levels 1-48; the bonus
// levels hold none) and the third energy to the finish under the roof. The level camera (Camera.main, in
// perspective at z = 21, showing the level's plane as inGameOrtoCamSize high) holds the HUD, the camera
// scripts and the pause and win windows.
using System;
using UnityEngine;

public static partial class Scenes
{
	const float levelZ = 26f;
	static readonly string[] heroTypes = Enum.GetNames(typeof(GlobalGameEnum.heroEnum));

	static partial void Level(int index)
	{
		if (Resources.Load("Prefabs/FinishPoint") == null) LevelPrefabs();
		GameObject common = Common(true);
		if (GlobalDataKeeper.levelStatus == null) common.AddComponent<SaveLoader>();

		Transform level = new GameObject("level").transform;
		Transform floor = Plane(level, "floor", 0f, -6f, 0f), roof = Plane(level, "roof", 0f, 6f, 0f);
		Transform left = Plane(level, "leftWall", -4f, 0f, 90f), right = Plane(level, "rightWall", 4f, 0f, 90f);

		GameObject start = Cube("StartPoint", 0f, 0f, 0.5f);
		Add<StartPoint>(start, "heroType", GlobalGameEnum.heroEnum.Solid);
		Star("star", -1.5f);
		Trigger("fearCollider", -3f);
		Star("star", -4.5f);
		Trigger("curiosityCollider", 1.5f);
		if (index <= 48) Star(GlobalGameEnum.collectionElement.RubberDuck.ToString(), 2.5f);
		Star("star", 3.5f);
		UnityEngine.Object.Instantiate(Resources.Load("Prefabs/FinishPoint"), new Vector3(0f, 4.8f, levelZ), Quaternion.identity).name = "FinishPoint";
		Devices(index);

		GameObject back = new GameObject("back");
		back.AddComponent<MeshRenderer>().material = Blank("back", 1024, 768);
		back.transform.position = new Vector3(0f, 0f, 40f);
		LevelCamera(floor, roof, left, right, back.transform);
	}

	/// <summary>The level camera: the HUD and clock, the score, the camera scripts, the pause and win windows, the popup.</summary>
	static void LevelCamera(Transform floor, Transform roof, Transform left, Transform right, Transform back)
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		// Perspective, so that ScaleWorld's steps along z zoom; the level's plane shows as an orthographic camera inGameOrtoCamSize high would.
		cam.AddComponent<Camera>().fieldOfView = (float)(Math.Atan(CommonInterface.inGameOrtoCamSize / (levelZ - 21f)) * 360 / Math.PI);
		cam.transform.position = new Vector3(0f, 0f, 21f);
		GUISkin skin = new GUISkin("ingame", "320", "640", "768", "1536", "time_320", "time_640", "time_768", "time_1536");
		Texture cursor = new Texture("cursor", 11, 18);
		Component hud = Add<SelectTypeOfHero>(cam, "mySkin", skin, "cursorTexture", cursor,
			"prefab_solid", HeroPrefab(0), "prefab_liquid", HeroPrefab(1), "prefab_air", HeroPrefab(2));
		Textures(hud, 128, 128, "airBtnInactive", "airBtnActive", "airBtnClicked", "liquidBtnInactive", "liquidBtnActive", "liquidBtnClicked", "solidBtnInactive", "solidBtnActive", "solidBtnClicked");
		Textures(hud, 96, 96, "maximize", "minimize", "minimizeInactive");
		Textures(hud, 64, 64, "energy", "energyGathered", "optionsBtn", "optionsBtnInactive", "optionsBtnClicked", "t_arrow");
		Textures(hud, 256, 64, "energyBack");
		Textures(hud, 1024, 768, "back");
		cam.AddComponent<Scores>();
		Add<SmoothFollow2D>(cam, "floorTr", floor, "roofTr", roof, "leftWallTr", left, "rightWallTr", right);
		Add<ScaleWorld>(cam, "back", back);
		MenuWindow menu = Add<MenuWindow>(cam, "mySkin", skin, "cursorTexture", cursor);
		Textures(menu, 128, 128, "t_menu", "t_musicOn", "t_musicOff", "t_soundOn", "t_soundOff", "t_play", "t_replay", "t_skip", "t_skipInactive");
		PanelTextures(menu);
		menu.enabled = false;
		WinWindow win = Add<WinWindow>(cam, "mySkin", skin, "collectionsSkin", new GUISkin("collections"), "cursorTexture", cursor);
		PanelTextures(win);
		Textures(win, 1024, 768, "t_back");
		Textures(win, 512, 1024, "t_window");
		Textures(win, 205, 197, "t_win");
		Textures(win, 302, 212, "t_loose");
		Textures(win, 77, 74, "t_starOn");
		Textures(win, 150, 151, "t_starOff");
		win.enabled = false;
		Add<AchievmentShow>(cam, "avhievments", AchievementSkin(), "t_back", new Texture("ach_back", 512, 128));
	}

	/// <summary>
	/// A level or the ending comic started directly (--scene N, as the editor's Play on its scene)
	/// finds no save loaded: it is loaded as the menu's first Awake loads it, on waking after
	/// Common's scripts and before the scene's, in the language the save keeps (English while it
	/// keeps none), with that language's fonts.
	/// </summary>
	sealed class SaveLoader : MonoBehaviour
	{
		void Awake()
		{
			GlobalDataKeeper.fileNameXML = Application.persistentDataPath + "/SaveMeFull.xml";
			GlobalDataKeeper.LoadXML();
			GlobalDataKeeper.isFirstLaunch = false;
			LanguageController.language = GlobalDataKeeper.language == LanguageController.langEnum.None ? LanguageController.langEnum.English : GlobalDataKeeper.language;
			MenuController.ChangeFont();
		}
	}

	/// <summary>The hero of each form and its death, the portal/finish and the tutorial's text.</summary>
	static void LevelPrefabs()
	{
		foreach (string type in heroTypes)
		{
			GameObject hero = Cube(type, 0f, 0f, 0.5f);
			hero.tag = "Hero";
			hero.AddComponent<BoxCollider>();
			hero.AddComponent<Rigidbody>().drag = 1f;
			Animation clips = hero.AddComponent<Animation>();
			string prefix = type.ToLower() + "_";
			string[] move = Clips(clips, prefix, typeof(GlobalGameEnum.heroAnimMovEnum), 0.5f), extra = Clips(clips, prefix, typeof(GlobalGameEnum.heroAnimDopEnum), 0.5f);
			string[] blink = Clips(clips, prefix, typeof(GlobalGameEnum.heroAnimBlinkEnum), 0.5f), emotion = Clips(clips, prefix, typeof(GlobalGameEnum.heroAnimEmotionEnum), 1f);
			string effects = type == "Solid" ? " fx1 fx2" : type == "Liquid" ? " fx1 slipFX permanentFX" : "";
			foreach (string child in ("startFx1 startFx2" + effects).Split(' '))
				Child(hero, child).AddComponent<ParticleEmitter>();
			Player.Register("Prefabs/Hero/" + type, hero);
			hero.AddComponent<Hero>();
			Add<AnimationController>(hero, "movAnimNames", move, "dopAnimNames", extra, "blinkAnimNames", blink, "emotionAnimNames", emotion);
			Player.Register("Prefabs/Hero/" + type + "Death", Cube(type + "Death", 0f, 0f, 0.5f));
		}
		GameObject finish = Cube("FinishPoint", 0f, 0f, 1f);
		finish.AddComponent<BoxCollider>().isTrigger = true;
		Animation portal = finish.AddComponent<Animation>();
		portal.AddClip("finishPointWork", 1f, true);
		portal.AddClip("finishPointOpen", 1f);
		portal.AddClip("finishPointClose", 1f);
		Player.Register("Prefabs/FinishPoint", finish);
		finish.AddComponent<FinishPoint>();
		GameObject text = new GameObject("Text2D");
		text.AddComponent<GUIText>();
		Player.Register("Prefabs/Interface/Text2D", text);
	}

	static Transform HeroPrefab(int type) { return ((GameObject)Resources.Load("Prefabs/Hero/" + heroTypes[type])).transform; }

	/// <summary>A clip "&lt;type&gt;_&lt;name&gt;" per name of the enum; the extra animations' "off" has none (" ").</summary>
	static string[] Clips(Animation animation, string prefix, Type names, float length)
	{
		string[] clips = Enum.GetNames(names);
		for (int i = 0; i < clips.Length; i++)
		{
			clips[i] = clips[i] == "off" ? " " : prefix + clips[i];
			if (clips[i] != " ") animation.AddClip(clips[i], length);
		}
		return clips;
	}

	/// <summary>A shown cube of that size at x, y in the level's plane.</summary>
	static GameObject Cube(string name, float x, float y, float size)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<MeshRenderer>().meshSize = new Vector3(1f, 1f, 1f);
		go.transform.position = new Vector3(x, y, levelZ);
		go.transform.localScale = new Vector3(size, size, size);
		return go;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.position = parent.transform.position;
		return go;
	}

	/// <summary>A floor, roof or wall (turned 90 degrees): 12.4 long, 0.2 thick, 2 deep.</summary>
	static Transform Plane(Transform parent, string name, float x, float y, float angle)
	{
		GameObject go = Cube(name, x, y, 1f);
		go.transform.localScale = new Vector3(angle == 0f ? 8f : 12.4f, 0.2f, 2f);
		go.transform.rotation = Quaternion.Euler(0f, 0f, angle);
		go.transform.parent = parent;
		go.tag = "CollisionPlane";
		go.AddComponent<BoxCollider>();
		return go.transform;
	}

	/// <summary>A half-unit trigger box on the hero's way, at height y.</summary>
	static GameObject Trigger(string name, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(0f, y, levelZ);
		go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	/// <summary>An energy ("star") or a collection item (named after its element), with its effects and body.</summary>
	static void Star(string name, float y)
	{
		GameObject star = Trigger(name, y);
		star.tag = "Star";
		Child(star, "StarFx").AddComponent<ParticleEmitter>();
		ParticleEmitter burst = Child(star, "StarFxOff").AddComponent<ParticleEmitter>();
		burst.emit = false;
		burst.maxEnergy = 0.5f;
		Animation body = Child(star, "body").AddComponent<Animation>();
		body.AddClip("starDelete", 0.5f);
		body.AddClip("CollectionItemDelete", 0.5f);
		star.AddComponent<Star>();
	}

	static void PanelTextures(Component window)
	{
		Textures(window, 512, 196, "t_back_top");
		Textures(window, 512, 282, "t_back_mid");
		Textures(window, 512, 200, "t_back_bot");
	}

	/// <summary>A blank texture of that size, named after the field, in each field.</summary>
	static void Textures(Component script, int width, int height, params string[] fields)
	{
		foreach (string field in fields) Set(script, field, new Texture(field, width, height));
	}
}
