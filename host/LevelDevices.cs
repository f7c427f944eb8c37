// The level's devices, with the children, clips, particles and fields each script looks up. Each
// level from 4 on holds one of them, in turn (level 4 + k holds device k of the table), in the
// shaft where the hero falls and rises (x = 0), under a parent "devices"; a killer, vacuum or pull
// that would bar the way to the finish rests now and then, so that each level can be won. Levels
// 12, 48 and 49 (a floor's last, the last, the first bonus) hold devices that leave the plain way
// (down as Solid, up as Aero) as it is. Scene 3, the level the scripts name for the tutorial,
// holds the tutorial trigger on the hero's way out of the portal.
using System;
using UnityEngine;

public static partial class Scenes
{
	static Transform devices;

	static readonly Action[] deviceLevels = { Fire, Laser, Magnet, Fan, Acid, VacuumKiller, Teleports, Vacuum, Colour, PullVacuum, Press, Platform, Rotator, Flip };

	static void Devices(int index)
	{
		if (index == 3) Tutorial();
		if (index < 4) return;
		devices = new GameObject("devices").transform;
		deviceLevels[(index - 4) % deviceLevels.Length]();
	}

	static void Fire() { Clips(Killer("fire", GlobalGameEnum.killerEnum.Fire, "flame1", "flame2"), true, "fire_opening", "fire_burning", "fire_close"); }

	static void Laser()
	{
		GameObject laser = Killer("laser", GlobalGameEnum.killerEnum.Laser);
		Child(laser, "Cube").active = false; // the beam, on once the books have opened
		foreach (string name in new[] { "leftBook", "rightBook" })
		{
			GameObject book = Child(laser, name);
			Clips(book, true, "laser_open", "laser_work", "laser_close");
			Fx(book, "fx");
		}
	}

	static void Acid() { Killer("acid", GlobalGameEnum.killerEnum.Acid); }

	static void VacuumKiller() { Killer("vacuumKiller", GlobalGameEnum.killerEnum.Vacuum); }

	/// <summary>Pad A below the portal sends the hero to pad B beside the way, and B sends it back.</summary>
	static void Teleports()
	{
		Material[] colours = { Blank("teleportGreen", 64, 64), Blank("teleportBlue", 64, 64), Blank("teleportYellow", 64, 64) };
		Teleport a = Pad("teleportA", 0f, -2.5f, Teleport.colorEnum.Green, colours), b = Pad("teleportB", 2.5f, 2f, Teleport.colorEnum.Blue, colours);
		Set(a, "targets", new[] { b });
		Set(b, "targets", new[] { a });
	}

	static void Vacuum()
	{
		GameObject vacuum = Device("vacuum", 0f, -2.5f, 3f, 3f);
		Add<Vacuum>(vacuum, "particle", Fx(vacuum, "fx"), "time", 3f, "delay", 3f);
	}

	static void Fan()
	{
		GameObject fan = Device("fan", 0f, -4.5f, 1.5f, 3f);
		Fx(fan, "fx");
		Clips(fan, true, "fan_opening", "fan_work", "fan_close");
		Add<PullObject>(fan, "type", GlobalGameEnum.pullEnum.Fan, "constantly", true);
	}

	static void PullVacuum()
	{
		GameObject pull = Device("pullVacuum", 0f, -2.5f, 3f, 3f);
		Fx(pull, "fx");
		Add<PullObject>(pull, "type", GlobalGameEnum.pullEnum.Vacuum, "time", 3f, "delay", 3f);
	}

	static void Magnet() { Magnet(2.5f); }

	static void Magnet(float y)
	{
		GameObject magnet = Device("magnet", 0f, y, 1f, 3f);
		Fx(magnet, "fx1");
		Fx(magnet, "fx2");
		Add<PullObject>(magnet, "type", GlobalGameEnum.pullEnum.Magnet, "constantly", true);
	}

	/// <summary>
	/// The press, turned to push right toward the shaft's wall, with a stroke each second: it pushes
	/// what falls in during a stroke, and crushes a Solid held by a magnet (as Press reads a drag of
	/// 1000), so a magnet draws the Solid out of the portal into it.
	/// </summary>
	static void Press()
	{
		Magnet(-2f);
		GameObject press = Device("press", 0f, -2.4f, 0.4f, 1f);
		press.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
		Clips(press, false, "pressStart", "pressOn", "pressOff");
		Add<Press>(press, "delay", 1f);
	}

	/// <summary>A lift across the shaft under the portal, down to above the floor and back.</summary>
	static void Platform()
	{
		Add<SplineMotion>(Platform("platform", 0f, -1.5f, 2f), "type", SplineMotion.typeEnum.New, "points", new[] { new Vector2(0f, -1.5f), new Vector2(0f, -5f) },
			"time", new[] { 2f, 2f }, "delay", new[] { 1f, 1f }, "loop", true);
	}

	static void Rotator()
	{
		Add<RotationMotion>(Platform("rotator", -1f, -2f, 3f), "angles", new[] { 0, 30 }, "time", new[] { 2f, 2f }, "delay", new[] { 1f, 1f });
	}

	/// <summary>A ledge beside the way that turns over and back.</summary>
	static void Flip() { Add<FlipMotion>(Box("flip", -2.25f, -2f, 3f, 0.2f), "delay", new[] { 1f, 1f }); }

	static void Colour()
	{
		GameObject colour = Box("colour", 2f, -2f, 1f, 1f);
		colour.renderer.material = Blank("colour", 64, 64);
		Add<ChangeColorContoller>(colour, "colors", new[] { Color.red, Color.green, Color.cyan }, "time", 25, "sequence", new[] { 0, 1, 2 });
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

	/// <summary>A killer under the portal that is on for three seconds and off for three, with its effects.</summary>
	static GameObject Killer(string name, GlobalGameEnum.killerEnum type, params string[] effects)
	{
		GameObject killer = Device(name, 0f, -2.5f, 1f, 1f);
		foreach (string effect in effects) Fx(killer, effect);
		Add<Killer>(killer, "type", type, "time", 3f, "delay", 3f);
		return killer;
	}

	static Teleport Pad(string name, float x, float y, Teleport.colorEnum color, Material[] colours)
	{
		GameObject pad = Device(name, x, y, 1f, 1f);
		for (int i = 1; i <= 4; i++) Fx(pad, "fx" + i);
		return Add<Teleport>(pad, "color", color, "material", colours, "targets", new Teleport[0], "constantly", true);
	}

	/// <summary>A moving or turning object at x, y whose child "boxCollider" is a plank to stand on.</summary>
	static GameObject Platform(string name, float x, float y, float length)
	{
		GameObject platform = Child(devices.gameObject, name);
		platform.transform.position = new Vector3(x, y, levelZ);
		GameObject plank = Box("boxCollider", x, y, length, 0.2f);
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
