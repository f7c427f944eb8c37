/*
 * Plays a nine-page intro comic. Start builds the page planes, the caption and the Skip label.
 * Update then runs a per-frame cycle: it fades the page in, holds it for three seconds or until a
 * click, fades it out, and calls NextPage with the next index. NextPage loads page currentPage's
 * region of a shared sheet onto image. Once the index reaches 9, NextPage instead hides the comic,
 * raises the static lastPage flag and destroys this component. The flags isShowing, isShow and
 * isHiding mark fade-in, hold and fade-out.
 */
using UnityEngine;

public class Comics : MonoBehaviour
{
	/// <summary>
	/// Sheet index for each comic page: page i is drawn from pages[materials[i]], so several pages
	/// share one texture.
	/// </summary>
	int[] materials = new int[9];
	/// <summary>
	/// Per-page size factor multiplied into the plane scale in NextPage, e.g. page 1 is drawn 1.42
	/// times its rect size.
	/// </summary>
	float[] pageScale = new float[9];
	string[] txtComics = new string[9];
	
	/// <summary>
	/// Page being shown, 0 to 8; reaching 9 ends the comic in NextPage.
	/// </summary>
	int currentPage;
	
	public Texture[] pages;
	
	BaseImage image;
	BaseImage image_2;
	BaseImage bg;
	BaseText skip;
	
	/// <summary>
	/// delay is the hold time in seconds; _delay is the Time.time at which a fully shown page
	/// starts fading out on its own.
	/// </summary>
	float delay;
	float _delay;
	
	BaseText phrase;
	
	Ray ray;
	RaycastHit hit;
	
	/// <summary>
	/// isShowing means fading in, isHiding means fading out, and isShow means fully visible and
	/// counting down to _delay.
	/// </summary>
	bool isShowing;
	bool isHiding;
	bool isShow;
	
	float curAlpha;
	
	int curFrame;
	
	/// <summary>
	/// Alpha change per frame in both fades. A fade from 0 steps 0.3, 0.6, 0.9, 1.2, so the page is
	/// opaque after the fourth step and the hold starts on the frame after.
	/// </summary>
	float deltaAlpha = 0.3f;
	int showFrames = 100;
	
	/// <summary>
	/// Set when the comic ends; being static, it outlives the component destroyed in NextPage.
	/// </summary>
	public static bool lastPage = false;
	
	public BaseImage cursor;
	/// <summary>
	/// Half the cursor rect's size, used in Update to offset the drawn cursor from the mouse
	/// position.
	/// </summary>
	private float cursorW;
	private float cursorH;

	Vector2 touchPos = new Vector2(0.0f, 0.0f);
	/// <summary>
	/// Set by a mouse press and kept until the fade-out it starts has finished, so one click keeps
	/// the hide condition true across all the fade frames.
	/// </summary>
	private bool touchExisting;
	
