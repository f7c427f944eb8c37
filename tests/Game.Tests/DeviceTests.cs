using UnityEngine;
using Xunit;

/// <summary>
/// The level's devices, each through its own script as the level runs it: the hero is put against
/// a device of the host's level scene (in the devices' hall beside the shaft), frames run, the
/// result is read.
/// </summary>
public partial class LevelTests
{
	static GameObject Device(string name) { return GameObject.Find(name); }

	static bool Dead { get { return SelectTypeOfHero.hero == null; } }

	/// <summary>Puts the hero, at rest, at x, y of the level's plane.</summary>
	static void Place(float x, float y)
	{
		Hero.position = new Vector3(x, y, 26f);
		SelectTypeOfHero.hero.rigidbody.velocity = Vector3.zero;
	}

	/// <summary>A level whose hero is out of the portal, in the form the key gives.</summary>
	void Out(KeyCode form)
	{
		Start(1, 40);
		Key(form);
	}

	/// <summary>Puts the hero in the device at x and runs three frames; whether it lives.</summary>
	bool Survives(float x)
	{
		Place(x, 0.3f);
		Run(3);
		return !Dead;
	}

	[Fact]
	public void FireBurnsByItsClipsAndTimesAndSparesOnlyTheSolid()
	{
		Out(KeyCode.W);
		GameObject fire = Device("fire"), flame = fire.transform.FindChild("flame1").gameObject;
		Until(() => fire.animation.IsPlaying("fire_close"));
		Assert.True(Survives(12f));
		Assert.False(flame.particleEmitter.emit);

		Key(KeyCode.E);
		Until(() => fire.animation.IsPlaying("fire_burning"));
		Assert.True(Survives(12f));
		Assert.True(flame.particleEmitter.emit);
		Key(KeyCode.W);
		Run(1);
		Assert.True(Dead);
	}

	[Fact]
	public void TheLaserKillsOnlyOnceItsBeamIsOn()
	{
		Out(KeyCode.E);
		Transform laser = Device("laser").transform;
		GameObject beam = laser.FindChild("Cube").gameObject;
		Until(() => laser.FindChild("leftBook").animation.IsPlaying("laser_open"));
		Assert.True(Survives(18f));
		Assert.False(beam.active);
		Place(18f, 5f);
		Until(() => beam.active);
		Assert.False(Survives(18f));
	}

	[Fact]
	public void AcidKillsEvenTheSolid()
	{
		Out(KeyCode.E);
		Assert.False(Survives(24f));
	}

	[Fact]
	public void ATeleportSendsTheHeroOnAlongGravityAndWaitsUntilItHasLeft()
	{
		Out(KeyCode.E);
		GameObject pad = Device("teleportA"), target = Device("teleportB");
		Assert.Equal("teleportBlue", pad.renderer.material.name);
		Place(35.2f, 1f);
		SelectTypeOfHero.hero.rigidbody.velocity = new Vector3(1f, 0f, 0f);
		Until(() => Hero.position.x > 40f);
		Assert.Equal(target.transform.position, Hero.position);
		Assert.Equal(0f, SelectTypeOfHero.hero.rigidbody.velocity.x);
		Assert.True(SelectTypeOfHero.hero.rigidbody.velocity.y < -0.9f);
		Assert.Equal("teleportYellow", pad.renderer.material.name);
		Assert.False(Teleport.isActive || SelectTypeOfHero.work);
		Until(() => Hero.position.y < 0f);
		Assert.True(Teleport.isActive && SelectTypeOfHero.work);
	}

	[Fact]
	public void TheVacuumPullsTowardItsCentreAndStopsTheSidewaysSpeedOnExit()
	{
		Out(KeyCode.W);
		Place(51f, 0.5f);
		Run(20);
		Assert.True(Hero.position.x > 51.5f);
		Assert.True(Device("vacuum").transform.FindChild("fx").gameObject.particleEmitter.emit);
		Place(54f, 0f);
		SelectTypeOfHero.hero.rigidbody.velocity = new Vector3(1f, 0f, 0f);
		Run(1);
		Assert.Equal(0f, SelectTypeOfHero.hero.rigidbody.velocity.x);
	}

