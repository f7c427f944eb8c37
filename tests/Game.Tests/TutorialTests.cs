/*
 * Plays the scene 3 tutorial through HostRun and compares screens dumped at frames 80, 180 and 280
 * and after a click that ends the tour.
 */
using System.Linq;
using Xunit;

/// <summary>The tutorial of scene 3, typed into the host as a player would.</summary>
public class TutorialTests
{
	/// <summary>
	/// Joins the gui lines that end in time_768, so two screens can be compared on their clock
	/// alone.
	/// </summary>
	static string Clock(HostRun.Screen screen) { return string.Join(" ", screen.Gui.Where(l => l.EndsWith(" time_768"))); }

	[Fact]
	public void TheHeroOutOfThePortalStartsTheTourThatSkipEnds()
	{
		HostRun host = new HostRun();
		host.Run("--scene 3", "wait 80", "screen", "wait 100", "screen", "wait 100", "screen", "click 535 714", "wait 50", "screen", "quit");
		var screens = host.Screens;
		Assert.Contains("This is you", screens[0].Texts);
		Assert.Contains("object \"hero\" 480 352 64 64", screens[0].Lines); // the camera's pan to the hero ends on it
		Assert.Contains("Take the rubber duck", screens[1].Texts);
		Assert.Contains("Rise as air to the portal", screens[2].Texts);
		Assert.Contains(screens[2].Gui, l => l.EndsWith(" arrowRight"));
		Assert.Contains(screens[2].Gui, l => l.EndsWith(" air_active"));
		Assert.All(screens.Take(3), s => Assert.Contains(s.Gui, l => l.EndsWith(" skip")));
		// An unchanged clock across the first three screens shows it stands still during the tour.
		Assert.Equal(Clock(screens[0]), Clock(screens[2]));

		Assert.Empty(screens[3].Texts);
		Assert.DoesNotContain(screens[3].Gui, l => l.EndsWith(" skip"));
		// Once the tour ends the texts and the skip button are gone, and the clock runs again.
		Assert.NotEqual(Clock(screens[2]), Clock(screens[3]));
		Assert.Contains(screens[3].Gui, l => l.EndsWith(" air_normal"));
		Assert.DoesNotContain("[error]", host.Errors);
	}
}
