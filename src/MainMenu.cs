/*
 * Builds and drives the main menu window. The constructor lays out three images and two plain
 * buttons that switch windows through MenuController. It also adds two labelled rubber buttons for
 * starting and continuing a game, then locks Continue when no game has started and hides the
 * window. When called, Update gives hover feedback by testing the mouse against rectangles built
 * around each button, and routes the Escape key into the shared AreYouSure dialog. NewgameClick
 * and the Escape path set up that dialog in the same order: callback, text, collider, Show, then
 * current and previous window.
 */
using UnityEngine;

public class MainMenu : BaseWindow {
	/// <summary>
	/// Open sets show true and hide false, while Close and HideOptions set the reverse, so the two
	/// flags stay opposites.
	/// </summary>
	public static bool show = false;
	public static bool hide = true;
	/// <summary>
	/// action marks an open or close as started; Open and Close set it, and HideOptions clears it.
	/// </summary>
	private static bool action = false;
	/// <summary>
	/// frames is the number of steps an open or close is spread over, and count is reset to it each
	/// time one starts.
	/// </summary>
	private static int frames = 3;
	private static int count;
	/// <summary>
	/// deltaX is the change per step, baseScale divided by frames, and it is negative when closing.
	/// </summary>
	private static float deltaX;
	private static BaseImage scaleImage;
	private static float baseScale;
	private static float basePosition;

	public static bool newGame = false;

	public static bool fromMenu = false;

	public static bool first = true;
	private string checkOut;

