/*
 * Shows a five-page window whose page art changes in step with a horizontal scroll held in an
 * inner NagScrolling window. The constructor builds a background, the content images and one
 * indicator per page. It hides everything but the background, maps each page to four images in
 * pageImages and shows page 0. Update reads the inner window's currentPoint to hide the page while
 * the scroll moves, step currentPage toward a settled page, and show the page again once the
 * scroll is still. It writes NagController.touched, forward and delay and reads
 * NagController.move.
 */
using UnityEngine;
using System;


public class Nag : BaseWindow {

	/// <summary>
	/// currentPage is static, so every Nag instance shares it; the constructor resets it to 0
	/// through SwitchPage.
	/// </summary>
	public static int currentPage;
	public static int totalPages = 5;

	/// <summary>
	/// There is one row per page with four images each: content in slots 0 to 2 and the page
	/// indicator in slot 3. Pages with only two content images list one of them twice, so showing
	/// or hiding that image just happens twice with the same result.
	/// </summary>
	private BaseImage[,] pageImages;

	public Nag() {

		// main window with buttons
		//Create images
		this.images = new BaseImage[18];
		// images[0] is the background and stays visible, because the hiding loop below starts at
		// index 1.
		this.images[0] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_back"], CommonInterface.imagesDict["nag_back"], true);

		//Page 1
		this.images[1] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_stuff_1_1"], CommonInterface.imagesDict["nag_stuff_1_1"], true);
		this.images[2] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_stuff_1_2"], CommonInterface.imagesDict["nag_stuff_1_2"], true);
		//Page 2
		this.images[3] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_2_1"], CommonInterface.imagesDict["nag_stuff_2_1"], true);
		this.images[4] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_stuff_2_2"], CommonInterface.imagesDict["nag_stuff_2_2"], true);
		this.images[5] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_stuff_2_3"], CommonInterface.imagesDict["nag_stuff_2_3"], true);
		//Page 3
		this.images[6] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_3_1"], CommonInterface.imagesDict["nag_stuff_3_1"], true);
		this.images[7] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_3_2"], CommonInterface.imagesDict["nag_stuff_3_2"], true);
		//Page 4
		this.images[8] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_4_1"], CommonInterface.imagesDict["nag_stuff_4_1"], true);
		this.images[9] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_4_2"], CommonInterface.imagesDict["nag_stuff_4_2"], true);
		this.images[10] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_4_3"], CommonInterface.imagesDict["nag_stuff_4_3"], true);
		//Page 5
		this.images[11] = new BaseImage(NagController.mat[2], CommonInterface.textureDict["nag_stuff_5_1"], CommonInterface.imagesDict["nag_stuff_5_1"], true);
		this.images[12] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_stuff_5_2"], CommonInterface.imagesDict["nag_stuff_5_2"], true);

		//Indicators
		this.images[13] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_indic_active"], CommonInterface.imagesDict["indic_1"], true);
		// All five indicators use the same active texture at different places; only the current
		// page's indicator is shown, so the visible one marks the page.
		this.images[14] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_indic_active"], CommonInterface.imagesDict["indic_2"], true);
		this.images[15] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_indic_active"], CommonInterface.imagesDict["indic_3"], true);
		this.images[16] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_indic_active"], CommonInterface.imagesDict["indic_4"], true);
		this.images[17] = new BaseImage(NagController.mat[0], CommonInterface.textureDict["nag_indic_active"], CommonInterface.imagesDict["indic_5"], true);

		//Hide All the Page Images
		for (int i = 1; i < 18; i++) {
			this.images[i].planeObj.GetComponent<Renderer>().enabled = false;
		}

		//Create Page Stuff Array
		this.pageImages = new BaseImage[totalPages,4];
		this.pageImages[0,0] = this.images[1];
		this.pageImages[0,1] = this.images[2];
		this.pageImages[0,2] = this.images[2];
		this.pageImages[0,3] = this.images[13];
		//Page 2
		this.pageImages[1,0] = this.images[3];
		this.pageImages[1,1] = this.images[4];
		this.pageImages[1,2] = this.images[5];
		this.pageImages[1,3] = this.images[14];
		//Page 3
		this.pageImages[2,0] = this.images[6];
		this.pageImages[2,1] = this.images[7];
		this.pageImages[2,2] = this.images[7];
		this.pageImages[2,3] = this.images[15];
		//Page 4
		this.pageImages[3,0] = this.images[8];
		this.pageImages[3,1] = this.images[9];
		this.pageImages[3,2] = this.images[10];
		this.pageImages[3,3] = this.images[16];
		//Page 5
		this.pageImages[4,0] = this.images[11];
		this.pageImages[4,1] = this.images[12];
		this.pageImages[4,2] = this.images[12];
		this.pageImages[4,3] = this.images[17];

		//Show First Page
		this.SwitchPage(0);

		//Create buttons
		this.buttons = new BaseButton[1];
		// The arrow button has only two state rects, normal and pressed.
		this.buttons[0] = new BaseButton(NagController.mat[3], new Rect[] { CommonInterface.textureDict["strelka_new"], CommonInterface.textureDict["strelka_pressed"] }, CommonInterface.buttonsDict["strelka_new"], true, CommonInterface.ButtonState.Normal, BackClick);

		//Create Rubber Buttons
		this.rubberButtons = new RubberButton[1];
		Rect[] activeImages = new Rect[] { CommonInterface.textureDict["button_active_corner"], CommonInterface.textureDict["button_active_centr"] };
		Rect[] activeClickImages = new Rect[] { CommonInterface.textureDict["button_active_corner_click"], CommonInterface.textureDict["button_active_centr_click"] };
		Rect[] notActiveImages = new Rect[] { CommonInterface.textureDict["button_not_active_corner"], CommonInterface.textureDict["button_not_active_centr"] };
		Rect[,] rects = new Rect[4, 2];
		rects[0, 0] = activeImages[0];
		rects[0, 1] = activeImages[1];
		rects[1, 0] = activeClickImages[0];
		rects[1, 1] = activeClickImages[1];
		rects[2, 0] = notActiveImages[0];
		rects[2, 1] = notActiveImages[1];
		rects[3, 0] = CommonInterface.textureDict["button_corner_over"];
		rects[3, 1] = CommonInterface.textureDict["button_centr_over"];
		// The rubber button takes its x from buy_full and its y from strelka_new, level with the
		// arrow button; the Buy full text below uses exactly the same position.
		this.rubberButtons[0] = new RubberButton(NagController.mat[4], rects, new Vector3(CommonInterface.buttonsDict["buy_full"].x, CommonInterface.buttonsDict["strelka_new"].y, 11f), CommonInterface.XToPercent(526 / CommonInterface.currentGraphicPack), CommonInterface.ButtonState.Normal, MoreGames);

		this.texts = new BaseText[1];
		this.texts[0] = new BaseText("Buy full", new Vector3(CommonInterface.buttonsDict["buy_full"].x, CommonInterface.buttonsDict["strelka_new"].y, 11f), 2, new Color(0.356862754f, 0.133333328f, 0.0274509806f, 1f));

		//Create Scrolling Window
		this._innerWindow = new BaseWindow[1];
		// Update reads _innerWindow[0] on every call, so the scroll window has to exist before the
		// first Update.
		this._innerWindow[0] = new NagScrolling();
	}

