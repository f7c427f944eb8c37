/*
 * Exercises one device per test by starting the level that holds it, feeding keys and frames, and
 * then reading the hero's position, parent or death, or the device's own state. Dead reads whether
 * SelectTypeOfHero.hero is null, and DeathY finds where a form's death object was spawned, so a
 * death can be placed after the hero is gone. Some tests change a device's fields after Start to
 * reach a setting that its level does not use.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The level's devices, each through its own script as the level runs it: the level that holds the
/// device (level 4 + k holds device k) is played with the player's keys and frames, the result is read.
/// </summary>
public partial class LevelTests
{
	/// <summary>
	/// GameObject.Find returns null when no active object has that name.
	/// </summary>
	static GameObject Device(string name) { return GameObject.Find(name); }

	static bool Dead { get { return SelectTypeOfHero.hero == null; } }

	/// <summary>Where the death of that form lies; the killers stand at y -3 to -2 under the portal.</summary>
	static float DeathY(string form) { return GameObject.Find(form + "Death(Clone)").transform.position.y; }

	[Fact]
	public void TheFireLetsTheSolidPassAndBurnsTheLiquid()
	{
		Start(4, 90);
		Assert.True(Device("fire").transform.FindChild("flame1").gameObject.particleEmitter.emit);
		// The Solid comes to rest at y -2.5 while the flame emits.
		Assert.Equal(-2.5f, Hero.position.y, 1);

		Start(4, 40);
		Key(KeyCode.W);
		Until(() => Dead);
		// The range is -2.5 plus or minus 0.75, where the killers stand.
		Assert.InRange(DeathY("Liquid"), -3.25f, -1.75f);
	}

	[Fact]
	public void AFireThatStartsDelayedRestsForItsDelayFirst()
	{
		Start(4, 0);
		// Delay is set after Start, so for the first 10 frames neither the flame nor the
		// fire_close animation plays, and by frame 160 the flame emits.
		Device("fire").GetComponent<Killer>().startType = StandardObject.startEnum.Delay;
		Run(10);
		Assert.False(Device("fire").transform.FindChild("flame1").gameObject.particleEmitter.emit);
		Assert.False(Device("fire").animation.IsPlaying("fire_close"));
		Run(150);
		Assert.True(Device("fire").transform.FindChild("flame1").gameObject.particleEmitter.emit);
	}

	static GameObject Beam { get { return Device("laser").transform.FindChild("Cube").gameObject; } }

	[Fact]
	public void TheLaserKillsOnlyOnceItsBeamIsOpen()
	{
		Start(5, 0);
		Until(() => Dead);
		// Left alone, the hero dies while the beam is active.
		Assert.True(Beam.active);

		Start(5, 40);
		// Q, then 110 frames, then E makes the hero fall below -3.5 while the beam is inactive.
		Key(KeyCode.Q);
		Run(110);
		Key(KeyCode.E);
		Until(() => Hero.position.y < -3.5f);
		Assert.False(Beam.active);
	}

	[Fact]
	public void TheMagnetHoldsTheSolidUnderIt()
	{
		Start(6, 300);
		Key(KeyCode.Q);
		Run(350);
		Key(KeyCode.E);
		Run(100);
		// The held Solid is reparented to "devices", given drag 1000, and stays at y 2.1.
		Assert.Same(Device("devices").transform, Hero.parent);
		Assert.Equal(1000f, SelectTypeOfHero.hero.rigidbody.drag);
		Assert.Equal(2.1f, Hero.position.y, 1);

		Start(6, 0); // the same magnet, under a parent turned half round about it
		Transform devices = Device("devices").transform;
		// The parent moved to y 5 and turned 180 degrees about z must still leave the hero at 2.1.
		devices.position = new Vector3(0f, 5f, 0f);
		devices.rotation = Quaternion.Euler(0f, 0f, 180f);
		Run(300);
		Key(KeyCode.Q);
		Run(350);
		Key(KeyCode.E);
		Run(100);
		Assert.Equal(2.1f, Hero.position.y, 1);
	}

	[Fact]
	public void TheFanLiftsTheLiquidOffTheFloor()
	{
		Start(7, 300);
		Key(KeyCode.W);
		Run(40);
		Assert.True(Hero.position.y > -3f);
		// Inside this class Hero would name the class's own member, so global:: reaches the Hero
		// type and its static dopAnimation.
		Assert.Equal(GlobalGameEnum.heroAnimDopEnum.fan, global::Hero.dopAnimation);
	}

	[Fact]
	public void AcidKillsEvenTheSolid()
	{
		Start(8, 0);
		Until(() => Dead);
		// Acid kills even the Solid at -2.5 plus or minus 0.75.
		Assert.InRange(DeathY("Solid"), -3.25f, -1.75f);
	}

	[Fact]
	public void ATeleportSendsTheHeroToItsTargetAndOnAlongGravity()
	{
		Start(10, 0);
		Until(() => Hero.position.x > 2f);
		// On arrival the hero sits exactly at teleportB and falls faster than 0.9 downward, with
		// Teleport and SelectTypeOfHero both switched off; both are back on once it drops below y
		// 1.
		Assert.Equal(Device("teleportB").transform.position, Hero.position);
		Assert.True(SelectTypeOfHero.hero.rigidbody.velocity.y < -0.9f);
		Assert.False(Teleport.isActive || SelectTypeOfHero.work);
		Until(() => Hero.position.y < 1f);
		Assert.True(Teleport.isActive && SelectTypeOfHero.work);
	}

	[Fact]
	public void TheVacuumDrawsTheFallingLiquidBackUpToItsCentre()
	{
		Start(11, 40);
		Key(KeyCode.W);
		// The Liquid falls below -2.5 and is then drawn back above -1 while the fx child emits.
		Until(() => Hero.position.y < -2.5f);
		Until(() => Hero.position.y > -1f);
		Assert.True(Device("vacuum").transform.FindChild("fx").gameObject.particleEmitter.emit);
	}

	/// <summary>
	/// Rounding each channel to three places lets Assert.Equal compare exactly, since
	/// Vector3.Equals has no tolerance.
	/// </summary>
	static Vector3 Rgb(Color c) { return new Vector3((float)System.Math.Round(c.r, 3), (float)System.Math.Round(c.g, 3), (float)System.Math.Round(c.b, 3)); }

	[Fact]
	public void TheColourCyclesThroughItsSequence()
	{
		Start(12, 25);
		Material colour = Device("colour").renderer.material;
		// Green, then cyan, then red, 25 frames apart.
		Assert.Equal(new Vector3(0f, 1f, 0f), Rgb(colour.color));
		Run(25);
		Assert.Equal(new Vector3(0f, 1f, 1f), Rgb(colour.color));
		Run(25);
		Assert.Equal(new Vector3(1f, 0f, 0f), Rgb(colour.color));
	}

	[Fact]
	public void ThePullingVacuumSwallowsTheAero()
	{
		Start(13, 300);
		Key(KeyCode.Q);
		Until(() => Dead);
		// The Aero dies without spawning a death object, and no win panel opens.
		Assert.Null(GameObject.Find("AeroDeath(Clone)"));
		Assert.False(Camera.main.GetComponent<WinWindow>().enabled);
	}

	[Fact]
	public void ThePressCrushesTheHeldSolidAndPushesTheFallingLiquid()
	{
		Start(14, 0);
		Until(() => Dead);
		// The held Solid is crushed between y -2.4 and -1.8.
		Assert.InRange(DeathY("Solid"), -2.4f, -1.8f);

		Start(14, 30);
		// After W the falling Liquid is pushed past x 3.5 while staying above -3.
		Key(KeyCode.W);
		Until(() => Hero.position.x > 3.5f);
		Assert.True(Hero.position.y > -3f);
	}

	[Fact]
	public void ALiftCarriesTheSolidDownAndBackUp()
	{
		Start(15, 120);
		Transform platform = Device("platform").transform;
		Until(() => platform.position.y < -4.99f);
		// The hero rides 0.35 above the platform both at the bottom, -5, and back at the top,
		// -1.5.
		Assert.Equal(0.35f, Hero.position.y - platform.position.y, 2);
		Until(() => platform.position.y > -1.51f);
		Assert.Equal(0.35f, Hero.position.y - platform.position.y, 2);
	}

	[Fact]
	public void ALiftThatGoesBackAndForthTakesEachLegsOwnTime()
	{
		Start(15, 0);
		Transform platform = Device("platform").transform;
		SplineMotion lift = platform.GetComponent<SplineMotion>();
		lift.loop = false;
		lift.points = new[] { new Vector2(0f, -1.5f), new Vector2(0f, -2.5f), new Vector2(0f, -5f) };
		lift.time = new[] { 1f, 1f, 5f };
		lift.delay = new[] { 0f, 0f, 0f };
		Until(() => platform.position.y < -2.49f);
		Run(50); // a second of the five the last leg takes
		// The last leg covers 2.5 in 5 seconds, 0.5 a second, so one second after -2.5 the
		// platform is at -3.
		Assert.Equal(-3f, platform.position.y, 1);
	}

	[Fact]
	public void ATurningPlankTakesTheSolidAlong()
	{
		Start(16, 120);
		Transform rotator = Device("rotator").transform;
		Until(() => rotator.rotation.eulerAngles.z > 29f);
		// By a turn of 29 degrees the Solid is a child of the plank and has been carried left of
		// -0.2 and above -1.
		Assert.Same(rotator, Hero.parent);
		Assert.True(Hero.position.x < -0.2f);
		Assert.True(Hero.position.y > -1f);
	}

	[Fact]
	public void TheFlipperTurnsOverInTenFramesAndBackAfterItsDelay()
	{
		Start(17, 1);
		Transform flip = Device("flip").transform;
		Run(11);
		// Turned over to 180 after 11 frames, and back to 0 after 60 more.
		Assert.Equal(180f, flip.rotation.eulerAngles.z, 1);
		Run(60);
		Assert.Equal(0f, flip.rotation.eulerAngles.z, 1);
	}
}
