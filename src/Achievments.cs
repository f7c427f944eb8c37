/*
 * Builds an achievements screen in two windows: the outer Achievments window holds the frame, a
 * back button, two arrow buttons and a draggable scroll bar thumb, and an inner
 * AchievmentsScrolling window holds twenty achievement tiles, each with a name and a description
 * text. Each frame, Achievments.Update sets hover states and keeps the thumb and the inner
 * window's scroll position in step, in whichever direction the user is driving. It then applies
 * arrow scrolling, handles Escape and finally updates the inner window, which updates its Scroll.
 * AchievmentsScrolling.Refresh reads GlobalDataKeeper to unlock earned tiles and lay them out in
 * achQue order. BackClick refreshes the level select window and moves it to the floor of the
 * furthest playable level.
 */
using UnityEngine;
using System;

public class Achievments : BaseWindow
{
private float mousePosCur, mousePosPrev;
/// <summary>
/// barTop is the pixel Y of the thumb's layout position, barBot that of the bottom arrow, and
/// barLen the thumb's travel. winTop, winBot and winLen describe the inner window's scroll range;
/// together they drive the two-way mapping between thumb and content in Update.
/// </summary>
private float barTop, barBot, barLen, winLen;
private Vector2 winTop, winBot;
/// <summary>
/// Hover sizes for buttons 0 to 3, indexed like buttons; Update converts each one into a
/// screen-pixel rectangle every frame.
/// </summary>
public Vector2[] whStats;	

public Achievments()
{
	images = new BaseImage[4];
	images[0] = new BaseImage(18, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achTop"], true);
	images[1] = new BaseImage(17, CommonInterface.textureDict["achMid"], CommonInterface.imagesDict["achMid"], false);
	images[2] = new BaseImage(16, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achBot"], true);
	images[3] = new BaseImage(0, CommonInterface.textureDict["dark_screen"], CommonInterface.imagesDict["ach_dark"], true, new Vector2(689,500));
		
	// The indices matter: Update treats buttons 1 and 2 as the up and down arrows and button 3 as
	// the scroll bar thumb.
	buttons = new BaseButton[4] ;
    buttons[0] = new BaseButton(46, new Rect[3]
		{
			CommonInterface.textureDict["strelka"],
			CommonInterface.textureDict["strelka_click"],
			CommonInterface.textureDict["strelka_over"]
		}
		, CommonInterface.buttonsDict["strelka_new"], true, CommonInterface.ButtonState.Normal, BackClick);
    buttons[1] = new BaseButton(46, new Rect[3]	
		{
			CommonInterface.textureDict["scroll_arrow"],
			CommonInterface.textureDict["scroll_arrow_click"],
			CommonInterface.textureDict["scroll_arrow_over"]
		}
		, CommonInterface.imagesDict["ach_btn_top"], true, CommonInterface.ButtonState.Normal, ScrollUp);
    buttons[2] = new BaseButton(46, new Rect[3]	
		{
			CommonInterface.textureDict["scroll_arrow"],
			CommonInterface.textureDict["scroll_arrow_click"],
			CommonInterface.textureDict["scroll_arrow_over"]
		}
		, CommonInterface.imagesDict["ach_btn_bot"], true, CommonInterface.ButtonState.Normal, ScrollDown);
    // The thumb's callback does nothing; dragging is handled in Update by polling isMouseDown.
    buttons[3] = new BaseButton(46, new Rect[3]
		{
			CommonInterface.textureDict["scroll_bar"],
			CommonInterface.textureDict["scroll_bar_click"],
			CommonInterface.textureDict["scroll_bar_over"]
		}
		, CommonInterface.imagesDict["ach_bar"], true, CommonInterface.ButtonState.Normal, Void);

	// The bottom arrow uses the same three textures as the top arrow, rotated 180 degrees about Y.
	buttons[2].planeObj.transform.Rotate(new Vector3(0, 180, 0));
		
    whStats = new Vector2[4];
	whStats[0] = CommonInterface.whDict["strelka"];
	whStats[1] = CommonInterface.whDict["scrollArrow"];
	whStats[2] = CommonInterface.whDict["scrollArrow"];
	whStats[3] = CommonInterface.whDict["scrollBar"];
	// Thumb travel is 86% of the span from the thumb's layout position down to the bottom arrow,
	// so a ratio of 1 in Update places the thumb barLen pixels below barTop.
	barTop = CommonInterface.ToPixelY(CommonInterface.imagesDict["ach_bar"].y);
	barBot = CommonInterface.ToPixelY(CommonInterface.imagesDict["ach_btn_bot"].y);
	barLen = (barTop - barBot)*0.86f;
	// Both offsets are divided by currentGraphicPack, as the clue points in AchievmentsScrolling
	// are, so the range scales with the graphics pack; winLen is the distance between the two in
	// pixels.
	winTop = new Vector2(0,CommonInterface.YToPercent((-120) / CommonInterface.currentGraphicPack)); 
	winBot = new Vector2(0, CommonInterface.YToPercent(7230 / CommonInterface.currentGraphicPack));
	winLen = CommonInterface.ToPixelY(winTop.y) - CommonInterface.ToPixelY(winBot.y);
	
    texts = new BaseText[1];
    texts[0] = new BaseText("Achievements", CommonInterface.imagesDict["achievments_name_up"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f, 1f));
		
	// The inner window sits at index 0; ScrollUp, ScrollDown and Update all reach its scroll
	// through that slot.
	_innerWindow = new BaseWindow[1];
	_innerWindow[0] = new AchievmentsScrolling();	

	rubberImages = new RubberImage[1];
    rubberImages[0] = new RubberImage(0, new Rect[2] 
		{
			CommonInterface.textureDict["library_base_corner"],
			CommonInterface.textureDict["library_base_1"]
		}, CommonInterface.imagesDict["scroll_bg_ach"], CommonInterface.XToPercent(890 / CommonInterface.currentGraphicPack), true);
    // All three pieces of the stretched background are turned 90 degrees about Y, and the middle
    // piece is then lowered by 10 units.
    rubberImages[0].images[0].planeObj.transform.Rotate(new Vector3(0, 90, 0));
    rubberImages[0].images[1].planeObj.transform.Rotate(new Vector3(0, 90, 0));
    rubberImages[0].images[2].planeObj.transform.Rotate(new Vector3(0, 90, 0));
    rubberImages[0].images[1].planeObj.transform.position = new Vector3(rubberImages[0].images[1].planeObj.transform.position.x, rubberImages[0].images[1].planeObj.transform.position.y-10, rubberImages[0].images[1].planeObj.transform.position.z);
	// The window is built hidden.
	Hide();
}

/// <summary>
/// Refreshes both level select views before switching to them, then scrolls level select to the
/// floor that holds the furthest playable level.
/// </summary>
public void BackClick()
{
	((LevelSelectStage)MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1]).Refresh();
	((LevelSelect)MenuController._windows[(int)MenuController.Windows.LevelSelect]).Refresh();
			
	// Scans the 48 level statuses up to the first negative one. numPlayableStage ends as the index
	// just before it, as 47 if none is negative, and stays 0 when level 0 is already negative.
	int numPlayableStage = 0;
	for(int i = 0; i < 48; i++)
	{
		if (GlobalDataKeeper.levelStatus[i] < 0)
			break;
		numPlayableStage = i;
	}
	// Twelve levels per floor. For example, levels 0 to 13 non-negative and level 14 negative give
	// 13 / 12 = floor 1, and all 48 playable give 47 / 12 = floor 3.
	int floorNum = numPlayableStage / 12;
	((LevelSelect)MenuController._windows[(int)MenuController.Windows.LevelSelect]).MoveToStage(floorNum);
			
	MenuController.ChangeWindow((int)MenuController.Windows.LevelSelect);
}

void Void()
{
}

/// <summary>
/// Each arrow callback moves the content by 40 units, positive for down and negative for up; Update
/// adds a further 5 units per frame while an arrow is Active.
/// </summary>
void ScrollDown()
{
	MenuController._windows[(int)MenuController.Windows.Achievments]._innerWindow[0].scroll.MoveWindow(new Vector2(0, 40));
}
void ScrollUp()
{
	MenuController._windows[(int)MenuController.Windows.Achievments]._innerWindow[0].scroll.MoveWindow(new Vector2(0, -40));
}

public override void Update()
{
	// Hover check: a rectangle of the button's whStats size, converted to pixels and centred on
	// its collider's transform. A button in the Active state keeps that state; any other button
	// becomes Over or Normal.
	for (int i = 0; i < 4; i++)
	{
		float bWidth = Screen.width * CommonInterface.XToPercent(whStats[i].x);
		float bHeight = Screen.height * CommonInterface.YToPercent(whStats[i].y);
		float xleft, ybot;
		xleft = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - bWidth * 0.5f;
		ybot = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - bHeight * 0.5f;
		Rect tempRect = new Rect(xleft, ybot, bWidth, bHeight);
			
		if (tempRect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[i]._state != CommonInterface.ButtonState.Active)
		{
			buttons[i].ChangeState(CommonInterface.ButtonState.Over);
		}
		else if (buttons[i]._state != CommonInterface.ButtonState.Active)
		{
			buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
		}
	}
		
	// Mouse Y history is recorded each frame. It is never read.
	mousePosPrev = mousePosCur;
	mousePosCur = Input.mousePosition.y;
	// While the thumb is held, the cursor's Y drives the content: ratio is 0 at barTop and 1 at
	// barLen below it, and the target is winTop.y minus winLen times that ratio. The thumb follows
	// the cursor only when MoveWindowTo returns true; otherwise it stays where it was.
	if (buttons[3].isMouseDown)
	{
		var y = Input.mousePosition.y;
		var ratio = -(y - barTop) / barLen;
		if(MenuController._windows[(int)MenuController.Windows.Achievments]._innerWindow[0].scroll.MoveWindowTo(new Vector2(0, winTop.y - winLen * ratio)))
			buttons[3].planeObj.transform.position = new Vector3(buttons[3].planeObj.transform.position.x, y, buttons[3].planeObj.transform.position.z); 
	}
	else
	{
		// When the thumb is not held, the mapping runs the other way. The inner window's position
		// is turned back into a ratio, and the thumb is placed barLen times that ratio below
		// barTop, so scrolling by the arrows also moves the thumb.
		var y = CommonInterface.ToPixelY(MenuController._windows[(int)MenuController.Windows.Achievments]._innerWindow[0].Position.y);
		var ratio = -(y - winTop.y) / winLen;
		buttons[3].planeObj.transform.position = new Vector3(buttons[3].planeObj.transform.position.x, barTop - barLen * ratio, buttons[3].planeObj.transform.position.z);
	}
	
		
	// While an arrow is in the Active state, the content moves 5 units per frame in that arrow's
	// direction.
	if (buttons[1]._state == CommonInterface.ButtonState.Active)
		_innerWindow[0].scroll.MoveWindow(new Vector2(0,-5));

	if (buttons[2]._state == CommonInterface.ButtonState.Active)
		_innerWindow[0].scroll.MoveWindow(new Vector2(0,5));

	// Escape acts like the back button.
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		BackClick();
	}
	// The inner window is updated last, after this frame's thumb and arrow moves have been
	// requested.
	_innerWindow[0].Update();
}
}

