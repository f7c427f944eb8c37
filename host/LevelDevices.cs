// The level's devices, one of each that the level scripts offer, with the children, clips,
// particles and fields each script looks up. They stand in a hall of their own right of the
// shaft (x from 12 on, in the same plane), so that the shaft's route stays as it is; a hero put
// there meets them one by one. Scene 3, the level the scripts name for the tutorial, holds the
// tutorial trigger on the hero's way out of the portal.
using UnityEngine;

public static partial class Scenes
{
	static Transform devices;

	static void Devices(int index)
	{
		devices = new GameObject("devices").transform;
		Clips(Killer("fire", 12f, GlobalGameEnum.killerEnum.Fire, "flame1", "flame2"), true, "fire_opening", "fire_burning", "fire_close");
		GameObject laser = Killer("laser", 18f, GlobalGameEnum.killerEnum.Laser);
		Child(laser, "Cube").active = false; // the beam, on once the books have opened
		foreach (string name in new[] { "leftBook", "rightBook" })
		{
			GameObject book = Child(laser, name);
			Clips(book, true, "laser_open", "laser_work", "laser_close");
			Fx(book, "fx");
		}
		Killer("acid", 24f, GlobalGameEnum.killerEnum.Acid);
		Killer("vacuumKiller", 30f, GlobalGameEnum.killerEnum.Vacuum);

		Material[] colours = { Blank("teleportGreen", 64, 64), Blank("teleportBlue", 64, 64), Blank("teleportYellow", 64, 64) };
		Teleport blue = Pad("teleportB", 42f, Teleport.colorEnum.Blue, colours), yellow = Pad("teleportC", 46f, Teleport.colorEnum.Yellow, colours);
		Set(Pad("teleportA", 36f, Teleport.colorEnum.Green, colours), "targets", new[] { blue, yellow });

		GameObject vacuum = Device("vacuum", 52f, 0f, 3f, 3f);
		Add<Vacuum>(vacuum, "particle", Fx(vacuum, "fx"), "constantly", true);
		GameObject fan = Device("fan", 58f, 0f, 1.5f, 3f);
		Fx(fan, "fx");
		Clips(fan, true, "fan_opening", "fan_work", "fan_close");
		Add<PullObject>(fan, "type", GlobalGameEnum.pullEnum.Fan, "constantly", true);
		GameObject pull = Device("pullVacuum", 64f, 0f, 3f, 3f);
		Fx(pull, "fx");
		Add<PullObject>(pull, "type", GlobalGameEnum.pullEnum.Vacuum, "constantly", true);
		GameObject magnet = Device("magnet", 70f, 1f, 1f, 3f);
		Fx(magnet, "fx1");
		Fx(magnet, "fx2");
		Add<PullObject>(magnet, "type", GlobalGameEnum.pullEnum.Magnet, "constantly", true);

		// The press, turned to push right along a floor that ends at a wall.
		Box("pressFloor", 76f, -1f, 5f, 0.2f).tag = "CollisionPlane";
		Box("pressWall", 78.5f, 0f, 0.2f, 2f);
		GameObject press = Device("press", 74f, -0.4f, 1f, 1f);
		press.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
		Clips(press, false, "pressStart", "pressOn", "pressOff");
		press.AddComponent<Press>();

		Add<SplineMotion>(Platform("platform", 84f, 2f), "type", SplineMotion.typeEnum.New, "points", new[] { new Vector2(84f, 0f), new Vector2(88f, -2f) },
			"time", new[] { 2f, 2f }, "delay", new[] { 0.5f, 0.5f }, "loop", true);
		Add<RotationMotion>(Platform("rotator", 94f, 3f), "angles", new[] { 0, 30 }, "time", new[] { 2f, 2f }, "delay", new[] { 1f, 1f });
		Add<FlipMotion>(Box("flip", 100f, 0f, 2f, 0.2f), "delay", new[] { 1f, 1f });
		GameObject colour = Box("colour", 106f, 0f, 1f, 1f);
		colour.renderer.material = Blank("colour", 64, 64);
		Add<ChangeColorContoller>(colour, "colors", new[] { Color.red, Color.green, Color.cyan }, "time", 25, "sequence", new[] { 0, 1, 2 });
		if (index == 3) Tutorial();
	}

	/// <summary>A shown box of that width and height under the devices, trigger or solid.</summary>
	static GameObject Box(string name, float x, float y, float width, float height, bool trigger = false)
	{
		GameObject go = Cube(name, x, y, 1f);
		go.transform.localScale = new Vector3(width, height, 1f);
		go.transform.parent = devices;
		go.AddComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	static GameObject Device(string name, float x, float y, float width, float height) { return Box(name, x, y, width, height, true); }

	static GameObject Fx(GameObject parent, string name)
	{
		GameObject fx = Child(parent, name);
		fx.AddComponent<ParticleEmitter>();
		return fx;
	}

	/// <summary>The opening, working and closing clips (half a second each); the working one may loop.</summary>
	static void Clips(GameObject go, bool loop, params string[] names)
	{
		Animation clips = go.AddComponent<Animation>();
		for (int i = 0; i < names.Length; i++) clips.AddClip(names[i], 0.5f, loop && i == 1);
	}

	/// <summary>A killer that is on for two seconds and off for two, with its effects.</summary>
	static GameObject Killer(string name, float x, GlobalGameEnum.killerEnum type, params string[] effects)
	{
		GameObject killer = Device(name, x, 0f, 1f, 1f);
		foreach (string effect in effects) Fx(killer, effect);
		Add<Killer>(killer, "type", type, "time", 2f, "delay", 2f);
		return killer;
	}

	static Teleport Pad(string name, float x, Teleport.colorEnum color, Material[] colours)
	{
		GameObject pad = Device(name, x, 1f, 1f, 1f);
		for (int i = 1; i <= 4; i++) Fx(pad, "fx" + i);
		return Add<Teleport>(pad, "color", color, "material", colours, "targets", new Teleport[0], "constantly", true);
	}

	/// <summary>A moving or turning object whose child "boxCollider" is a plank to stand on.</summary>
	static GameObject Platform(string name, float x, float length)
	{
		GameObject platform = Child(devices.gameObject, name);
		platform.transform.position = new Vector3(x, 0f, levelZ);
		GameObject plank = Box("boxCollider", x, 0f, length, 0.2f);
		plank.tag = "CollisionPlane";
		plank.transform.parent = platform.transform;
		return platform;
	}

	/// <summary>
	/// The tutorial of scene 3: the hero out of the portal, the collection item, then the finish
	/// with the air button to press.
	/// </summary>
	static void Tutorial()
	{
		GameObject trigger = Trigger("tutorialCollider", -0.5f);
		trigger.transform.localScale = new Vector3(1f, 1f, 1f);
		Add<Tutorial>(trigger, "items", new[] { trigger.transform, GameObject.Find("RubberDuck").transform, GameObject.Find("FinishPoint").transform },
			"texts", new[] { "This is you", "Take the rubber duck", "Rise as air to the portal" },
			"buttons", new[] { new ButtonName { buttons = new[] { 0 } }, new ButtonName { buttons = new[] { 0 } }, new ButtonName { buttons = new[] { 3 } } },
			"times", new[] { 100, 100, 150 }, "white", Color.white, "grey", new Color(0.5f, 0.5f, 0.5f, 1f),
			"cursorTexture", new Texture("cursor", 11, 18), "mySkin", new GUISkin("tutorial", "skip", "320", "640", "768", "1536"), "buttonTutorial", true);
	}
}
