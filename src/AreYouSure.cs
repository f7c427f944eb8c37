/*
 * Shows a confirmation dialog with Ok and Cancel buttons over a darkened backdrop, for an action
 * stored in the static function delegate. Cancel hides the dialog and makes MenuController's
 * previous window current again. Ok hides the previous window and then runs the delegate. Update
 * sets hover states on both stretchable buttons each frame.
 */
using UnityEngine;
using System;

public class AreYouSure : BaseWindow
{
	public delegate void Function();
	
	/// <summary>
	/// Must be assigned before Ok is pressed: SureClick calls it without a null check, so a null
	/// value throws a NullReferenceException.
	/// </summary>
	public static Function function;
	
	public AreYouSure()
	{
		images = new BaseImage[7];
		images[0] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["sure_ramka_ygol_flip_Y"], true, new Vector2(-1,1));
		images[1] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["sure_ramka_ygol_flip_X_Y"], true, new Vector2(-1,-1));
		images[2] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["sure_ramka_ygol_flip_X"], true, new Vector2(1,-1));
		images[3] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["sure_ramka_ygol"], true);
		images[4] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["sure_ramka_verx_seredina_flip"], true, new Vector2(256,-1));
		images[5] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["sure_ramka_verx_seredina"], true, new Vector2(256,1));
		images[6] = new BaseImage(0, CommonInterface.textureDict["dark_screen"], CommonInterface.imagesDict["bg_screenAre"], true, new Vector2(2048, 1536));

		// The backdrop gets a collider that starts disabled; both close paths disable it again.
		images[6].planeObj.AddComponent<BoxCollider>();
		images[6].planeObj.GetComponent<BoxCollider>().enabled = false;
		
		rubberButtons = new RubberButton[2];
		Rect[] Active = new Rect[2]{CommonInterface.textureDict["button_active_corner"], CommonInterface.textureDict["button_active_centr"]};
		Rect[] ActiveClick = new Rect[2]{CommonInterface.textureDict["button_active_corner_click"], CommonInterface.textureDict["button_active_centr_click"]};
		Rect[] NotActive = new Rect[2]{CommonInterface.textureDict["button_not_active_corner"], CommonInterface.textureDict["button_not_active_centr"]};
		Rect[] Over = new Rect[2]{CommonInterface.textureDict["button_corner_over"], CommonInterface.textureDict["button_centr_over"]};
		
		Rect[,] atlases = new Rect[4,2];
		atlases[0,0] = Active[0];
		atlases[0,1] = Active[1];
		atlases[1,0] = ActiveClick[0];
		atlases[1,1] = ActiveClick[1];
		atlases[2,0] = NotActive[0];
		atlases[2,1] = NotActive[1];
		atlases[3,0] = Over[0];
		atlases[3,1] = Over[1];
		
		// Per-state materials for Active, ActiveClick, NotActive and Over. The not-active state takes
		// material 0, the others 46.
		int[] textureNos = new int[4]{46,46,0,46};
		// The width arguments differ: 157 for Ok and 207 for Cancel, converted to screen
		// fractions.
		rubberButtons[0] = new RubberButton(textureNos, atlases, CommonInterface.buttonsDict["btn_ok"], CommonInterface.XToPercent(157), CommonInterface.ButtonState.Normal, SureClick, false);
		rubberButtons[1] = new RubberButton(textureNos, atlases, CommonInterface.buttonsDict["btn_cancel"], CommonInterface.XToPercent(207), CommonInterface.ButtonState.Normal, CancelClick, false);
		
		texts = new BaseText[3];
		texts[0] = new BaseText("Ok", CommonInterface.buttonsDict["btn_ok"], 0, new Color(0.35686275f, 0.13333334f, 0.02745098f, 1f));
		// Each label is shifted by -1 on z from its button's layout position.
		texts[0]._textObj.transform.Translate(0,0,-1);
		texts[1] = new BaseText("Cancel", CommonInterface.buttonsDict["btn_cancel"], 0, new Color(0.35686275f, 0.13333334f, 0.02745098f, 1f));
		texts[1]._textObj.transform.Translate(0,0,-1);
		// The third text starts empty, in white, at the Really layout position; its content is not
		// set here.
		texts[2] = new BaseText(string.Empty, CommonInterface.buttonsDict["Really"], 0, new Color(1f, 1f, 1f, 1f));
		
		Hide();
	}
	
	public void CancelClick()
	{
		Hide();
		images[6].planeObj.GetComponent<BoxCollider>().enabled = false;
		// Makes prevWindow current again.
		MenuController.currentWindow = MenuController.prevWindow;
		
	}
	
	public override void Update()
	{
		base.Update();
		// Hover test for Ok and Cancel. The half width is the distance from the collider's centre
		// to the first corner piece, and the height is 82 layout units converted to pixels. ytop
		// is actually the rectangle's lower edge, which matches Input.mousePosition, whose origin
		// is at the bottom left. Buttons in the Lock or Active state are left unchanged.
		for (int i = 0; i < 2; i++)
		{
			var halfWidth = rubberButtons[i].collider.transform.position.x - rubberButtons[i].images[0].images[0].planeObj.transform.position.x;
			var height = Screen.height * CommonInterface.YToPercent(82);
			var xleft = rubberButtons[i].collider.transform.position.x - halfWidth;
			var ytop = rubberButtons[i].collider.transform.position.y - height / 2;
			var width  = halfWidth * 2;
			var tempRect = new Rect(xleft, ytop, width, height);
			if (tempRect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && rubberButtons[i]._state != CommonInterface.ButtonState.Lock && rubberButtons[i]._state != CommonInterface.ButtonState.Active)
			{
				rubberButtons[i].ChangeState(CommonInterface.ButtonState.Over);
			}else if (rubberButtons[i]._state != CommonInterface.ButtonState.Lock && rubberButtons[i]._state != CommonInterface.ButtonState.Active)
			{
				rubberButtons[i].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
	}
	
	public void SureClick()
	{
		// Hides the window recorded as prevWindow rather than this dialog, and leaves
		// currentWindow unchanged before calling function.
		MenuController._windows[MenuController.prevWindow].Hide();
		images[6].planeObj.GetComponent<BoxCollider>().enabled = false;
		function();
	}
}
