/*
 * Shop window: builds its frame images, a stretchable buy button, a back arrow and five labels,
 * then a nested ShopScrolling carousel, and starts hidden. Each Update lets the carousel run; when
 * that changes the static curPoint, the name and description labels switch to the matching in-app
 * entry. The static price array is shared with ShopScrolling, which reads it while it is being
 * built.
 */
using UnityEngine;

public class Shop : BaseWindow
{
	/// <summary>
	/// Three price strings, one per carousel item; every Shop construction resets them to N/C.
	/// </summary>
	public static string[] price;
	private string[] inAppNames = new string[]{"Purchase a bulb with magic energy clots", "Purchase a tank with magic energy clots", "Purchase a beaker with magic energy clots"};
	private string[] inAppDescs = new string[]{"Purchase a bulb with magic energy clots", "Purchase a tank with magic energy clots", "Purchase a beaker with magic energy clots"};
	
	public Shop()
	{
		// price must be filled before ShopScrolling is created below, because its constructor
		// reads Shop.price.
		price = new string[3];
		price[0] = "N/C";
		price[1] = "N/C";
		price[2] = "N/C";
		
		images = new BaseImage[4];
		images[0] = new BaseImage(26, CommonInterface.textureDict["shop_top"], CommonInterface.imagesDict["shop_top"]);
		images[1] = new BaseImage(27, CommonInterface.textureDict["shop_bot"], CommonInterface.imagesDict["shop_bot"]);
		images[2] = new BaseImage(28, CommonInterface.textureDict["shop_left"], CommonInterface.imagesDict["shop_left"]);
		images[3] = new BaseImage(29, CommonInterface.textureDict["shop_rigth"], CommonInterface.imagesDict["shop_rigth"]);
		
		rubberButtons = new RubberButton[1];
		
		Rect[] texturesActive = {
			CommonInterface.textureDict["button_active_corner"], 
			CommonInterface.textureDict["button_active_centr"], 
		};
		
		
		Rect[] texturesClick = {
			CommonInterface.textureDict["button_active_corner_click"], 
			CommonInterface.textureDict["button_active_centr_click"], 
		};
		
		Rect[] texturesNotActive = {
			CommonInterface.textureDict["button_not_active_corner"], 
			CommonInterface.textureDict["button_not_active_centr"], 
		};
		
		Rect[] texturesOver = {
			CommonInterface.textureDict["button_corner_over"], 
			CommonInterface.textureDict["button_centr_over"], 
		};
		
		// Rows are the active, clicked, inactive and hover states, each a corner texture and a
		// centre texture.
		Rect[,] TexturesForRButton = {
			{texturesActive[0],texturesActive[1]}, 
			{texturesClick[0],texturesClick[1]}, 
			{texturesNotActive[0],texturesNotActive[1]}, 
			{texturesOver[0],texturesOver[1]}, 
		};
		
		
		rubberButtons[0] = new RubberButton(new int[4]{0, 0, 0, 46}, TexturesForRButton, CommonInterface.buttonsDict["button_active_centr"], CommonInterface.XToPercent(526/CommonInterface.currentGraphicPack) , CommonInterface.ButtonState.Normal, BuyClick);
		
		buttons = new BaseButton[1];
		buttons[0] = new BaseButton(2, new Rect[]{CommonInterface.textureDict["strelka_new"], CommonInterface.textureDict["strelka_pressed"]}, CommonInterface.buttonsDict["strelka_new"], true, CommonInterface.ButtonState.Normal, BackClick);
		
		texts = new BaseText[5];
		texts[0] = new BaseText("buy", CommonInterface.buttonsDict["buy"], 0, new Color(0.35686275f, 0.13333334f, 0.02745098f));
		texts[0]._textObj.transform.Translate(0f, 0f, -1f);
		
		texts[1] = new BaseText("Shop", CommonInterface.imagesDict["shop_name"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f));
		// curPoint here is the static field, already 1 from its initializer, so these labels start
		// on the middle entry.
		texts[2] = new BaseText(inAppNames[curPoint], CommonInterface.imagesDict["shop_text1"], 1, new Color(0f, 0f, 0.4f));
		texts[3] = new BaseText(inAppDescs[curPoint], CommonInterface.imagesDict["shop_text2"], 1, new Color(0f, 0f, 0.4f));
		texts[4] = new BaseText(GlobalDataKeeper.energyAmount.ToString(),  CommonInterface.textsDict["shop_energy"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f));
		
		_innerWindow = new BaseWindow[1];
		_innerWindow[0] = new ShopScrolling();
		
		((ShopScrolling)_innerWindow[0]).parent = this;
		
		// Resets the shared index to the middle item, matching the carousel's starting position of
		// 1.
		curPoint = 1;
		
		Hide();
	}

	/// <summary>
	/// Index into inAppNames and inAppDescs, so it must stay within 0–2; ShopScrolling writes it.
	/// </summary>
	public static int curPoint = 1;
	
	/// <summary>
	/// Refresh the level-select windows before switching to LevelSelect so they show current data.
	/// </summary>
	public void BackClick()
	{
		((LevelSelectStage)MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1]).Refresh();
		((LevelSelect)MenuController._windows[(int)MenuController.Windows.LevelSelect]).Refresh();
		MenuController.ChangeWindow((int)MenuController.Windows.LevelSelect);
	}
	
	public void BuyClick()
	{
		Debug.Log("BUY");
		Debug.Log("FFF");
		// Only logs and saves GlobalDataKeeper state through SaveXML.
		GlobalDataKeeper.SaveXML();
	}
	
	public override void Update()
	{
		// Escape acts like the back arrow.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			BackClick();
		}
		
		// Snapshot taken before the carousel update, so a change made by ShopScrolling can be
		// detected and the labels are rewritten only then.
		int prevPoint = curPoint;
		
		_innerWindow[0].Update();
		
		if(prevPoint != curPoint){
			texts[2].Text = inAppNames[curPoint];
			texts[3].Text = inAppDescs[curPoint];
		}
	}
}