	void Start()
	{
		// Custom cursor plane, drawn only when GlobalDataKeeper.isCursor is set; at the end
		// NextPage gives the system cursor the opposite setting.
		cursor = new BaseImage(3, CommonInterface.textureDict["cursor"], new Vector3(CommonInterface.XToPercent(Input.mousePosition.x),
				CommonInterface.YToPercent(Input.mousePosition.y), 1f),	true);
		cursorH = CommonInterface.textureDict["cursor"].height * 0.5f;
		cursorW = CommonInterface.textureDict["cursor"].width * 0.5f;
		cursor.rendering = GlobalDataKeeper.isCursor;
		cursor.planeObj.renderer.enabled = GlobalDataKeeper.isCursor;

		Preloader.material1 = 1;
		Preloader.material2 = 2;
		// Loads scene 55 additively over this one, after the Preloader material indices are set.
		Application.LoadLevelAdditive(55);
		
		delay = 3f;
		_delay = Time.time + delay;
		
		materials[0] = 0;
		materials[1] = 2;
		materials[2] = 1;
		materials[3] = 1;
		materials[4] = 0;
		materials[5] = 0;
		materials[6] = 2;
		materials[7] = 0;
		materials[8] = 0;
		
		pageScale[0] = 0.5f;
		pageScale[1] = 1.42f;
		pageScale[2] = 0.88f;
		pageScale[3] = 1.12f;
		pageScale[4] = 1.5f;
		pageScale[5] = 1.5f;
		pageScale[6] = 1.0f;
		pageScale[7] = 0.71f;
		pageScale[8] = 1.0f;
		
		txtComics[0] = "Far, far away in a magic tower...";
		txtComics[1] = "A powerful magician was carrying out his bizarre experiments...";
		txtComics[2] = "When he created a friend!";
		txtComics[3] = "That is how the cute and curious Tripp was born!";
		txtComics[4] = "One day, a little goofing off...";
		txtComics[5] = "...had big consequences!";		
		txtComics[6] = "Tripp was thrown all the way to the bottom of the tower!";
		txtComics[7] = "Tripp was thrown all the way to the bottom of the tower!";
		txtComics[8] = "And that is where this adventure began!";

		currentPage = 0;
		
		// image starts on the page_0 rect and is centred by Move; both page planes are then moved
		// 5 units along their local -z.
		image = new BaseImage(0, CommonInterface.textureDict["page_0"], new Vector3(0f,0f,3f), true, new Vector2(0.5f, 0.5f));
		image.Move(new Vector3(0.5f, 0.5f, 0f));
		image.planeObj.transform.Translate(0f, 0f, -5f);
		image_2 = new BaseImage(0, CommonInterface.textureDict["page_0"], new Vector3(0f,0f,3f), true, new Vector2(0.5f, 0.5f));
		image_2.planeObj.transform.Translate(0f, 0f, -5f);
		image_2.planeObj.renderer.enabled = false;
		
		// Black backdrop sized 2048 by 1536 and centred the same way as the page.
		bg = new BaseImage(0, CommonInterface.textureDict["black_bg"], Vector2.zero, true, new Vector2(2048, 1536));
		bg.Move(new Vector3(0.5f, 0.5f, 0f));
		bg.planeObj.transform.Translate(0f, 0f, -5f);
		
		skip = new BaseText();
		// Aspect ratios between 1.48 and 1.52 (e.g. 960x640 gives 1.5) put the caption at y 70 and
		// Skip at 690; any other ratio uses 50 and 730.
		if((float)Screen.width/(float)Screen.height > 1.48f && (float)Screen.width/(float)Screen.height < 1.52f)
		{
			phrase = new BaseText(txtComics[currentPage], new Vector3(CommonInterface.XToPercent(512), 
				CommonInterface.YToPercent(70), 1f), 0,	Color.white);
		
			skip = new BaseText("Skip", new Vector3(CommonInterface.XToPercent(850), 
				CommonInterface.YToPercent(690), 1f), 0, Color.white);
		}
		else
		{
			phrase = new BaseText(txtComics[currentPage], new Vector3(CommonInterface.XToPercent(512), 
				CommonInterface.YToPercent(50), 1f), 0,	Color.white);
		
			skip = new BaseText("Skip", new Vector3(CommonInterface.XToPercent(850), 
				CommonInterface.YToPercent(730), 1f), 0, Color.white);
		}

		// The collider lets the raycast in Update hit the Skip label.
		skip._textObj.AddComponent<BoxCollider>();
		
		// Page 0 starts transparent with isShowing set, so the first frames fade it in; NextPage
		// is not run for it, so it keeps the page_0 rect set at construction.
		image.planeObj.renderer.material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
		
		isShowing = true;
	}
	
	/// <summary>
	/// Applies currentPage to the plane, so callers set the index first (Update increments it,
	/// SkipComics sets 9). Index 9 hides the planes and texts, sets lastPage and destroys this
	/// component, which Unity carries out after the current frame.
	/// </summary>
	public void NextPage()
	{
		
		if(currentPage == 9)
		{
			image.planeObj.renderer.material.SetTexture("_MainTex", pages[0]);
			image.planeObj.renderer.enabled = false;
			bg.planeObj.renderer.enabled = false;
			skip._textObj.renderer.enabled = false;
			phrase._textObj.renderer.enabled = false;
			
			lastPage = true;
			Destroy(this);
			
			Screen.showCursor = !GlobalDataKeeper.isCursor;
		}
		else 
		{
			// Picks this page's sheet, then crops it. The scale is the page rect's size over the
			// sheet's pixel size, and the offset takes the rect's x and y as they are.
			image.planeObj.renderer.material.SetTexture("_MainTex", pages[materials[currentPage]]);
			
			image.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(CommonInterface.textureDict["page_" + currentPage.ToString()].width/image.planeObj.renderer.material.mainTexture.width, 
				CommonInterface.textureDict["page_" + currentPage.ToString()].height/image.planeObj.renderer.material.mainTexture.height));
		
			image.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(CommonInterface.textureDict["page_" + currentPage.ToString()].x, CommonInterface.textureDict["page_" + currentPage.ToString()].y));

