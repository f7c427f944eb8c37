// Scenes 54 (intro comic), 56 (ending comic) and 58 (nag screen): CommonInterface, the interface
// camera and the scene's script, with the page sheets and materials the editor gives it.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Scene 54: Comics; its overlay (55) is loaded on top by Comics itself.</summary>
	static partial void IntroComic()
	{
		Common(false);
		UiCamera();
		Add<Comics>(new GameObject("Comics"), "pages", PageSheets());
	}

	/// <summary>Scene 56: WinComics over the same page sheets; started directly, it loads the save as a level does.</summary>
	static partial void EndingComic()
	{
		GameObject common = Common(false);
		if (GlobalDataKeeper.levelStatus == null) common.AddComponent<SaveLoader>();
		UiCamera();
		Add<WinComics>(new GameObject("WinComics"), "pages", PageSheets());
	}

	/// <summary>The comics' three sheets, as textureDict's page regions measure them: one 2048, two 1024 square.</summary>
	static Texture[] PageSheets()
	{
		return new[] { new Texture("comics0", 2048, 2048), new Texture("comics1", 1024, 1024), new Texture("comics2", 1024, 1024) };
	}

	/// <summary>Scene 58: NagController; its five materials are the nag sheets (1024, 2048x1024, 512) and the interface sheet of the arrow and the rubber button.</summary>
	static partial void NagScreen()
	{
		Common(false);
		UiCamera();
		Add<NagController>(new GameObject("Nag"), "material", new[] { Blank("nag0", 1024, 1024), Blank("nag1", 2048, 1024), Blank("nag2", 512, 512), materials[46], materials[46] });
	}
}
