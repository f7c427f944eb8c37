/*
 * Plays a nine-page comic on a single textured plane, advancing every three seconds or on a
 * finished touch, with a caption for each page. Each page is a rect in CommonInterface.textureDict
 * drawn from one of the pages textures, chosen through materials; NextPage re-maps the plane's
 * texture scale, offset and size for it. After the last page it sets lastPage and
 * MenuController.loadingLevel, loads scene 0 and restores the cursor setting.
 */
using UnityEngine;

public class WinComics : MonoBehaviour
{
	private int currentPage;
	public Texture[] pages;
	/// <summary>
	/// Per page, the index into pages of the texture that holds that page's artwork.
	/// </summary>
	private int[] materials = new int[9];
	/// <summary>
	/// Per-page size multiplier applied on top of the rect size in NextPage.
	/// </summary>
	private float[] pageScale = new float[9];
	
	private BaseImage image;
	private BaseImage bg;
	private BaseText skip;
	private string[] txtComics = new string[9];
	public static bool lastPage;
	
	private float delay;
	private float _delay;
	private bool touchExisting;
	private Vector2 touchPos = new Vector2(0f, 0f);
	private BaseText phrase;
	
	public WinComics()
	{
	
	}
	
	private void Start()
	{
		// The cursor is shown opposite to isCursor during the comic; NextPage puts it back at the
		// end.
		Screen.showCursor = !GlobalDataKeeper.isCursor;
		
		delay = 3f;
		_delay = Time.time + delay;
		
		materials[0] = 0;
		materials[1] = 2;
		materials[2] = 1;
		materials[3] = 0;
		materials[4] = 0;
		materials[5] = 1;
		materials[6] = 2;
		materials[7] = 0;
		materials[8] = 0;
		
		pageScale[0] = 0.5f;
		pageScale[1] = 1.79f;
		pageScale[2] = 0.88f;
		pageScale[3] = 1.5f;
		pageScale[4] = 1.5f;
		pageScale[5] = 1.5f;
		pageScale[6] = 0.9f;
		pageScale[7] = 0.71f;
		pageScale[8] = 1f;
		
		
		txtComics[0] = "Far, far away in a magic tower...";
		txtComics[1] = "A powerful magician was carrying out his bizarre experiments...";
		txtComics[2] = "When he created a friend!";
		txtComics[3] = "That is how the cute and curious Tripp was born!";
		txtComics[4] = "One day, a little goofing off...";
		txtComics[5] = "…had big consequences!";
		txtComics[6] = "Tripp was thrown all the way to the bottom of the tower!";
		txtComics[7] = "Tripp was thrown all the way to the bottom of the tower!";
		txtComics[8] = "And that is where this adventure began!";
		
		
		currentPage = 0;
		image = new BaseImage(0, CommonInterface.textureDict["page_0"],  Vector3.zero, true, new Vector2(0.5f, 0.5f));
		image.Move(new Vector3(0.5f, 0.5f, 0f));
		
		bg = new BaseImage(0, CommonInterface.textureDict["black_bg"], Vector2.zero, true, new Vector2(2048f, 1536f));
		bg.Move(new Vector3(0.5f, 0.5f, 0f));
		
		skip = new BaseText("Skip", new Vector3(CommonInterface.XToPercent(900f), CommonInterface.YToPercent(50f), 10f), 3, new Color(1f, 1f, 1f, 1f));
		phrase = new BaseText(txtComics[currentPage], new Vector3(CommonInterface.XToPercent(512f), CommonInterface.YToPercent(50f), 1f), 0, new Color(1f, 1f, 1f, 1f));
	}
	
	public void NextPage()
	{
		// Update increments currentPage before calling here, so pages 1–8 are drawn by the else
		// branch and 9 ends the comic; page 0 is set up in Start.
		if(currentPage == 9)
		{
			image.planeObj.renderer.material.SetTexture("_MainTex", pages[0]);
			lastPage = true;
			MenuController.loadingLevel = 1;
			Application.LoadLevel(0);
			Screen.showCursor = GlobalDataKeeper.isCursor;
		} else {
			image.planeObj.renderer.material.SetTexture("_MainTex", pages[materials[currentPage]]);
			Debug.Log(materials[currentPage]);
			
			// The UV scale is the page rect's size divided by the source texture's width and
			// height, so that only the rect's region is shown.
			image.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(CommonInterface.textureDict["page_"+currentPage].width/image.planeObj.renderer.material.mainTexture.width, CommonInterface.textureDict["page_"+currentPage].height/image.planeObj.renderer.material.mainTexture.height));
			
			image.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(CommonInterface.textureDict["page_"+currentPage].x, CommonInterface.textureDict["page_"+currentPage].y));
				
			image.planeObj.transform.localScale = new Vector3(CommonInterface.textureDict["page_"+currentPage].width*0.1f*CommonInterface.scale * pageScale[currentPage], 1f,  CommonInterface.textureDict["page_"+currentPage].height*0.1f*CommonInterface.scale * pageScale[currentPage]);
			
			// Rotate adds to the current rotation, so page 5's -90 and page 6's +90 cancel out,
			// and pages 7 and 8 keep the orientation from before page 5.
			if(currentPage == 5)
			{
				image.planeObj.transform.Rotate(0f, -90f, 0f);
			}
			if(currentPage == 6)
			{
				image.planeObj.transform.Rotate(0f, 90f, 0f);
			}
			
			phrase.Text = txtComics[currentPage];
		}
	}
	
	private void Update()
	{	
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				touchPos = Input.GetTouch(0).position;
				touchExisting = true;
			}
		}
		
		// A tap also restarts the three-second timer, so the next page waits a full delay after
		// it.
		if(_delay <= Time.time || touchExisting)
		{
			_delay = Time.time + delay;
			currentPage++;
			NextPage();
			touchExisting = false;
		}
	}
}
