/*
 * Builds and drives a level-selection screen of four floors with twelve levels each: a floor
 * column on one side, plus two inner windows, a LevelSelectInner side panel and a LevelSelectStage
 * level grid. The constructor creates the images and buttons, picks the starting floor from
 * GlobalDataKeeper.lastLevel, and runs Refresh, ChangeLevels and MoveToStage/MoveToLevel before
 * hiding itself. Each frame, Update recomputes hover states and keeps the scroll thumb in step
 * with the grid. It also plays a 20-frame floor change begun by StageClick, then rebuilds the
 * level labels and markers. A floor opens once GlobalDataKeeper.energyAmount reaches its
 * energyLevel entry, and curStage, curPoint and prevPoint are set equal whenever a move finishes.
 */
using UnityEngine;

public class LevelSelect : BaseWindow {
	public int prevPoint;
	public int curPoint;
	/// <summary>
	/// Energy needed to open each floor, indexed by floor. Refresh opens floor i when energyAmount
	/// &gt;= energyLevel[i], so 70 energy opens floors 0 to 2 but not 3. Floor 0 needs 0.
	/// </summary>
	public static int[] energyLevel = new int[] {0, 35, 70, 105};
	
	/// <summary>
	/// Tints set by Refresh. The "Checked" colours go on the floor highlight images and the
	/// "UnChecked" ones on the floor buttons, so a locked floor's button is drawn in dark grey.
	/// </summary>
	private UnityEngine.Color openedChecked = new UnityEngine.Color(1, 241/255f, 1, 245/255f);
	private UnityEngine.Color closedChecked = new UnityEngine.Color(1, 241/255f, 1, 245/255f);
	private UnityEngine.Color closedUnChecked = new UnityEngine.Color(0.2f, 0.2f, 0.2f, 1.0f);
	private UnityEngine.Color openedUnChecked = new UnityEngine.Color(1, 1, 1, 1);
	
	/// <summary>
	/// Floor (0 to 3) whose highlight stays lit; Update's hover loop skips hiding images[curStage].
	/// </summary>
	public int curStage;
	
	private BaseImage[] closedStages;
	/// <summary>
	/// Open flag per floor. Refresh sets entries to true from energy; nothing in this class sets
	/// one back to false after construction.
	/// </summary>
	public bool[] stageStatus;
	
	private float mousePosCur;
	private float mousePosPrev;
	
	/// <summary>
	/// Frame counter for the floor-change move; StageClick resets it to 0 and Update ends the move
	/// when it reaches 20.
	/// </summary>
	private int updates;
	private float dist;
	/// <summary>
	/// True while a floor-change move runs; StageClick ignores clicks until Update clears it.
	/// </summary>
	private bool isFloorClicked;
	
	/// <summary>
	/// Target floor of the running move, copied from MenuController.btnNum when the click starts.
	/// </summary>
	private int clickedFloor;
	
	/// <summary>
	/// Pixel Y of the scroll bar and of its bottom button. barLen is 1.6 times their gap and maps
	/// the thumb's Y to a fraction of the grid's travel winLen.
	/// </summary>
	private float barTop;
	private float barBot;
	private float barLen;
	private float winLen;
	private Vector2 winTop;
	private Vector2 winBot;
	/// <summary>
	/// Count of leading levels whose status is not -1, recomputed at the start of every Update.
	/// </summary>
	public int maxLevelOpen;
	private bool isVisible = true;
	
	public static bool levelLoading = false;
	
	/// <summary>
	/// Display names indexed by floor, shown in the inner panel's texts 3, 7 and 8.
	/// </summary>
	private string[] stageNames = new string[] {"Storeroom", "Library", "Laboratory", "Children's room"};
	
