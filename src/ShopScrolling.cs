/*
 * Horizontal carousel inside the shop showing three items, each with a glow, a plate and a price
 * label. OneElementScroll handles movement between three clue points and returns an index; Update
 * copies any non-negative index into Shop.curPoint, so the parent can update its texts.
 */
using UnityEngine;

public class ShopScrolling : BaseWindow
{
	private OneElementScroll oneElementScroll;
	
	public Shop parent;
	
	public ShopScrolling()
	{
		// Index 1 is the zero offset, the centred item, which is where the scroll starts below.
		cluePoints = new Vector2[3] {
			new Vector2(CommonInterface.XToPercent(480/CommonInterface.currentGraphicPack), 0f), 
			new Vector2(0f, 0f), 
			new Vector2(CommonInterface.XToPercent(-480/CommonInterface.currentGraphicPack), 0f)
		};
		
		minPos = new Vector2(CommonInterface.XToPercent(-480/CommonInterface.currentGraphicPack), 0f);
		maxPos = new Vector2(CommonInterface.XToPercent(480/CommonInterface.currentGraphicPack), 0f);
		
		images = new BaseImage[6];
		images[0] = new BaseImage(6, CommonInterface.textureDict["shine_green"], CommonInterface.imagesDict["shine_green"]);
		images[1] = new BaseImage(7, CommonInterface.textureDict["shine_viol"], CommonInterface.imagesDict["shine_viol"]);
		images[2] = new BaseImage(6, CommonInterface.textureDict["shine_pink"], CommonInterface.imagesDict["shine_pink"]);
		
		images[3] = new BaseImage(1, CommonInterface.textureDict["plashka"], CommonInterface.imagesDict["plashka_1"]);
		images[4] = new BaseImage(1, CommonInterface.textureDict["plashka"], CommonInterface.imagesDict["plashka_3"]);
		images[5] = new BaseImage(1, CommonInterface.textureDict["plashka"], CommonInterface.imagesDict["plashka_2"]);
		
		oneElementScroll = new OneElementScroll(new Rect(0.25f, 0.35f, 0.6f, 0.6f), cluePoints, this, false);
		// Both the current and the target position start at the centred item.
		oneElementScroll.curPos = oneElementScroll.nextPos = 1;
		
		texts = new BaseText[3];
		
		// Label order follows the plate images above: plate 1 gets price[0], plate 3 gets price[2]
		// and plate 2 gets price[1]. The strings are the ones present at construction.
		texts[0] = new BaseText(Shop.price[0],  CommonInterface.imagesDict["txtplashka_1"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f));
		texts[1] = new BaseText(Shop.price[2],  CommonInterface.imagesDict["txtplashka_3"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f));
		texts[2] = new BaseText(Shop.price[1],  CommonInterface.imagesDict["txtplashka_2"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f));
	}

	private int curPoint = 1;

	public override void Update ()
	{
		curPoint = oneElementScroll.Update();
 
		// A negative result leaves Shop.curPoint unchanged.
		if(curPoint >= 0)
		{
			Shop.curPoint = curPoint;
		}	
	}
}