			// Plane size is the rect size times 0.1, the global CommonInterface.scale and this
			// page's pageScale factor.
			image.planeObj.transform.localScale = new Vector3(CommonInterface.textureDict["page_" + currentPage.ToString()].width*0.1f*CommonInterface.scale*pageScale[currentPage], 1, CommonInterface.textureDict["page_" + currentPage.ToString()].height*0.1f*CommonInterface.scale*pageScale[currentPage]);
			
			// Pages 3 and 4 start from the angle of image_2, which is never turned: page 3 turns
			// the plane by -90 and page 4 sets it back, so showing a page again turns it no further.
			if(currentPage == 3)
			{
				image.planeObj.transform.rotation = image_2.planeObj.transform.rotation;
				image.planeObj.transform.Rotate(0f, -90, 0f);
			}
			if(currentPage == 4)
			{
				image.planeObj.transform.rotation = image_2.planeObj.transform.rotation;
			}
		
			// Shows again the caption that was hidden when the fade-out began, and starts the next
			// fade-in.
			phrase.Text = txtComics[currentPage];
			phrase._textObj.renderer.enabled = true;
			isShowing = true;
		}
	}
	
	void Update()
	{
		// The cursor plane follows the mouse, shifted right by half its width and down by half its
		// height.
		cursor.planeObj.transform.position = new Vector3(Input.mousePosition.x + cursorW, Input.mousePosition.y - cursorH, cursor.planeObj.transform.position.z);

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			MenuController.isFromMain = false;
			NextPage();
		}

		// A press anywhere sets touchExisting; a press on the Skip label ends the comic at once.
		if(Input.GetMouseButtonDown(0))
		{
			touchExisting = true;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if (hit.transform.gameObject == skip._textObj)
				{
					SkipComics();
					// The comic has ended; a fade-out at zero this frame must not turn past page 9.
					return;
				}
			}
		}
		
		// && binds tighter than ||, so the page hides when its hold time has run out while fully
		// shown, or on any press, even in the middle of a fade-in.
		if(_delay <= Time.time && isShow || touchExisting)
		{
			isHiding = true;
			phrase._textObj.renderer.enabled = false;
			isShow = false;
			if(isShowing)
			{
				isShowing = false;
			}
		}
		if(isHiding)
		{
			// Fade-out lowers alpha by 0.3 per frame until it is at or below 0, e.g. 1.0, 0.7,
			// 0.4, 0.1, -0.2; the following frame turns the page, and the next fade-in starts from
			// that alpha.
			if(image.planeObj.renderer.material.GetColor("_Color").a > 0f)
			{
				image.planeObj.renderer.material.SetColor("_Color", new Color(1f, 1f, 1f, image.planeObj.renderer.material.GetColor("_Color").a - deltaAlpha));
			}
			else
			{
				currentPage++;
				NextPage();
				touchExisting = false;
				isHiding = false;
			}
		}
		if(isShowing)
		{
			if(image.planeObj.renderer.material.GetColor("_Color").a < 1f)
			{
				image.planeObj.renderer.material.SetColor("_Color", new Color(1f, 1f, 1f, image.planeObj.renderer.material.GetColor("_Color").a + deltaAlpha));
			}
			else
			{
				// The page is opaque, so it holds, and the auto-advance timer restarts from now.
				isShowing = false;
				isShow = true;
				_delay = Time.time + delay;
			}
		}

	}
	
	/// <summary>
	/// Jumps straight to the end state by setting index 9 before NextPage.
	/// </summary>
	private void SkipComics()
	{
		currentPage = 9;
		NextPage();
	}
}
