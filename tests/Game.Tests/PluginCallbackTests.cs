/*
 * Sends messages to objects of a running game and checks the logs and the save they produce.
 * PluginCallbackTests runs each game as a separate HostRun, while WinWindowRatingTests sets
 * statics in this process and so joins the statics collection.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The native plugins' messages, as the typed send gives them.</summary>
public class PluginCallbackTests
{
	[Fact]
	public void TheAdPluginsMessagesReachTheListenerAfterTheMenuLoads()
	{
		HostRun host = new HostRun();
		// The 300 frames let the game reach the menu, scene 57, before the sends; the JSON object
		// has two keys, a and b, and the nested array counts as one key.
		host.Run("", "wait 300", "send FlurryManager videoDidFinish {\"a\":1,\"b\":[2]}",
			"send FlurryManager videoAvailable", "send FlurryManager videoUnavailable", "screen", "quit");
		Assert.Equal(57, host.Screens[0].Scene);
		// The three logs must appear together, in the order they were sent.
		Assert.Contains("[log] videoDidFinishEvent. total keys in hashtable: 2\n[log] videoAvailableEvent\n[log] videoUnavailableEvent\n", host.Output);
		Assert.DoesNotContain("[error]", host.Errors);
	}

	[Fact]
	public void RatingFromTheMenuIsSaved()
	{
		HostRun host = new HostRun();
		host.Run("--scene 57", "wait 10", "send \"Main Camera\" AppRated 1", "quit");
		Assert.Contains("[log] APP RATED", host.Output);
		Assert.Contains("rated=\"true\"", File.ReadAllText(host.SaveFile));
		Assert.DoesNotContain("[error]", host.Errors);
	}
}

[Collection("statics")]
public class WinWindowRatingTests
{
	[Fact]
	public void RatingFromTheWinWindowIsSavedAtOnce()
	{
		Fresh.Run(Path.GetTempPath());
		GlobalDataKeeper.fileNameXML = Path.Combine(Path.GetTempPath(), "save-" + Guid.NewGuid().ToString("N") + ".xml");
		GlobalDataKeeper.init();
		// Clearing the flag first means the assertion can only pass if the message sets it.
		GlobalDataKeeper.isRated = false;
		// The builder replaces the scene, so loading scene 1 makes only a Win object holding
		// WinWindow.
		Player.SceneBuilder = i => new GameObject("Win").AddComponent<WinWindow>();
		Player.Load(1);

		Assert.True(Player.SendMessage("Win", "AppRated", ""));
		Assert.True(GlobalDataKeeper.isRated);
		// The test never saves on its own, so the file can only hold the flag if the message wrote
		// it.
		Assert.Contains("rated=\"true\"", File.ReadAllText(GlobalDataKeeper.fileNameXML));
	}
}
