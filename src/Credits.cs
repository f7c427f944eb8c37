/*
 * Builds the credits menu window, created hidden: a two-part panel, one back-arrow button, and 37
 * text labels set out in columns. Each frame Update runs the base window logic first. It then sets
 * the arrow's hover state from the mouse position and treats Escape as a back press. Both the
 * arrow's click and Escape end in BackClick, which sends MenuController back to the window stored
 * in its prevWindow field.
 */
using UnityEngine;

public class Credits : BaseWindow 
{
	/// <summary>
	/// Dark grey (53 of 255 per channel) for the names, against pure black for the headings.
	/// </summary>
	Color namesColor = new Color(53f/255f, 53f/255f, 53f/255f, 1.0f);
	
	/// <summary>
	/// Fills the base class's images, buttons and texts arrays, and calls Hide last so the window
	/// starts hidden.
	/// </summary>
	public Credits()
	{
		images = new BaseImage[2];
		// The lower panel is its own sheet (material 22) cut by the 1024x256 "achTop" rect at the
		// bottom placement, as the other windows' lower panels are.
		images[0] = new BaseImage(23, CommonInterface.textureDict["creTop"], CommonInterface.imagesDict["creTop"], false);
		images[1] = new BaseImage(22, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achBot"], false);

		buttons = new BaseButton[1];

		// The rects strelka, strelka_click and strelka_over go to the button in that order, and a
		// click on it calls BackClick.
		buttons[0] = new BaseButton(46, new Rect[]{CommonInterface.textureDict["strelka"], CommonInterface.textureDict["strelka_click"], CommonInterface.textureDict["strelka_over"]}, CommonInterface.buttonsDict["strelka_new"],
			true, CommonInterface.ButtonState.Normal, this.BackClick);
		
		// Headings are black and names use namesColor. The size argument is 1 for most lines, 2
		// for the two section headers and the sound credit, and 0 for the title. All labels share
		// z 10, and their x and y pass through XToPercent and YToPercent.
		texts = new BaseText[37];
		texts[0] = new BaseText("Northwind Games:", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(600), 10f), 2, new Color(0,0,0,1f));
		
		// The x values 215, 512 and 795 are the left, centre and right columns. Name rows mostly
		// sit 26 units below the row above, e.g. 553 to 527.
		texts[1] = new BaseText("General Producer", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(553), 10f), 1, new Color(0,0,0,1f));
		texts[2] = new BaseText("Game Director", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(553), 10f), 1, new Color(0,0,0,1f));
		texts[3] = new BaseText("Game Design", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(553), 10f), 1, new Color(0,0,0,1f));
		
		texts[4] = new BaseText("John Carter", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(527), 10f), 1, namesColor);
		texts[5] = new BaseText("Mark Allen", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(527), 10f), 1, namesColor);
		texts[6] = new BaseText("Mark Allen", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(527), 10f), 1, namesColor);
		
		texts[7] = new BaseText("Co-producer", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(477), 10f), 1, new Color(0,0,0,1f));
		texts[8] = new BaseText("Paul Baker", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(451), 10f), 1, namesColor);
		texts[9] = new BaseText("Laura Green", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(425), 10f), 1, namesColor);
		
		// This heading leaves a 40-unit gap to its name (375 to 335), unlike the usual 26.
		texts[10] = new BaseText("3D modeling and animation", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(375), 10f), 1, new Color(0,0,0,1f));
		texts[11] = new BaseText("Simon Hart", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(335), 10f), 1, namesColor);
		
		texts[12] = new BaseText("Lead Artist", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(477), 10f), 1, new Color(0,0,0,1f));
		texts[13] = new BaseText("Eric Foster", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(451), 10f), 1, namesColor);
		
		texts[14] = new BaseText("Artists", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(401), 10f), 1, new Color(0,0,0,1f));
		texts[15] = new BaseText("Helen Moore", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(375), 10f), 1, namesColor);
		texts[16] = new BaseText("Victor Lane", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(349), 10f), 1, namesColor);
		texts[17] = new BaseText("Julia Brooks", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(323), 10f), 1, namesColor);
		texts[18] = new BaseText("Kate Wilson", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(297), 10f), 1, namesColor);
		
		texts[19] = new BaseText("Level Design", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(477), 10f), 1, new Color(0,0,0,1f));
		texts[20] = new BaseText("Tom Reed", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(451), 10f), 1, namesColor);
		
		texts[21] = new BaseText("Lead Programmer", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(401), 10f), 1, new Color(0,0,0,1f));
		texts[22] = new BaseText("Brian Walsh", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(375), 10f), 1, namesColor);
		
		texts[23] = new BaseText("Programmers", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(325), 10f), 1, new Color(0,0,0,1f));
		texts[24] = new BaseText("Adam Price", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(299), 10f), 1, namesColor);
		texts[25] = new BaseText("Ryan Price", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(273), 10f), 1, namesColor);
		texts[26] = new BaseText("Sean Doyle", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(247), 10f), 1, namesColor);
		
		// Second section header; its three columns sit below it, with roles at y 164 and names at
		// y 138.
		texts[27] = new BaseText("Sample Publisher, Inc.:", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(211), 10f), 2, new Color(0,0,0,1f));
		
		texts[28] = new BaseText("General Producer", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(164), 10f), 1, new Color(0,0,0,1f));
		texts[29] = new BaseText("Art-Producer", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(164), 10f), 1, new Color(0,0,0,1f));
		texts[30] = new BaseText("Co-producer", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(164), 10f), 1, new Color(0,0,0,1f));
		
		texts[31] = new BaseText("George Hill", new Vector3(CommonInterface.XToPercent(215), CommonInterface.YToPercent(138), 10f), 1, namesColor);
		texts[32] = new BaseText("Owen Clark", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(138), 10f), 1, namesColor);
		texts[33] = new BaseText("Ian Ross", new Vector3(CommonInterface.XToPercent(795), CommonInterface.YToPercent(138), 10f), 1, namesColor);
		
		// The last row pairs a role at x 410 with a name at x 630, rather than using the
		// three-column grid.
		texts[34] = new BaseText("Music and Sound", new Vector3(CommonInterface.XToPercent(410), CommonInterface.YToPercent(90), 10f), 1, new Color(0,0,0,1f));
		texts[35] = new BaseText("Echo Sound Lab", new Vector3(CommonInterface.XToPercent(630), CommonInterface.YToPercent(90), 10f), 2, namesColor);
		
		// Window title at the top (y 675), in light yellow (254, 232, 94 of 255).
		texts[36] = new BaseText("Credits", new Vector3(CommonInterface.XToPercent(512), CommonInterface.YToPercent(675), 10f), 0, new Color(254f/255f, 232f/255f, 94f/255f));

		Hide();
	}
	
	/// <summary>
	/// Runs the base window update first, then sets the arrow's state itself from a hover
	/// rectangle.
	/// </summary>
	public override void Update()
	{
		base.Update();
		
		// w0 and h0 are the whDict strelka size, passed through XToPercent and YToPercent and
		// multiplied by the screen size. The rectangle is centred on the transform position of the
		// arrow's collider.
		float w0 = Screen.width * CommonInterface.XToPercent(CommonInterface.whDict["strelka"].x);
		float h0 = Screen.height * CommonInterface.YToPercent(CommonInterface.whDict["strelka"].y);
		float x0 = buttons[0].planeObj.GetComponent<BoxCollider>().transform.position.x - (w0*0.5f);
		float y0 = buttons[0].planeObj.GetComponent<BoxCollider>().transform.position.y - (h0*0.5f);
		
		Rect rect = new Rect(x0,y0, w0, h0);
		
		// An Active arrow is never overwritten here. Otherwise, on every frame, the arrow is set
		// to Over while the mouse is inside the rectangle and to Normal outside it.
		if(rect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[0]._state != CommonInterface.ButtonState.Active)
		{
			buttons[0].ChangeState(CommonInterface.ButtonState.Over);
		}
		else if(buttons[0]._state != CommonInterface.ButtonState.Active)
		{
			buttons[0].ChangeState(CommonInterface.ButtonState.Normal);
		}
		
		// Escape clears isFromMain and sets backClicked before running the same BackClick that a
		// click would.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			MenuController.isFromMain = false;
			MenuController.backClicked = true;
			this.BackClick();
		}
	}
	
	/// <summary>
	/// Returns to whichever window MenuController.prevWindow names; nothing in this class changes
	/// that field.
	/// </summary>
	public void BackClick()
	{
		MenuController.ChangeWindow(MenuController.prevWindow);
	}
}