/// <summary>
/// Scrollable content of the achievements screen: twenty tiles, each a button with a name text and
/// a description text, moved vertically by its own Scroll.
/// </summary>
public class AchievmentsScrolling : BaseWindow
{
	/// <summary>
	/// Names, descriptions, buttons and the ach1 to ach20 layout keys share one index: entry i
	/// belongs to button i and to layout key ach(i+1). achNames is static and public, while
	/// achDescs is per instance.
	/// </summary>
	static public string[] achNames = 
	{
		"On the way home",
		"Collected the maximum",
		"Half way passed",
		"Mystery solved",
		"Burst of energy",
		"Mega-power",
		"Ultra-power",
		"Omnipotent",
		"First find",
		"Highly prized trinket",
		"Hodgepodge",
		"Nothing skipped",
		"Firefighter",
		"Invulnerable",
		"Hasty",
		"Nimble",
		"Swift",
		"Agile",
		"Jet",
		"Super high speed"
	};
	
	string[] achDescs =
	{
		"Pass the first floor",
		"Pass the first floor collecting maximum magic energy",
		"Pass the second floor",
		"Pass the fourth floor",
		"Collect 30 magic energy clots",
		"Collect 55 magic energy clots",
		"Collect 100 magic energy clots",
		"Collect every magic energy clot",
		"Gather your first collectible",
		"Assemble the first full collection",
		"Assemble three full collections",
		"Assemble every collection",
		"Fly through or stand in the flames of  100 fire books",
		"Dodge 100 fire shots",
		"Buy extra magical energy clots",
		"Complete all of the first-floor levels in time",
		"Complete all of the second-floor levels in time",
		"Complete all of the third-floor levels in time",
		"Complete all of the fourth-floor levels in time",
		"Complete all floors in time"
	};
	
