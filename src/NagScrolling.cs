using UnityEngine;

public class NagScrolling : BaseWindow {
	public float deltaX;
	private float prevX;

	public NagScrolling() {

		//Calculating clue points of pages
		this.cluePoints = new Vector2[5];
		// Screens near a 3:2 aspect ratio (between 1.48 and 1.52) use a 685-pixel page step; all
		// others use 610.
		if ((((float) Screen.width) / ((float) Screen.height)) > 1.48f && (((float) Screen.width) / ((float) Screen.height)) < 1.52f )
		{
			this.cluePoints[0] = new Vector2(0f, 0f);
			this.cluePoints[1] = new Vector2(CommonInterface.XToPercent(-685f), 0f);
			this.cluePoints[2] = new Vector2(CommonInterface.XToPercent(-1370f), 0f);
			this.cluePoints[3] = new Vector2(CommonInterface.XToPercent(-2060f), 0f);
			this.cluePoints[4] = new Vector2(CommonInterface.XToPercent(-2750f), 0f);
			deltaX = 685f;
		} else
		{
			this.cluePoints[0] = new Vector2(0f, 0f);
			this.cluePoints[1] = new Vector2(CommonInterface.XToPercent(-610f), 0f);
			this.cluePoints[2] = new Vector2(CommonInterface.XToPercent(-1220f), 0f);
			this.cluePoints[3] = new Vector2(CommonInterface.XToPercent(-1830f), 0f);
			this.cluePoints[4] = new Vector2(CommonInterface.XToPercent(-2440f), 0f);
			deltaX = 610f;
		}
		// minPos is the last page's place in both branches (the pages are 610 apart). The 3:2 clue
		// points are larger because the scroll's final snap lands each at 1024 * scale /
		// Screen.width of its value (about 0.89 at 3:2): -2750 settles near -2444, held at -2440.
		minPos = new Vector2(CommonInterface.XToPercent(-2440f), 0f);
		maxPos = new Vector2(0f, 0f);

		//Create the images
		this.images = new BaseImage[5];
		this.images[0] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_page_1"], CommonInterface.imagesDict["page_1"], false);
		this.images[1] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_page_2"], CommonInterface.imagesDict["page_2"], false);
		this.images[2] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_page_3"], CommonInterface.imagesDict["page_3"], false);
		this.images[3] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_page_4"], CommonInterface.imagesDict["page_4"], false);
		this.images[4] = new BaseImage(NagController.mat[1], CommonInterface.textureDict["nag_page_5"], CommonInterface.imagesDict["page_5"], false);

		//Create the object from one element Scroll
		this.oneElementScroll = new OneElementScroll(new Rect(0.35f, 0.35f, 0.6f, 0.6f), this.cluePoints, this, false, true, 10);
	}

	public override void Update() {
		// currentPoint is read by Nag.Update every frame and must be refreshed here before that
		// check.
		this.currentPoint = this.oneElementScroll.Update();
	}
}
