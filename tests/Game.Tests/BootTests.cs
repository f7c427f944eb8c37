/*
 * Boots the game from scene 0 in a separate host for 300 frames and checks it reaches menu scene
 * 57 without errors.
 */
using System.Linq;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootingFromSceneZeroReachesTheMainMenu()
	{
		HostRun host = new HostRun();
		host.Run("", "wait 300", "screen", "quit");
		HostRun.Screen menu = host.Screens.Single();
		Assert.Equal(57, menu.Scene);
		Assert.Contains("New game", menu.Texts);
		Assert.Contains("Continue", menu.Texts);
		Assert.DoesNotContain("[error]", host.Errors);
	}
}