	public LevelSelect() {
		// Bar ends are read from the layout dictionary before anything else, because Update's
		// thumb mapping depends on barTop and barLen.
		barTop = CommonInterface.ToPixelY(CommonInterface.imagesDict["scroll_bar"].y);
		barBot = CommonInterface.ToPixelY(CommonInterface.imagesDict["scroll_btn_bot"].y);
		barLen = (barTop - barBot) * 1.6f;
		isFloorClicked = false;
		curStage = 0;
		
		curPoint = 0;
		prevPoint = 0;
		
		// Only floor 0 starts open; Refresh, called further down, opens the others by energy.
		stageStatus = new bool[4];
		stageStatus[0] = true;
		stageStatus[1] = false;
		stageStatus[2] = false;
		stageStatus[3] = false;
		
		// Scroll stops for the four floors, in percent Y, from pixel offsets divided by
		// currentGraphicPack. Floor 0 has the largest Y. MoveTo, StageClick and OneElementScroll
		// index this array by floor.
		cluePoints = new Vector2[4];
		cluePoints[0] = new Vector2(127, CommonInterface.YToPercent(475 / CommonInterface.currentGraphicPack));
		cluePoints[1] = new Vector2(127, CommonInterface.YToPercent(95 / CommonInterface.currentGraphicPack));
		cluePoints[2] = new Vector2(127, CommonInterface.YToPercent(-310 / CommonInterface.currentGraphicPack));
		cluePoints[3] = new Vector2(127, CommonInterface.YToPercent(-715 / CommonInterface.currentGraphicPack));

        // Top and bottom of the grid's travel; winLen is their distance in pixels, used with
        // barLen to link the thumb and the grid.
        winTop = new Vector2(0, CommonInterface.YToPercent(595 / CommonInterface.currentGraphicPack));
        winBot = new Vector2(0, CommonInterface.YToPercent(-835 / CommonInterface.currentGraphicPack));

        winLen = (CommonInterface.ToPixelY(winTop.y) - CommonInterface.ToPixelY(winBot.y));
		
		minPos = new Vector2(0, CommonInterface.YToPercent(-730 / CommonInterface.currentGraphicPack));
        maxPos = new Vector2(0, CommonInterface.YToPercent(475 / CommonInterface.currentGraphicPack));
		
		// Image slots: 0 to 3 are floor highlights (also used as clueImages), 4 to 9 are scenery,
		// 10 to 13 are the top inner pieces and 14 to 17 the bottom inner pieces. The code reaches
		// the pieces for floor f as images[10 + f] and images[14 + f].
		images = new BaseImage[18];
		images[0] = new BaseImage(14, CommonInterface.textureDict["Floor_1_shine"], CommonInterface.imagesDict["shine_1"], true);
		images[1] = new BaseImage(14, CommonInterface.textureDict["Floor_2_shine"], CommonInterface.imagesDict["shine_2"], true);
		images[2] = new BaseImage(15, CommonInterface.textureDict["Floor_3_shine"], CommonInterface.imagesDict["shine_3"], true);
		images[3] = new BaseImage(15, CommonInterface.textureDict["Floor_4_shine"], CommonInterface.imagesDict["selectlvl_4"], true);

		images[4] = new BaseImage(32, CommonInterface.textureDict["achMid"], CommonInterface.imagesDict["sel1"], false);
		images[5] = new BaseImage(33, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["sel2"], false);
		images[6] = new BaseImage(34, CommonInterface.textureDict["sky1"], CommonInterface.imagesDict["sel3"], false, new Vector2(CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x, 1));

		images[7] = new BaseImage(36, CommonInterface.textureDict["shopMid"], CommonInterface.imagesDict["sel5"], false);
		images[8] = new BaseImage(37, CommonInterface.textureDict["towTop"], CommonInterface.imagesDict["sel6"], false);
		images[9] = new BaseImage(37, CommonInterface.textureDict["skylvlsect"], CommonInterface.imagesDict["sel7"], false, new Vector2(768 / CommonInterface.currentGraphicPack, 1));
		
		images[10] = new BaseImage(39, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_top"], true);
		images[11] = new BaseImage(41, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_top2"], true);
		images[12] = new BaseImage(43, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_top3"], true);
		images[13] = new BaseImage(45, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_top4"], true);

		images[14] = new BaseImage(38, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_bot"], true);
		images[15] = new BaseImage(40, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_bot2"], true);
		images[16] = new BaseImage(42, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_bot3"], true);
		images[17] = new BaseImage(44, CommonInterface.textureDict["inner_mask"], CommonInterface.imagesDict["inner_bot4"], true);
		
		// Buttons 0 to 3 are the floors and call StageClick, which learns the floor from
		// MenuController.btnNum rather than from the delegate. Buttons 4 and 5 call Void, so
		// clicking them does nothing.
		buttons = new BaseButton[6];
		buttons[0] = new BaseButton(0, new Rect[] {CommonInterface.textureDict["tower_1_1"], CommonInterface.textureDict["tower_1_1"]}, CommonInterface.imagesDict["selectlvl_1"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(StageClick));
		buttons[1] = new BaseButton(0, new Rect[] {CommonInterface.textureDict["tower_1_2"], CommonInterface.textureDict["tower_1_2"]}, CommonInterface.imagesDict["selectlvl_2"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(StageClick));
		buttons[2] = new BaseButton(14, new Rect[] {CommonInterface.textureDict["tower_1_3"], CommonInterface.textureDict["tower_1_3"]}, CommonInterface.imagesDict["selectlvl_3"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(StageClick));
		buttons[3] = new BaseButton(14, new Rect[] {CommonInterface.textureDict["tower_1_4"], CommonInterface.textureDict["tower_1_4"]}, CommonInterface.imagesDict["selectlvl_4"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(StageClick));
		buttons[4] = new BaseButton(37, new Rect[] {CommonInterface.textureDict["towTop"], CommonInterface.textureDict["towTop"]}, CommonInterface.imagesDict["sel6"], false, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(Void));
		buttons[5] = new BaseButton(14, new Rect[] {CommonInterface.textureDict["tower_1_4_right"], CommonInterface.textureDict["tower_1_4_right"]}, CommonInterface.imagesDict["selectlvl_4_right"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(Void));
		
		// Each button's box collider is shrunk to 90% in x and y and 80% in z, which reduces its
		// clickable area.
		for (int i = 0; i < 6; i++) {
			BoxCollider bc = buttons[i].planeObj.collider as BoxCollider;
			bc.size  = new Vector3(bc.size.x * 0.9f, bc.size.y * 0.9f, bc.size.z * 0.8f);
		}
		
		images[7].planeObj.name = "ggg";
		
		// Floor highlights start hidden and appear on hover or selection. Of the inner pieces,
		// only floor 0's pair (10 and 14) starts rendered.
		images[0].rendering = false;
		images[1].rendering = false;
		images[2].rendering = false;
		images[3].rendering = false;
		
		images[11].rendering = false;
		images[12].rendering = false;
		images[13].rendering = false;

		images[15].rendering = false;
		images[16].rendering = false;
		images[17].rendering = false;
		
		texts = new BaseText[1];
		texts[0] = new BaseText("Coming soon", CommonInterface.textsDict["coming"], 0, new Color(91/255f, 34/255f, 7/255f, 1));
		
		// clueImages holds the same objects as images 0 to 3, so turning one off through either
		// array hides the same plane.
		clueImages = new BaseImage[4];
		clueImages[0] = images[0];
		clueImages[1] = images[1];
		clueImages[2] = images[2];
		clueImages[3] = images[3];
		
		// Twelve levels per floor, so lastLevel 29 gives floor 29 / 12 = 2. A value of 48 or more
		// leaves floor 0.
		if (GlobalDataKeeper.lastLevel < 48) 
			curPoint = curStage = GlobalDataKeeper.lastLevel / 12;
		
		// The inner windows must exist before Refresh, which writes stageOpened on
		// _innerWindow[1], and LevelSelectStage receives this window.
		_innerWindow = new BaseWindow[2];
		
		_innerWindow[0] = new LevelSelectInner();
		_innerWindow[1] = new LevelSelectStage(this);
			
		Refresh();
		
		// oneElementScroll must be built before MoveToStage, which sets its curPos.
		oneElementScroll = new OneElementScroll(new Rect(0, 0.2f, 0.35f, 1), cluePoints, this);
		ChangeLevels();
		
		// A saved level from 1 to Length - 1 jumps straight to its floor and level group.
		// Otherwise a new game goes to floor 0 and clears MainMenu.newGame, so this branch runs
		// once per new game.
		if (GlobalDataKeeper.lastLevel < GlobalDataKeeper.levelStatus.Length && GlobalDataKeeper.lastLevel > 0) {
			MoveToStage(curPoint);
			MoveToLevel(GlobalDataKeeper.lastLevel);
		}
		else if (MainMenu.newGame) {
			MainMenu.newGame = false;
			MoveToStage(0);
		}
		
		((LevelSelectInner)_innerWindow[0]).texts[3].Text = stageNames[curPoint];
		
		CheckOpened();
		
		// The next floor's name is shown only when a next floor exists and is still locked.
		if (curPoint < 3 && !stageStatus[curPoint + 1]) {
			((LevelSelectInner)_innerWindow[0]).texts[8].Text = stageNames[curPoint + 1];
			if (!((LevelSelectInner)_innerWindow[0]).texts[8].rendering)
				((LevelSelectInner)_innerWindow[0]).texts[8].rendering = true;
		}
		else {
			((LevelSelectInner)_innerWindow[0]).texts[8].rendering = false;
		}
		
		((LevelSelectInner)_innerWindow[0]).texts[7].rendering = false;
			
		// The window starts hidden; Show later restores per-floor visibility from prevPoint.
		Hide();
	}
	
	/// <summary>
	/// Click target for buttons 4 and 5; clicking them has no effect.
	/// </summary>
	public void Void() {}
	
	/// <summary>
	/// Starts a floor-change move unless one is running. The target comes from
	/// MenuController.btnNum, and Update does the rest.
	/// </summary>
	public void StageClick() {
		if (!isFloorClicked) {
			updates = 0;
			isFloorClicked = true;
			// Pixel distance between the current floor's anchor and the clicked one, later covered
			// in 20 equal steps of dist/20 per frame.
			dist = CommonInterface.ToPixelY(cluePoints[curStage].y) - CommonInterface.ToPixelY(cluePoints[MenuController.btnNum].y);
			clickedFloor = MenuController.btnNum;
		}
	}
		
	/// <summary>
	/// Shows the "energy/next threshold" text and its icon while a later floor is locked, or hides
	/// both on the last floor or when the next one is open. For example, 40 energy on floor 1 with
	/// floor 2 locked shows "40/70". This method switches rendering flags, whereas Update's
	/// end-of-move code switches renderers directly.
	/// </summary>
	public void CheckOpened() {
		if (curStage < energyLevel.Length - 1 && !stageStatus[curStage + 1]) {
			if (!((LevelSelectInner)_innerWindow[0]).texts[6].rendering)
				((LevelSelectInner)_innerWindow[0]).texts[6].rendering = true;
			if (!((LevelSelectInner)_innerWindow[0]).images[5].rendering)
				((LevelSelectInner)_innerWindow[0]).images[5].rendering = true;
			((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.GetComponent<TextMesh>().text = GlobalDataKeeper.energyAmount.ToString() + "/" + energyLevel[curStage + 1];
		}
		else {	
			((LevelSelectInner)_innerWindow[0]).texts[6].rendering = false;
			((LevelSelectInner)_innerWindow[0]).images[5].rendering = false;
		}
	}
	
	/// <summary>
	/// Runs once per frame while the window is active.
	/// </summary>
	public override void Update() {
		int lastLevelNum = 0;
		
		// Counts levels from index 0 until the first status of -1. Statuses {3, 1, -1, ...} give
		// 2. The <= 48 bound stops the count at 49.
		while (lastLevelNum <= 48 && lastLevelNum < GlobalDataKeeper.levelStatus.Length && GlobalDataKeeper.levelStatus[lastLevelNum] != -1) {lastLevelNum++;}
		maxLevelOpen = lastLevelNum;
		
		// Hover test for the panel's first four buttons: a rectangle centred on each collider,
		// sized from whStats percentages times the screen size. Buttons in the Active state keep
		// it.
		for (int i = 0; i < 4; i++) {
			float w = Screen.width * CommonInterface.XToPercent(((LevelSelectInner)_innerWindow[0]).whStats[i].x);
			float h = Screen.height * CommonInterface.YToPercent(((LevelSelectInner)_innerWindow[0]).whStats[i].y);
			float x = _innerWindow[0].buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - w * 0.5f;
			float y = _innerWindow[0].buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - h * 0.5f;
			
			Rect r = new Rect(x, y, w, h);
			if (r.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && _innerWindow[0].buttons[i]._state != CommonInterface.ButtonState.Active) {
				_innerWindow[0].buttons[i].ChangeState(CommonInterface.ButtonState.Over);
			}
			else if( _innerWindow[0].buttons[i]._state != CommonInterface.ButtonState.Active) {
				_innerWindow[0].buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		
		// Hover test for the two rubber buttons. Half-width is the distance from the collider to
		// the first image, so the rectangle is twice that wide and centred on the collider. Locked
		// and Active buttons keep their state.
		for (int i = 0; i < 2; i++) {
			float w = _innerWindow[0].rubberButtons[i].collider.transform.position.x - _innerWindow[0].rubberButtons[i].images[0].images[0].planeObj.transform.position.x;
			float h = Screen.height * CommonInterface.YToPercent(82);
			float x = _innerWindow[0].rubberButtons[i].collider.transform.position.x - w;
			float y = _innerWindow[0].rubberButtons[i].collider.transform.position.y - h/2;
			
			float wt = w * 2;
			float ht = h;
			
			Rect r = new Rect(x, y, wt, ht);
			if (r.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y))
				&& _innerWindow[0].rubberButtons[i]._state != CommonInterface.ButtonState.Lock 
				&& _innerWindow[0].rubberButtons[i]._state != CommonInterface.ButtonState.Active) {
				_innerWindow[0].rubberButtons[i].ChangeState(CommonInterface.ButtonState.Over);
			}
			else if (_innerWindow[0].rubberButtons[i]._state != CommonInterface.ButtonState.Lock 
					 && _innerWindow[0].rubberButtons[i]._state != CommonInterface.ButtonState.Active) {
				_innerWindow[0].rubberButtons[i].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		
		// While the thumb (panel button 3) is held, the mouse Y becomes a fraction of barLen below
		// barTop, and the grid is moved to the same fraction of winLen below winTop. The thumb
		// follows the mouse only when MoveWindowTo returns true.
		if (MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].isMouseDown) {
			float posY = Input.mousePosition.y;
			float posPr = (posY - barTop) / barLen;
			if (MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1].scroll.MoveWindowTo(new Vector2(0, winTop.y - winLen * posPr)))
				MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position = 
					new Vector3(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.x, posY, 
					MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.z);
		}
		else {
			float posY = CommonInterface.ToPixelY(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1].Position.y);
			float posPr = (posY - winTop.y) / winLen;
			MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position = 
					new Vector3(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.x, barTop - barLen * posPr, 
					MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.z);
		}
		
		// Escape acts as the back button.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			LevelSelectInner.BK();
			MenuController.isFromMain = false;
			MenuController.backClicked = true;
		}

		// Holding panel button 1 or 2 scrolls the grid by -5 or +5 per frame.
		if (_innerWindow[0].buttons[1]._state == CommonInterface.ButtonState.Active) {
			_innerWindow[1].scroll.MoveWindow(new Vector2(0, -5));
		}
		if (_innerWindow[0].buttons[2]._state == CommonInterface.ButtonState.Active) {
			_innerWindow[1].scroll.MoveWindow(new Vector2(0, 5));
		}
		
		// The grid is updated only while it is visible.
		if (_innerWindow[1].visible)
			_innerWindow[1].Update();
		
		//Stage MOOOVE
		if (isFloorClicked) {
			// Steps 0 through 19 give 20 moves of dist/20. Per-floor overlays stay hidden for the
			// whole move.
			if (updates < 20) {
				oneElementScroll.MoveWindow(new Vector2(0, -dist/20));
				updates++;
				_innerWindow[1].Hide();
				
				_innerWindow[0].images[5].planeObj.renderer.enabled = false;
				_innerWindow[0].texts[6]._textObj.renderer.enabled = false;
				
				_innerWindow[0].texts[8]._textObj.renderer.enabled = false;
	
				clueImages[prevPoint].planeObj.renderer.enabled = false;
				isVisible = false;
				
				images[10].planeObj.renderer.enabled = false;
				images[11].planeObj.renderer.enabled = false;
				images[12].planeObj.renderer.enabled = false;
				images[13].planeObj.renderer.enabled = false;
				
				images[14].planeObj.renderer.enabled = false;
				images[15].planeObj.renderer.enabled = false;
				images[16].planeObj.renderer.enabled = false;
				images[17].planeObj.renderer.enabled = false;
			}
			else {
				curPoint = clickedFloor;
				curStage = clickedFloor;
				// The steps move whole pixels, so the window is set on the floor's stop exactly.
				MoveTo(cluePoints[curPoint]);
				
				isFloorClicked = false;
				
				images[curStage].rendering = false;
				
				curStage = curPoint;
				
				// Realigns the grid to its own current stop on the new floor.
				NextStage();
				
				// Shows the inner top and bottom pieces of the new floor only.
				images[curPoint + 10].planeObj.renderer.enabled = true;
				images[curPoint + 14].planeObj.renderer.enabled = true;
				
				// Tells the grid whether the new floor is playable from the current energy.
				if (GlobalDataKeeper.energyAmount >= energyLevel[curPoint])
					((LevelSelectStage)_innerWindow[1]).stageOpened = true;
				else
					((LevelSelectStage)_innerWindow[1]).stageOpened = false;
				
				clueImages[curPoint].planeObj.renderer.enabled = true;
				foreach (BaseImage img in ((LevelSelectInner)_innerWindow[0]).hideImages) {
					img.planeObj.renderer.enabled = true;
				}
				
				foreach (BaseText txt in ((LevelSelectInner)_innerWindow[0]).hideTexts) {
					txt._textObj.renderer.enabled = true;
				}
				
				_innerWindow[1].Show();
				
				// Level labels: a level with negative status gets an empty label, otherwise its
				// 1-based global number. Floor 1, slot 0 shows "13".
				for (int i = 0; i < 12; i++) {
					if (GlobalDataKeeper.levelStatus[curPoint * 12 + i] < 0)
						_innerWindow[1].texts[i].Text = string.Empty;
					else
						_innerWindow[1].texts[i].Text = (curPoint * 12 + i + 1).ToString();
				}
				
				((LevelSelectInner)_innerWindow[0]).texts[3].Text = stageNames[curPoint];
				// Same logic as CheckOpened, but it switches renderers directly, because the move
				// loop turned those renderers off that way.
				if (curPoint < energyLevel.Length - 1 && !stageStatus[curPoint + 1]) {
					if (!((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.renderer.enabled)
						((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.renderer.enabled = true;
					if (!((LevelSelectInner)_innerWindow[0]).images[5].planeObj.renderer.enabled)
						((LevelSelectInner)_innerWindow[0]).images[5].planeObj.renderer.enabled = true;
					((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.GetComponent<TextMesh>().text = GlobalDataKeeper.energyAmount.ToString() + "/" + energyLevel[curPoint + 1];
				}
				else {	
					((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.renderer.enabled = false;
					((LevelSelectInner)_innerWindow[0]).images[5].planeObj.renderer.enabled = false;
				}
				if (curPoint < 3 && !stageStatus[curPoint + 1]) {
					((LevelSelectInner)_innerWindow[0]).texts[8].Text = stageNames[curPoint + 1];
					if (!((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled)
						((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled = true;
				}
				else {
					((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled = false;
				}
				
				((LevelSelectInner)_innerWindow[0]).texts[7]._textObj.renderer.enabled = false;
				
				// Runs after curPoint is updated, so the energy and collection markers belong to
				// the new floor.
				ChangeLevels();
				
				// prevPoint records the settled floor for Show and for hiding the highlight during
				// the next move.
				prevPoint = curPoint;
				isVisible = true;
			}
		}
		
		// Floor hover: a rectangle from x = 0 up from the bottom of each highlight, 90% as wide
		// and 80% as tall as its bounds. The hovered floor lights up, and every other floor except
		// curStage is hidden.
		for (int i = 0; i < 4; i++) {
			float x = 0;
			float y = images[i].planeObj.transform.position.y - images[i].planeObj.renderer.bounds.size.y * 0.5f;
			float w = images[i].planeObj.renderer.bounds.size.x * 0.9f;
			float h = images[i].planeObj.renderer.bounds.size.y * 0.8f;
			
			Rect r = new Rect(x, y, w, h);
			
			if (r.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y))) {
				images[i].rendering = true;
				images[i].planeObj.renderer.enabled = true;
			}
			else if (i != curStage) {
				images[i].rendering = false;
				images[i].planeObj.renderer.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Fills the grid's per-level energy counts and markers for floor curPoint and updates the
	/// panel's total.
	/// </summary>
	public void ChangeLevels() {
		// The total adds each open level's status plus 1 for every inTime flag. A locked floor
		// adds nothing and shows "0/48". The 48 matches 12 levels times four marker slots.
		int totalEnergy = 0;
		
		for (int j = 0; j < 12; j++) {
			if (stageStatus[curPoint]) {
				if (GlobalDataKeeper.levelStatus[curPoint * 12 + j] >= 0) {
					((LevelSelectStage)_innerWindow[1]).energyStatus[j] = GlobalDataKeeper.levelStatus[curPoint * 12 + j];
					totalEnergy += ((LevelSelectStage)_innerWindow[1]).energyStatus[j];
				}
				else {
					((LevelSelectStage)_innerWindow[1]).energyStatus[j] = 0;
				}
					
				if (GlobalDataKeeper.inTime[j + curPoint * 12]) {
					totalEnergy++;
				}
			}
			
			((LevelSelectInner)_innerWindow[0]).texts[4]._textObj.GetComponent<TextMesh>().text = totalEnergy.ToString() + "/48";
			
			// Only when the grid is visible: a positive count n turns on markers 0 to n-1, and a
			// count of 0 turns off markers 0 to 2.
			if (_innerWindow[1].visible) {
				if (((LevelSelectStage)_innerWindow[1]).energyStatus[j] > 0) {
					for (int i = 0; i < ((LevelSelectStage)_innerWindow[1]).energyStatus[j]; i++) {
						((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, i].planeObj.renderer.enabled = true;
					}
				}
				else {
					for (int i = 0; i < 3; i++) {
						((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, i].planeObj.renderer.enabled = false;
					}
				}
			}
			
			// Slot 3 shows the inTime flag and is set even when the grid is hidden.
			if (GlobalDataKeeper.inTime[curPoint * 12 + j]) {
				((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, 3].planeObj.renderer.enabled = true;
				((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, 3].rendering = true;
			}
			else {
				((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, 3].planeObj.renderer.enabled = false;
				((LevelSelectStage)_innerWindow[1]).energyCollectedOnLevel[j, 3].rendering = false;
			}
			
			// collectionObjs is indexed by global level (floor * 12 + slot), while collectionExist
			// is indexed by slot. A gathered item shows its object, an ungathered one shows the
			// placeholder, and a level with no collection hides the placeholder.
			if (GlobalDataKeeper.isCollectionExist[curPoint * 12 + j]) {
				if (GlobalDataKeeper.isCollectionGathered[curPoint * 12 + j]) {
					((LevelSelectStage)_innerWindow[1]).collectionObjs[j + curPoint * 12].rendering = true;
					
					((LevelSelectStage)_innerWindow[1]).collectionExist[j].rendering = false;
				
					((LevelSelectStage)_innerWindow[1]).collectionObjs[j + curPoint * 12].planeObj.renderer.enabled = true;
				
					((LevelSelectStage)_innerWindow[1]).collectionExist[j].planeObj.renderer.enabled = false;
					
				}
				else {
					((LevelSelectStage)_innerWindow[1]).collectionObjs[j + curPoint * 12].rendering = false;
					
					((LevelSelectStage)_innerWindow[1]).collectionExist[j].rendering = true;
				
					((LevelSelectStage)_innerWindow[1]).collectionObjs[j + curPoint * 12].planeObj.renderer.enabled = false;
				
					((LevelSelectStage)_innerWindow[1]).collectionExist[j].planeObj.renderer.enabled = true;
				}
			}
			else {
				((LevelSelectStage)_innerWindow[1]).collectionExist[j].rendering = false;
				((LevelSelectStage)_innerWindow[1]).collectionExist[j].planeObj.renderer.enabled = false;
			}
		}
		
		((LevelSelectStage)_innerWindow[1]).Refresh();
	}
	
	/// <summary>
	/// Jumps to a floor without animation and sets curStage, prevPoint, curPoint and the scroll
	/// position to stageNum.
	/// </summary>
	public void MoveToStage(int stageNum) {
		curPoint = stageNum;
		// Turns on the rendering flags of the chosen floor's inner pieces and turns off the rest.
		for (int i = 0; i < 4; i++) {
			if (i != stageNum) {
				images[10 + i].rendering = false;
				images[14 + i].rendering = false;
			}
			else {
				images[10 + i].rendering = true;
				images[14 + i].rendering = true;
			}
		}
			
		oneElementScroll.curPos = stageNum;
		curStage = prevPoint = curPoint = stageNum;
		MoveTo(cluePoints[stageNum]);
		
		if (GlobalDataKeeper.energyAmount >= energyLevel[stageNum])
			((LevelSelectStage)_innerWindow[1]).stageOpened = true;
		else
			((LevelSelectStage)_innerWindow[1]).stageOpened = false;
		
		
		clueImages[stageNum].rendering = true;
		foreach (BaseImage img in ((LevelSelectInner)_innerWindow[0]).hideImages) {
			img.rendering = true;
		}
		
		foreach (BaseText txt in ((LevelSelectInner)_innerWindow[0]).hideTexts) {
			txt.rendering = true;
		}
		
		// Same labelling as after a move: stageNum 2, slot 4 shows "29", and a locked level gets
		// an empty label.
		for (int i = 0; i < 12; i++) {
			if (GlobalDataKeeper.levelStatus[curPoint * 12 + i] < 0)
				_innerWindow[1].texts[i].Text = string.Empty;
			else
				_innerWindow[1].texts[i].Text = (stageNum * 12 + i + 1).ToString();
		}
		
		// On the last floor, or when the next floor is already open, the energy progress is
		// hidden. Otherwise it reads "energy/next threshold".
		if (curStage == stageStatus.Length - 1 || stageStatus[curStage + 1]) {
			_innerWindow[0].images[5].rendering = false;
			_innerWindow[0].images[5].planeObj.renderer.enabled = false;
			_innerWindow[0].texts[6].rendering = false;
			_innerWindow[0].texts[6]._textObj.renderer.enabled = false;
		}
		else
			_innerWindow[0].texts[6].Text = GlobalDataKeeper.energyAmount.ToString() + "/" + energyLevel[stageNum + 1].ToString();
		((LevelSelectInner)_innerWindow[0]).texts[3].Text = stageNames[stageNum];
		// ChangeLevels runs first so the markers match stageNum, then Refresh reapplies tints and
		// CheckOpened.
		ChangeLevels();
		Refresh();
	}
	
	/// <summary>
	/// Moves the grid by the negated stop of its current scroll position.
	/// </summary>
	public void NextStage() {
		_innerWindow[1].Move(_innerWindow[1].cluePoints[_innerWindow[1].scroll.curPos] * -1);
		((LevelSelectStage)_innerWindow[1]).Refresh();
	}
	
	/// <summary>
	/// Picks the grid stop for a level from its slot within the floor divided by 3. Group 3 is
	/// folded into 2, so slots 9 to 11 share slots 6 to 8's stop. Level 29 gives (29 % 12) / 3 = 1.
	/// </summary>
	public void MoveToLevel(int levelNum) {
		int levNum = (levelNum % 12) / 3;
		if (levNum == 3)
			levNum = 2;
		_innerWindow[1].scroll.curPos = levNum;
		_innerWindow[1].Move(_innerWindow[1].cluePoints[levNum]);
	}
		
	/// <summary>
	/// Tints the current floor's highlight, then checks floors 1 to 3 against energyLevel. Reached
	/// floors are marked open and get light tints (and the grid is told when one of them is the
	/// current floor); the others get closed tints. Floor 0's button is not tinted here.
	/// </summary>
	public void Refresh() {
		images[curStage].planeObj.renderer.material.SetColor("_Color", openedChecked);
		for (int i = 1; i < 4; i++) {
			if (GlobalDataKeeper.energyAmount >= energyLevel[i]) {
				stageStatus[i] = true;
				
				if (i == curStage)
					((LevelSelectStage)_innerWindow[1]).stageOpened = true;
				
				images[i].planeObj.renderer.material.SetColor("_Color", openedChecked);
				buttons[i].planeObj.renderer.material.SetColor("_Color", openedUnChecked);
			}
			else {
				buttons[i].planeObj.renderer.material.SetColor("_Color", closedUnChecked);
				images[i].planeObj.renderer.material.SetColor("_Color", closedChecked);
			}
		}
		// CheckOpened runs last, so the progress text sees the updated stageStatus.
		CheckOpened();
	}
		
	/// <summary>
	/// Restores the per-floor overlays that Hide and earlier moves switched off, based on
	/// prevPoint.
	/// </summary>
	public override void Show() {
		base.Show();
		// The next floor's name is shown only if a next floor exists and is locked.
		if (prevPoint < 3) {
			((LevelSelectInner)_innerWindow[0]).texts[8].Text = stageNames[prevPoint + 1];
			if (!stageStatus[prevPoint + 1])
				((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled = true;
			else
				((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled = false;
		}
		else {
			((LevelSelectInner)_innerWindow[0]).texts[8]._textObj.renderer.enabled = false;
		}
			
		// Floor 0's highlight is switched off first, then the current floor's is switched on, so
		// floor 0 stays lit only when it is the current floor.
		clueImages[0].planeObj.renderer.enabled = false;
		clueImages[prevPoint].planeObj.renderer.enabled = true;
		
		// The previous floor's name is set when one exists, but the text stays hidden.
		if (prevPoint > 0) {
			((LevelSelectInner)_innerWindow[0]).texts[7].Text = stageNames[prevPoint - 1];
		}
		((LevelSelectInner)_innerWindow[0]).texts[7]._textObj.renderer.enabled = false;
		
		// On the last floor there is no next threshold, so the energy icon and text are hidden.
		if (prevPoint == 3) {
			((LevelSelectInner)_innerWindow[0]).images[5].planeObj.renderer.enabled = false;
			((LevelSelectInner)_innerWindow[0]).texts[6]._textObj.renderer.enabled = false;
		}

		// Clears the rendering flags of all inner pieces, then switches on the renderers of the
		// current floor's pair only.
		images[10].rendering = false;
		images[11].rendering = false;
		images[12].rendering = false;
		images[13].rendering = false;
		
		images[14].rendering = false;
		images[15].rendering = false;
		images[16].rendering = false;
		images[17].rendering = false;
		
		images[10 + prevPoint].planeObj.renderer.enabled = true;
		images[14 + prevPoint].planeObj.renderer.enabled = true;
	}
}