	/// <summary>
	/// Moves at most one page forward; at the last page it returns false and leaves currentPage
	/// unchanged.
	/// </summary>
	public bool NextPage(){
		if (currentPage + 1 < totalPages) {
			SwitchPage(currentPage+1);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Moves at most one page back; at page 0 it returns false and leaves currentPage unchanged.
	/// </summary>
	public bool PrevPage(){
		if (currentPage > 0) {
			SwitchPage(currentPage-1);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only currentPage's images are affected, and the other pages keep their current renderer
	/// state.
	/// </summary>
	public void HideCurrentStuff(){
		for (int i = 0; i < pageImages.GetLength(1); i++) {
			pageImages[currentPage,i].planeObj.GetComponent<Renderer>().enabled = false;
		}
	}

	public void ShowCurrentStuff(){
		for (int i = 0; i < pageImages.GetLength(1); i++) {
			pageImages[currentPage,i].planeObj.GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Only enables the target page and does not disable the previous one; in Update,
	/// HideCurrentStuff runs while the scroll moves, before the page changes. NagController.delay
	/// is reset to delayBase on every switch, including the first one in the constructor.
	/// </summary>
	private void SwitchPage(int page){
		for (int i = 0; i < pageImages.GetLength(1); i++) {
			pageImages[page,i].planeObj.GetComponent<Renderer>().enabled = true;
		}
		currentPage = page;
		NagController.delay = NagController.delayBase;
	}

	public override void Update() {
		// The first page image's position before the inner Update is kept, so movement during this
		// call can be detected.
		Vector3 prevPos = this._innerWindow[0].images[0].planeObj.transform.position;
		this._innerWindow[0].Update();
		// A currentPoint between -3 and 0 counts as a touch in progress; the current page is
		// hidden only if the scroll actually moved during this call.
		if(this._innerWindow[0].currentPoint > -3 && this._innerWindow[0].currentPoint < 0){
			NagController.touched = true;
			if(this._innerWindow[0].images[0].planeObj.transform.position != prevPos){
				//Hide only the Current Page stuff
				HideCurrentStuff();
			}
		}
		// A non-negative currentPoint that differs from currentPage is a target page. Only one
		// page is stepped per call, so going from page 1 to point 3 takes two calls: first 2, then
		// 3.
		if (this._innerWindow[0].currentPoint > -1 && this._innerWindow[0].currentPoint != currentPage) {
			if(this._innerWindow[0].currentPoint > currentPage){
				NextPage();
				// Reaching the last page turns forward off, and reaching page 0 turns it back on.
				if(currentPage == totalPages - 1){
					NagController.forward = false;
				}
			}else{
				PrevPage();
				if(currentPage == 0){
					NagController.forward = true;
				}
			}
			// touched is cleared once a page change has been handled.
			NagController.touched = false;
		}
		//Back to Showing again into the next page
		if (this._innerWindow[0].currentPoint == -3 && this._innerWindow[0].images[0].planeObj.transform.position == prevPos && !NagController.move){
			// A currentPoint of -3 with no movement this call and NagController.move false means
			// the scroll is at rest, so the current page's images are shown again.
			NagController.touched = false;
			//Show only the Current Page stuff
			ShowCurrentStuff();
		}
	}

	private void BackClick() {
		// lastLevel is set to 1 before scene 57 is loaded.
		GlobalDataKeeper.lastLevel = 1;
        Application.LoadLevel(57);
	}

	private void MoreGames() {
		Debug.Log("More Games");
	}

	private void Earn() {
		Debug.Log("Earn");
	}
}