	int achClicked = -1;
	
	public AchievmentsScrolling()
	{		
		// Eighteen scroll stops passed to Scroll. Before scaling they are spaced 395 units apart,
		// except for the 790 gap between entries 5 and 6. The last stop equals maxPos, so the
		// range runs from 0 to the final stop.
		cluePoints = new Vector2[18];
		cluePoints[0] = new Vector2(0, CommonInterface.YToPercent(0));
		cluePoints[1] = new Vector2(0, CommonInterface.YToPercent(395 / CommonInterface.currentGraphicPack));
		cluePoints[2] = new Vector2(0, CommonInterface.YToPercent(790 / CommonInterface.currentGraphicPack));
		cluePoints[3] = new Vector2(0, CommonInterface.YToPercent(1185 / CommonInterface.currentGraphicPack));
		cluePoints[4] = new Vector2(0, CommonInterface.YToPercent(1580 / CommonInterface.currentGraphicPack));
		cluePoints[5] = new Vector2(0, CommonInterface.YToPercent(1975 / CommonInterface.currentGraphicPack));
		cluePoints[6] = new Vector2(0, CommonInterface.YToPercent(2765 / CommonInterface.currentGraphicPack));
		cluePoints[7] = new Vector2(0, CommonInterface.YToPercent(3160 / CommonInterface.currentGraphicPack));
		cluePoints[8] = new Vector2(0, CommonInterface.YToPercent(3555 / CommonInterface.currentGraphicPack));
		cluePoints[9] = new Vector2(0, CommonInterface.YToPercent(3950 / CommonInterface.currentGraphicPack));
		cluePoints[10] = new Vector2(0, CommonInterface.YToPercent(4345 / CommonInterface.currentGraphicPack));
		cluePoints[11] = new Vector2(0, CommonInterface.YToPercent(4740 / CommonInterface.currentGraphicPack));
		cluePoints[12] = new Vector2(0, CommonInterface.YToPercent(5135 / CommonInterface.currentGraphicPack));
		cluePoints[13] = new Vector2(0, CommonInterface.YToPercent(5530 / CommonInterface.currentGraphicPack));
		cluePoints[14] = new Vector2(0, CommonInterface.YToPercent(5925 / CommonInterface.currentGraphicPack));
		cluePoints[15] = new Vector2(0, CommonInterface.YToPercent(6320 / CommonInterface.currentGraphicPack));
		cluePoints[16] = new Vector2(0, CommonInterface.YToPercent(6715 / CommonInterface.currentGraphicPack));
		cluePoints[17] = new Vector2(0, CommonInterface.YToPercent(7110 / CommonInterface.currentGraphicPack));
		minPos = new Vector2(0, 0);
		maxPos = new Vector2(0,  CommonInterface.YToPercent(7110 / CommonInterface.currentGraphicPack));


		// Every tile starts in Lock. Each four-entry atlas uses the bright texture in every slot
		// except the third, which uses the dark version. The first argument changes every four
		// tiles: 9 for tiles 0 to 3, then 10, 11 and 12 for the next three groups, and 8 for tiles
		// 16 to 19.
		buttons = new BaseButton[20];
		buttons[0] = new BaseButton(9, new Rect[4] {CommonInterface.textureDict["ach1"], CommonInterface.textureDict["ach1"], CommonInterface.textureDict["ach_dark1"], CommonInterface.textureDict["ach1"]},
		                                 CommonInterface.imagesDict["ach1"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[1] = new BaseButton(9, new Rect[4] {CommonInterface.textureDict["ach2"], CommonInterface.textureDict["ach2"], CommonInterface.textureDict["ach_dark2"], CommonInterface.textureDict["ach2"]},
		                                 CommonInterface.imagesDict["ach2"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[2] = new BaseButton(9, new Rect[4] {CommonInterface.textureDict["ach3"], CommonInterface.textureDict["ach3"], CommonInterface.textureDict["ach_dark3"], CommonInterface.textureDict["ach3"]},
		                                 CommonInterface.imagesDict["ach3"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[3] = new BaseButton(9, new Rect[4] {CommonInterface.textureDict["ach4"], CommonInterface.textureDict["ach4"], CommonInterface.textureDict["ach_dark4"], CommonInterface.textureDict["ach4"]},
		                                 CommonInterface.imagesDict["ach4"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[4] = new BaseButton(10, new Rect[4] {CommonInterface.textureDict["ach5"], CommonInterface.textureDict["ach5"], CommonInterface.textureDict["ach_dark5"], CommonInterface.textureDict["ach5"]},
		                                 CommonInterface.imagesDict["ach5"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[5] = new BaseButton(10, new Rect[4] {CommonInterface.textureDict["ach6"], CommonInterface.textureDict["ach6"], CommonInterface.textureDict["ach_dark6"], CommonInterface.textureDict["ach6"]},
		                                 CommonInterface.imagesDict["ach6"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[6] = new BaseButton(10, new Rect[4] {CommonInterface.textureDict["ach7"], CommonInterface.textureDict["ach7"], CommonInterface.textureDict["ach_dark7"], CommonInterface.textureDict["ach7"]},
		                                 CommonInterface.imagesDict["ach7"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[7] = new BaseButton(10, new Rect[4] {CommonInterface.textureDict["ach8"], CommonInterface.textureDict["ach8"], CommonInterface.textureDict["ach_dark8"], CommonInterface.textureDict["ach8"]},
		                                 CommonInterface.imagesDict["ach8"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[8] = new BaseButton(11, new Rect[4] {CommonInterface.textureDict["ach9"], CommonInterface.textureDict["ach9"], CommonInterface.textureDict["ach_dark9"], CommonInterface.textureDict["ach9"]},
		                                 CommonInterface.imagesDict["ach9"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[9] = new BaseButton(11, new Rect[4] {CommonInterface.textureDict["ach10"], CommonInterface.textureDict["ach10"], CommonInterface.textureDict["ach_dark10"], CommonInterface.textureDict["ach10"]},
		                                 CommonInterface.imagesDict["ach10"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[10] = new BaseButton(11, new Rect[4] {CommonInterface.textureDict["ach11"], CommonInterface.textureDict["ach11"], CommonInterface.textureDict["ach_dark11"], CommonInterface.textureDict["ach11"]},
		                                  CommonInterface.imagesDict["ach11"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[11] = new BaseButton(11, new Rect[4] {CommonInterface.textureDict["ach12"], CommonInterface.textureDict["ach12"], CommonInterface.textureDict["ach_dark12"], CommonInterface.textureDict["ach12"]},
		                                  CommonInterface.imagesDict["ach12"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[12] = new BaseButton(12, new Rect[4] {CommonInterface.textureDict["ach13"], CommonInterface.textureDict["ach13"], CommonInterface.textureDict["ach_dark13"], CommonInterface.textureDict["ach13"]},
		                                  CommonInterface.imagesDict["ach13"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[13] = new BaseButton(12, new Rect[4] {CommonInterface.textureDict["ach14"], CommonInterface.textureDict["ach14"], CommonInterface.textureDict["ach_dark14"], CommonInterface.textureDict["ach14"]},
		                                  CommonInterface.imagesDict["ach14"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[14] = new BaseButton(12, new Rect[4] {CommonInterface.textureDict["ach15"], CommonInterface.textureDict["ach15"], CommonInterface.textureDict["ach_dark15"], CommonInterface.textureDict["ach15"]},
		                                  CommonInterface.imagesDict["ach15"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[15] = new BaseButton(12, new Rect[4] {CommonInterface.textureDict["ach16"], CommonInterface.textureDict["ach16"], CommonInterface.textureDict["ach_dark16"], CommonInterface.textureDict["ach16"]},
		                                  CommonInterface.imagesDict["ach16"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[16] = new BaseButton(8, new Rect[4] {CommonInterface.textureDict["ach17"], CommonInterface.textureDict["ach17"], CommonInterface.textureDict["ach_dark17"], CommonInterface.textureDict["ach17"]},
		                                  CommonInterface.imagesDict["ach17"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[17] = new BaseButton(8, new Rect[4] {CommonInterface.textureDict["ach18"], CommonInterface.textureDict["ach18"], CommonInterface.textureDict["ach_dark18"], CommonInterface.textureDict["ach18"]},
		                                  CommonInterface.imagesDict["ach18"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[18] = new BaseButton(8, new Rect[4] {CommonInterface.textureDict["ach19"], CommonInterface.textureDict["ach19"], CommonInterface.textureDict["ach_dark19"], CommonInterface.textureDict["ach19"]},
		                                  CommonInterface.imagesDict["ach19"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		buttons[19] = new BaseButton(8, new Rect[4] {CommonInterface.textureDict["ach20"], CommonInterface.textureDict["ach20"], CommonInterface.textureDict["ach_dark20"], CommonInterface.textureDict["ach20"]},
		                                  CommonInterface.imagesDict["ach20"], true, CommonInterface.ButtonState.Lock, AchClick, false, false);
		
		// Texts interleave per tile: texts[2i] is the name and texts[2i+1] is the description,
		// shrunk to 70%. For i = 0 these are texts[0] and texts[1] at keys ach1Name and ach1Desc.
		// Refresh relies on this layout.
		texts = new BaseText[buttons.Length * 2];
		for(int i = 0; i < buttons.Length; i++)
		{
			texts[2 * i] = new BaseText(achNames[i], CommonInterface.textsDict["ach" + (i + 1) + "Name"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f, 1f));
			texts[2 * i + 1] = new BaseText(achDescs[i], CommonInterface.textsDict["ach" + (i + 1) + "Desc"], 0, new Color(0.9882353f, 1f, 0.68235296f, 1f));
			texts[2 * i + 1]._textObj.transform.localScale *= 0.7f;
		}
		// Created last, once the clue points and content exist, and given this window together
		// with the stops.
		scroll = new Scroll(new Rect(0.22f, 0.25f, 0.6f, 0.47f), CommonInterface.ScollType.Y, cluePoints, this);
	}

	public override void Update()
	{
		scroll.Update();
	}
	
	/// <summary>
	/// Resets the list to the top, unlocks earned tiles and reorders all tiles by
	/// GlobalDataKeeper.achQue.
	/// </summary>
	public void Refresh()
	{
		
		Position = Vector3.zero;
		scroll.curPos = 0;
		// This loop only unlocks: tiles whose achievement is not gathered keep whatever state they
		// already had.
		for (int i = 0; i < 20; i++)
		{
			if (GlobalDataKeeper.achievments[i].gathered)
			{
				buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		// achQue[i] names the achievement shown in slot i. For example, with achQue[0] = 5, button
		// 5 and texts 10 and 11 move to the ach1 layout. Each index 0 to 19 should appear once; a
		// repeated index places two tiles in one slot and leaves another tile where it was last
		// put.
		for (int i = 0; i < 20; i++)
		{
			buttons[GlobalDataKeeper.achQue[i]].SetPosition(CommonInterface.imagesDict["ach" + (i+1)]);
			texts[GlobalDataKeeper.achQue[i]*2+1].SetPosition(CommonInterface.textsDict["ach" + (i+1) + "Desc"]);
			texts[GlobalDataKeeper.achQue[i]*2].SetPosition(CommonInterface.textsDict["ach" + (i+1) + "Name"]);
		}
	}

	public void AchClick()
	{
		return;
	}
}