	public MainMenu()
	{

		// The system cursor is shown only when GlobalDataKeeper.isCursor is false.
		Screen.showCursor = !GlobalDataKeeper.isCursor;

		// Create the images.
		this.images = new BaseImage[3];
		this.images[0] = new BaseImage(25, CommonInterface.textureDict["creTop"], CommonInterface.imagesDict["creTop"], false);
		this.images[1] = new BaseImage(24, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achBot"], false);
		this.images[2] = new BaseImage(7, CommonInterface.textureDict["plashka_extraz"], CommonInterface.imagesDict["plashka_extraz"], true);
		this.images[2].planeObj.transform.localScale = new Vector3(13.1f, 5.95f, 6.5f);
		count = frames;

		// Create the buttons. New version we have only two buttons
		this.buttons = new BaseButton[2];
		// Both plain buttons use material 46 and three state rects each, and their clicks only
		// switch windows through MenuController.
		this.buttons[0] = new BaseButton(46, new Rect[]{CommonInterface.textureDict["credits"], CommonInterface.textureDict["credits_click"], CommonInterface.textureDict["credits_over"]}, CommonInterface.imagesDict["extraz_img"], true, CommonInterface.ButtonState.Normal, CreditsClick);
		buttons[1] = new BaseButton(46, new Rect[]{CommonInterface.textureDict["flags"], CommonInterface.textureDict["flags_click"], CommonInterface.textureDict["flags_over"]}, CommonInterface.buttonsDict["game_center"], true, CommonInterface.ButtonState.Normal, LanguageClick);

		this.rubberButtons = new RubberButton[2];

		Rect[] activeImages = new Rect[] { CommonInterface.textureDict["button_active_corner"], CommonInterface.textureDict["button_active_centr"] };
		Rect[] activeClickImages = new Rect[] { CommonInterface.textureDict["button_active_corner_click"], CommonInterface.textureDict["button_active_centr_click"] };
		Rect[] notActiveImages = new Rect[] { CommonInterface.textureDict["button_not_active_corner"], CommonInterface.textureDict["button_not_active_centr"] };
		Rect[] overImages = new Rect[] { CommonInterface.textureDict["button_corner_over"], CommonInterface.textureDict["button_centr_over"] };
		// Rows are button states and columns are the corner and centre pieces; both rubber buttons
		// share this one table.
		Rect[,] rects = new Rect[4, 2];
		rects[0, 0] = activeImages[0];
		rects[0, 1] = activeImages[1];
		rects[1, 0] = activeClickImages[0];
		rects[1, 1] = activeClickImages[1];
		rects[2, 0] = notActiveImages[0];
		rects[2, 1] = notActiveImages[1];
		rects[3, 0] = overImages[0];
		rects[3, 1] = overImages[1];
		// One material per state row of rects below; the not-active row takes material 0.
		int[] textureNos = new int[] { 46, 46, 0, 46 };
		// Both rubber buttons get the same width, XToPercent of 608 divided by the graphics pack
		// factor; only their position and click handler differ.
		this.rubberButtons[0] = new RubberButton(textureNos, rects, CommonInterface.buttonsDict["main_btn_t"], CommonInterface.XToPercent(608 / CommonInterface.currentGraphicPack), CommonInterface.ButtonState.Normal, new RubberButton.ClickFunction(this.NewgameClick), false);
		this.rubberButtons[1] = new RubberButton(textureNos, rects, CommonInterface.buttonsDict["main_btn_b"], CommonInterface.XToPercent(608 / CommonInterface.currentGraphicPack), CommonInterface.ButtonState.Normal, new RubberButton.ClickFunction(this.ContinueClick), false);

		this.texts = new BaseText[2];
		// The labels are separate text objects at their own keys, so ResetContinue must grey
		// texts[1] by hand to match a locked Continue.
		this.texts[0] = new BaseText("New game", CommonInterface.buttonsDict["main_btn_t_text"], 0, new Color(0.35686275f, 0.13333334f, 0.02745098f, 1f));
		this.texts[1] = new BaseText("Continue", CommonInterface.buttonsDict["main_btn_b_text"], 0, new Color(0.35686275f, 0.13333334f, 0.02745098f, 1f));

		// ResetContinue reads rubberButtons[1] and texts[1], so it can only run after both arrays
		// are filled.
		ResetContinue();

		Hide();
	}

	public void LanguageClick() {

		MenuController.ChangeWindow((int)MenuController.Windows.LanguageSelect);
	}

	public void CreditsClick() {

		MenuController.ChangeWindow((int)MenuController.Windows.Credits);
	}

	private void Callback(string arg1, object arg2) {
	}

	public void NagClick() {
        Application.LoadLevel(58);
	}

	private void TwitterClick() {
	}

	private void FacebookClick() {
	}

	private void GameCenterClick() {
	}

	private void MoregameClick() {
	}

	private void InviteFriendClick() {

		this.checkOut = LanguageController.Translate("Check out this game!") + "%20http://itunes.apple.com/app/APP_ID";
		string url = "mailto:?subject=" + LanguageController.Translate("Game") + "&body=" + this.checkOut;
		Application.OpenURL(url);
	}

	private void NewsletterClick() {
	}

	public void NewgameClick() {
		// A started game asks for confirmation first; otherwise StartNewGame runs at once with no
		// dialog.
		if (GlobalDataKeeper.isStarted) {
			// AreYouSure.function is a static slot that the Escape path in Update also uses, so
			// each caller sets its own callback before showing the dialog.
			AreYouSure.function = new AreYouSure.Function(StartNewGame);
			// texts[2] holds the dialog's message and images[6] carries the collider enabled
			// before Show; the Escape path uses the same indices.
			MenuController._windows[(int)MenuController.Windows.AreYouSure].texts[2].Text = LanguageController.Translate("Are you sure you want to start a new game? The game progress will be lost!");
			MenuController._windows[(int)MenuController.Windows.AreYouSure].images[6].planeObj.GetComponent<BoxCollider>().enabled = true;
			MenuController._windows[(int)MenuController.Windows.AreYouSure].Show();
			// AreYouSure is the shared confirmation dialog; recording the previous window as
			// MainMenu lets it return to the main menu on cancel.
			MenuController.currentWindow = (int)MenuController.Windows.AreYouSure;
            MenuController.prevWindow = (int)MenuController.Windows.MainMenu;
		}
		else {
			StartNewGame();
		}
	}

	public void StartNewGame() {
		// Reset highscore
		GlobalDataKeeper.isStarted = true;
		GlobalDataKeeper.init();
		
		// The scene index 54 goes into MenuController.loadingLevel and the newGame and fromMenu
		// flags are set before scene 0 is loaded, so they are already in place when that load
		// starts.
		MenuController.loadingLevel = 54;
		newGame = true;
		fromMenu = true;
        Application.LoadLevel(0);	
	}

	public void ContinueClick() {
		first = false;
		
		int level = 0;
		int lastActiveLevel = 0;
		// Scans the first 48 level slots and stops at the first negative status, leaving
		// lastActiveLevel at the index before it. Example: statuses non-negative up to 12 with 13
		// negative give 12. A negative status at slot 0 leaves it at 0, and no negative status
		// gives 47.
		for (level = 0; level < 48; level++) {
			if (GlobalDataKeeper.levelStatus[level] < 0) {
				break;
			}
			lastActiveLevel = level;
		}
		
		// Twelve levels per stage: level 11 gives stage 0, level 12 gives stage 1 and level 47
		// gives stage 3.
		int stage = lastActiveLevel / 12;
		
		((LevelSelect)MenuController._windows[(int)MenuController.Windows.LevelSelect]).MoveToStage(stage);
		
		((LevelSelectStage)MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1]).Refresh();

		// The stage is moved to and the inner stage window refreshed before the switch, and that
		// inner window's Update is then called directly after it.
		MenuController.ChangeWindow((int)MenuController.Windows.LevelSelect);
		MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1].Update();
	}

	public void ShopClick() {
		MenuController.ChangeWindow((int)MenuController.Windows.Shop);
	}

	public void Void()
	{}

	public void ResetContinue ()
	{
		// This only ever locks. When a game has started nothing here changes the button, and the
		// hover loop in Update never moves a locked button back to Normal.
		if (!GlobalDataKeeper.isStarted)
		{
			this.rubberButtons[1].ChangeState(CommonInterface.ButtonState.Lock);
			// The Continue label is greyed to half intensity to match the locked button.
			this.texts[1]._textObj.GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public static void OptionsClick()
	{
		MenuController.ChangeWindow((int)MenuController.Windows.Options);
	}

	private void QuitGame() {
		Application.Quit();
	}

	public void Update () {
		// Hover handling is skipped while the Options window reports isHere, so the buttons keep
		// their last state underneath it.
		if (!((Options)MenuController._windows[(int)MenuController.Windows.Options]).isHere) {
			for (int i = 0; i < 2; i++) {
				// Both plain buttons use the creditsBtn size in screen pixels, in a rectangle
				// centred on the collider's transform position that is compared with
				// Input.mousePosition.
				float width = Screen.width * CommonInterface.XToPercent(CommonInterface.whDict["creditsBtn"].x);
				float height = Screen.height * CommonInterface.YToPercent(CommonInterface.whDict["creditsBtn"].y);
				float x = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - width * 0.5f;
				float y = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - height * 0.5f;
				Rect itemRect = new Rect(x, y, width, height);
				
				// Active takes priority over hover: an Active button keeps its state whether or
				// not the mouse is over it.
				if (itemRect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[i]._state != CommonInterface.ButtonState.Active) {
					buttons[i].ChangeState(CommonInterface.ButtonState.Over);
				} else if (buttons[i]._state != CommonInterface.ButtonState.Active) {
					buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
				}
			}
			for (int i = 0; i < 2; i++) {
				// Half the width is the horizontal distance from the collider centre to the first
				// corner image, so the rect runs from that corner to the same distance on the far
				// side. Example: a collider at x 500 and a corner at 380 give a half-width of 120
				// and a rect from 380 to 620. The height is 82 units converted to screen pixels.
				float itemWidth = rubberButtons[i].collider.transform.position.x - rubberButtons[i].images[0].images[0].planeObj.transform.position.x;
				float itemHeight = Screen.height * CommonInterface.YToPercent(82f);
				float x = rubberButtons[i].collider.transform.position.x - itemWidth;
				float y = rubberButtons[i].collider.transform.position.y - itemHeight / 2f;
				float width = itemWidth * 2f;
				float height = itemHeight;
				Rect itemRect = new Rect(x, y, width, height);
				
				// Locked and Active rubber buttons are left alone in both branches.
				if (itemRect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && rubberButtons[i]._state != CommonInterface.ButtonState.Lock && rubberButtons[i]._state != CommonInterface.ButtonState.Active) {
					rubberButtons[i].ChangeState(CommonInterface.ButtonState.Over);
				}
				else if (rubberButtons[i]._state != CommonInterface.ButtonState.Lock && rubberButtons[i]._state != CommonInterface.ButtonState.Active) {
					rubberButtons[i].ChangeState(CommonInterface.ButtonState.Normal);
				}
			}
		}

		// ask to quit the game if user taps the back key
		if (Input.GetKeyDown (KeyCode.Escape) && !MenuController.backClicked && !((Options)MenuController._windows[(int)MenuController.Windows.Options]).isHere) {
			// Escape is ignored when MenuController.backClicked is already set or Options is open;
			// isFromMain is set before the dialog is shown.
			MenuController.isFromMain = true;
			AreYouSure.function = new AreYouSure.Function(QuitGame);
			MenuController._windows[(int)MenuController.Windows.AreYouSure].texts[2].Text = LanguageController.Translate("Do you really want to leave the game?");
			MenuController._windows[(int)MenuController.Windows.AreYouSure].images[6].planeObj.GetComponent<BoxCollider>().enabled = true;
			MenuController._windows[(int)MenuController.Windows.AreYouSure].Show();
			MenuController.currentWindow = (int)MenuController.Windows.AreYouSure;
            MenuController.prevWindow = (int)MenuController.Windows.MainMenu;
		}

		// backClicked is cleared at the end of every call, so it blocks the Escape check for the
		// current call only.
		MenuController.backClicked = false;
	}
	
	public static void Open() {
		MainMenu.action = true;
		// Opening steps upward: with frames at 3 and a baseScale of 1.2, deltaX is 0.4 per step
		// over 3 steps.
		MainMenu.deltaX = MainMenu.baseScale / MainMenu.frames;
		MainMenu.count = MainMenu.frames;
		MainMenu.show = true;
		MainMenu.hide = false;
	}
	
	public static void Close() {
		MainMenu.action = true;
		// Closing uses the same size of step with the sign flipped, for example -0.4 for the same
		// baseScale.
		MainMenu.deltaX = MainMenu.baseScale * -1f / MainMenu.frames;
		MainMenu.count = MainMenu.frames;
		MainMenu.show = false;
		MainMenu.hide = true;
	}
	
	/// <summary>
	/// Jumps straight to the hidden state: action is cleared rather than set, so no closing
	/// animation with deltaX is started.
	/// </summary>
	public void HideOptions() {
		MainMenu.show = false;
		MainMenu.hide = true;
		MainMenu.action = false;
		MainMenu.count = MainMenu.frames;
	}
}