	[Fact]
	public void TheFanBlowsTheLiquidUp()
	{
		Out(KeyCode.W);
		Place(58f, 0.3f);
		Run(10);
		Assert.True(Hero.position.y > 0.5f);
		Assert.Equal(GlobalGameEnum.heroAnimDopEnum.fan, global::Hero.dopAnimation);
	}

	[Fact]
	public void ThePullingVacuumSwallowsTheAeroNearItsCentre()
	{
		Out(KeyCode.Q);
		Place(63f, 0f);
		Until(() => Dead);
		Assert.True(Vector3.Distance(Device("pullVacuum").transform.position, new Vector3(63f, 0f, 26f)) > 0.5f);
	}

	[Fact]
	public void TheMagnetCapturesTheSolid()
	{
		Out(KeyCode.E);
		Place(70f, -0.3f);
		Run(40);
		Assert.Same(Device("devices").transform, Hero.parent);
		Assert.Equal(1000f, SelectTypeOfHero.hero.rigidbody.drag);
		Assert.Equal(0.6f, Hero.position.y, 1);
	}

	[Fact]
	public void ThePressPushesWhatComesInDuringAStrokeAndCrushesAPinnedSolidAgainstTheWall()
	{
		Out(KeyCode.W);
		Animation press = Device("press").animation;
		Until(() => press.IsPlaying("pressOn"));
		Place(74f, -0.3f);
		Run(2);
		Assert.True(SelectTypeOfHero.hero.rigidbody.velocity.x > 5f);

		Until(() => !press.IsPlaying("pressOn"));
		Key(KeyCode.E);
		Place(76f, -0.65f);
		Run(5);
		Assert.Equal(1000f, SelectTypeOfHero.hero.rigidbody.drag);
		Until(() => press.IsPlaying("pressOn"));
		Hero.position = new Vector3(74f, Hero.position.y, 26f);
		Run(1);
		Assert.True(Dead);
	}

	[Fact]
	public void APlatformMovesAlongItsPointsAndCarriesTheSolidOnIt()
	{
		Out(KeyCode.E);
		Transform platform = Device("platform").transform;
		Until(() => platform.position.x < 84.01f);
		Place(84.5f, 0.35f);
		Until(() => platform.position.x > 84.1f);
		Until(() => platform.position.x > 87.99f);
		Assert.InRange(Hero.position.x - platform.position.x, 0.4f, 0.6f);
		Assert.InRange(Hero.position.y - platform.position.y, 0.34f, 0.36f);
		Run(20);
		Assert.Equal(new Vector3(88f, -2f, 26f), platform.position);
	}

	[Fact]
	public void ATurningPlankTakesTheSolidAlong()
	{
		Out(KeyCode.E);
		Transform rotator = Device("rotator").transform;
		Place(95f, 0.36f);
		Run(5);
		Assert.Same(rotator, Hero.parent);
		Until(() => rotator.rotation.eulerAngles.z > 29f);
		Assert.True(Hero.position.x < 94.9f);
		Assert.True(Hero.position.y > 0.6f);
	}

	[Fact]
	public void TheFlipperTurnsOverInTenFramesAndBackAfterItsDelay()
	{
		Start(1, 1);
		Transform flip = Device("flip").transform;
		Run(11);
		Assert.Equal(180f, flip.rotation.eulerAngles.z, 1);
		Run(60);
		Assert.Equal(0f, flip.rotation.eulerAngles.z, 1);
	}

	static Vector3 Rgb(Color c) { return new Vector3((float)System.Math.Round(c.r, 3), (float)System.Math.Round(c.g, 3), (float)System.Math.Round(c.b, 3)); }

	[Fact]
	public void TheColourCyclesThroughItsSequence()
	{
		Start(1, 25);
		Material colour = Device("colour").renderer.material;
		Assert.Equal(new Vector3(0f, 1f, 0f), Rgb(colour.color));
		Run(25);
		Assert.Equal(new Vector3(0f, 1f, 1f), Rgb(colour.color));
		Run(25);
		Assert.Equal(new Vector3(1f, 0f, 0f), Rgb(colour.color));
	}
}
