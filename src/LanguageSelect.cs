/*
 * Builds the language picker window, created hidden: a framed dark panel with ten flag buttons and
 * a close button. The flag whose index equals the current LanguageController.language is drawn at
 * full brightness, and the others are dimmed to half grey. Each frame Update sets hover states
 * from per-button sizes and treats Escape as a close. Picking a flag moves the highlight and
 * stores the language in both LanguageController and GlobalDataKeeper. It then closes through
 * BackClick, which swaps the menu font, refreshes the texts and saves.
 */
using UnityEngine;

public class LanguageSelect : BaseWindow 
{
	int[] languages;
	/// <summary>
	/// Index of the highlighted flag. It equals the int value of the language enum, so buttons 0 to
	/// 9 must stay in enum order.
	/// </summary>
	int currentLanguage;
	
	/// <summary>
	/// Hover size for each button, in whDict units; its indices line up with buttons.
	/// </summary>
	public Vector2[] whStats;
	
	public LanguageSelect()
	{			
		images = new BaseImage[9];
		// The four corners share the ramka_ygol rect and differ only in the signs of the Vector2
		// passed; the left-top corner is built without one.
		images[0] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["language_corner_LB"], true, new Vector2(1f, -1f));
		images[1] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["language_corner_RB"], true, new Vector2(-1f, -1f));
		images[2] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["language_corner_RT"], true, new Vector2(-1f, 1f));
		images[3] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["language_corner_LT"], true);		
		// The edges reuse one top rect and one side rect, passed 407 or 21 in place of 1, with the
		// sign again differing per edge.
		images[4] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["language_side_B"], true, new Vector2(407f, -1f));
		images[5] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["language_side_T"], true, new Vector2(407f, 1f));		
		images[6] = new BaseImage(1, CommonInterface.textureDict["ramka_bok_seredina"], CommonInterface.imagesDict["language_side_L"], true, new Vector2(1f, 21f));
		images[7] = new BaseImage(1, CommonInterface.textureDict["ramka_bok_seredina"], CommonInterface.imagesDict["language_side_R"], true, new Vector2(-1f, 21f));
		// The backdrop size divides 2048 and 1536 by the current graphic pack, e.g. 1024 by 768
		// for a pack value of 2.
		images[8] = new BaseImage(0, CommonInterface.textureDict["dark_screen"], CommonInterface.imagesDict["bg_languege"], true, new Vector2(2048/CommonInterface.currentGraphicPack, 1536/CommonInterface.currentGraphicPack));
		
		// Buttons 0 to 9 are flags on sheet 47 and all call ChangeLanguage. Each lists its _over
		// rect as the first two entries and its plain rect as the third. Button 10 is close and
		// calls BackClick.
		buttons = new BaseButton[11];
		buttons[0] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["it_over"], CommonInterface.textureDict["it_over"], CommonInterface.textureDict["it"]}, 
			CommonInterface.buttonsDict["it"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[1] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["fr_over"], CommonInterface.textureDict["fr_over"], CommonInterface.textureDict["fr"]}, 
			CommonInterface.buttonsDict["fr"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[2] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["de_over"], CommonInterface.textureDict["de_over"], CommonInterface.textureDict["de"]}, 
			CommonInterface.buttonsDict["de"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[3] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["gol_over"], CommonInterface.textureDict["gol_over"], CommonInterface.textureDict["gol"]}, 
			CommonInterface.buttonsDict["gol"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[4] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["kp_over"], CommonInterface.textureDict["kp_over"], CommonInterface.textureDict["kp"]}, 
			CommonInterface.buttonsDict["kp"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[5] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["en_over"], CommonInterface.textureDict["en_over"], CommonInterface.textureDict["en"]}, 
			CommonInterface.buttonsDict["en"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[6] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["ru_over"], CommonInterface.textureDict["ru_over"], CommonInterface.textureDict["ru"]}, 
			CommonInterface.buttonsDict["ru"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[7] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["jp_over"], CommonInterface.textureDict["jp_over"], CommonInterface.textureDict["jp"]}, 
			CommonInterface.buttonsDict["jp"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[8] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["es_over"], CommonInterface.textureDict["es_over"], CommonInterface.textureDict["es"]}, 
			CommonInterface.buttonsDict["es"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[9] = new BaseButton(47, new Rect[]{CommonInterface.textureDict["cn_over"], CommonInterface.textureDict["cn_over"], CommonInterface.textureDict["cn"]}, 
			CommonInterface.buttonsDict["cn"], true, CommonInterface.ButtonState.Normal, this.ChangeLanguage);
		buttons[10] = new BaseButton(46, new Rect[]{CommonInterface.textureDict["opt_close"], CommonInterface.textureDict["opt_btn_close"], CommonInterface.textureDict["opt_close_over"]}, 
			CommonInterface.buttonsDict["language_close"], true, CommonInterface.ButtonState.Normal, this.BackClick);
		
		// The ten flags share the lang size; the close button uses closeOpt.
		whStats = new Vector2[11];
		whStats[0] = CommonInterface.whDict["lang"];
		whStats[1] = CommonInterface.whDict["lang"];
		whStats[2] = CommonInterface.whDict["lang"];
		whStats[3] = CommonInterface.whDict["lang"];
		whStats[4] = CommonInterface.whDict["lang"];
		whStats[5] = CommonInterface.whDict["lang"];
		whStats[6] = CommonInterface.whDict["lang"];
		whStats[7] = CommonInterface.whDict["lang"];
		whStats[8] = CommonInterface.whDict["lang"];
		whStats[9] = CommonInterface.whDict["lang"];
		whStats[10] = CommonInterface.whDict["closeOpt"];
		
		// Dims all ten flags to half grey, then brightens only the current one.
		// LanguageController.language must convert to 0 to 9 here, because index 10 is the close
		// button.
		for(int i = 0; i < 10; i++)
		{
			buttons[i].planeObj.renderer.material.SetColor("_Color", new Color(0.5f, 0.5f, 0.5f, 1f));
		}
		
		currentLanguage = (int)LanguageController.language;
		
		buttons[currentLanguage].planeObj.renderer.material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));

		Hide();
	}
	
	public override void Update()
	{
		base.Update();
		
		// An Active button is left alone. Any other button is set to Over inside its rectangle and
		// Normal outside, rechecked every frame for all 11 buttons.
		for(int i = 0; i < 11; i++)
		{
			// Each button's hover area has its whStats size ("closeOpt" for close).
			float w = Screen.width * CommonInterface.XToPercent(whStats[i].x);
			float h = Screen.height * CommonInterface.YToPercent(whStats[i].y);
			float x = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - (w*0.5f);
			float y = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - (h*0.5f);
			
			Rect rect = new Rect(x, y, w, h);
			
			if(rect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[i]._state != CommonInterface.ButtonState.Active)
			{
				
				buttons[i].ChangeState(CommonInterface.ButtonState.Over);
			}
			else if(buttons[i]._state != CommonInterface.ButtonState.Active)
			{
				
				buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		
		// Escape sets the MenuController flags and then closes like a click, so the font swap and
		// the save in BackClick also run.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			MenuController.isFromMain = false;
			MenuController.backClicked = true;
			this.BackClick();
		}
	}
	
	/// <summary>
	/// Runs on close, on Escape and on every flag pick. After switching back to the previous
	/// window, it clears the font, forces a garbage collection and calls ChangeFont. It then
	/// refreshes all texts and writes the settings with SaveXML, even if the language is unchanged.
	/// </summary>
	public void BackClick()
	{
		MenuController.ChangeWindow(MenuController.prevWindow);	
		
		MenuController.ClearFont();	
		System.GC.Collect();
		MenuController.ChangeFont();	
		
		MenuController.TextUpdate();
		
		GlobalDataKeeper.SaveXML();
	}
	
	/// <summary>
	/// Takes the new index from MenuController.btnNum, which must be 0 to 9. The old flag is dimmed
	/// before the new one is brightened, so picking the flag already selected leaves it bright.
	/// LanguageController and GlobalDataKeeper both get the enum cast of that index before the
	/// window closes.
	/// </summary>
	public void ChangeLanguage()
	{
		buttons[currentLanguage].planeObj.renderer.material.SetColor("_Color", new Color(0.5f, 0.5f, 0.5f, 1f));
		
		buttons[MenuController.btnNum].planeObj.renderer.material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
		
		currentLanguage = MenuController.btnNum;
		
		LanguageController.language = (LanguageController.langEnum)currentLanguage;
		GlobalDataKeeper.language = (LanguageController.langEnum)currentLanguage;
		this.BackClick();
	}
}
