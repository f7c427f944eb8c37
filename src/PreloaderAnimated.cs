/*
 * Loading screen that picks the next level from static flags set by other screens. On the first
 * launch it shows one full-screen image, swaps to a second after 2 seconds, and loads level 57
 * from 3.5 seconds on. On later launches it shows the preloader images and a Loading caption.
 * Update checks WinComics.lastPage, LevelSelect.levelLoading and MainMenu.fromMenu in that order;
 * the first one set loads MenuController.loadingLevel and clears its flag.
 */
using UnityEngine;

public class PreloaderAnimated : MonoBehaviour
{
	private BaseImage bg1;
	private BaseImage bg2;
	private BaseText loading;

	public Material[] materials;
	
	private AsyncOperation async = null;
	
	private int cur, count;

	private float timer;

	void Start () 
	{
		// The system cursor is shown only when the custom cursor option is off.
		Screen.showCursor =!GlobalDataKeeper.isCursor;
		
	
		timer = 0.0f;
		
		
        if(GlobalDataKeeper.isFirstLaunch)
        {
			Screen.autorotateToPortrait=false;
			Screen.autorotateToPortraitUpsideDown=false;
		
			// The materials array needs at least four entries. A first launch uses entries 2 and
			// 3, and every other launch uses 0 and 1.
			bg2=new BaseImage(materials[2], //material
				              new Rect(0,0,1024,768),
			                  new Vector3(CommonInterface.XToPercent(512),
				              		CommonInterface.YToPercent(384), 4.0f), //Position
			                  false); //Mode spawn
		
			bg1=new BaseImage(materials[3], //material
				          new Rect(0,0,1024,768),
			                  new Vector3(CommonInterface.XToPercent(512),
				              		CommonInterface.YToPercent(384), 4.0f), //Position
			                  false); //Mode spawn
            bg2.rendering = false;
            bg2.planeObj.renderer.enabled = false;
            bg1.rendering = true;
            bg1.planeObj.renderer.enabled = true;
			
        }
        else
        {

//backs on winComics 
		bg1=new BaseImage(materials[0], //material
		                  CommonInterface.textureDict["preloaderbot"], //texture
		                  CommonInterface.imagesDict["achBot"], //pos
		                  true); //Lock
		
		bg2=new BaseImage(materials[1], //material
		                  CommonInterface.textureDict["preloadertop"], //texture
		                  CommonInterface.imagesDict["creTop"], //pos
		                  true); //Lock
		
		loading = new BaseText("Loading",
		                       new Vector3(CommonInterface.XToPercent(512),CommonInterface.YToPercent(90),1), //Position
		                       0,
		                       new Color(0,0,0,1));

		}
	    
	}
	
	
	//Главный цикл отрисовки игры
	void Update () 
	{
		// count counts frames since Start and timer counts seconds. Both are read only by the
		// timed branches below.
		count++;
		timer += Time.deltaTime;
		// Clears both comic flags after requesting the load, so the next scene does not see
		// lastPage still set.
		if (WinComics.lastPage) {
						LoadLevel ();
						WinComics.lastPage=false;
						Comics.lastPage=false;
						} else
			if (LevelSelect.levelLoading) {
						LoadLevel ();
						LevelSelect.levelLoading = false;
				}

			else if (MainMenu.fromMenu) {
				LoadLevel();
				MainMenu.fromMenu=false;
						
		}
        else if (GlobalDataKeeper.isFirstLaunch)
        {
            // Between 2 and 3.5 seconds the second image replaces the first. From 3.5 seconds on,
            // LoadLevel(57) is requested on each frame, and after ten frames Comics.lastPage is
            // also cleared and the request repeated.
            if (timer >= 2f)
            {
                if(timer >=3.5f)
                {
                LoadLevel(57);
                    if(count>10)
                    {
                        Comics.lastPage=false;
                LoadLevel(57);
                    }
                }
                
                bg1.rendering = false;
                bg1.planeObj.renderer.enabled = false;
                bg2.rendering = true;
                bg2.planeObj.renderer.enabled = true;
            }
        }
        else
        {
            // On a normal launch with no flag set, Comics.lastPage is cleared every frame and
            // level 57 is requested once the timer reaches 3 seconds.
            Comics.lastPage = false;
            if (timer >= 3f)
            {
                LoadLevel(57);
            }
        }
			
	}

	//Loading Level
	void LoadLevel()
	{
	// Loads whichever level index MenuController.loadingLevel holds, using a blocking load.
	Application.LoadLevel(MenuController.loadingLevel);
	}

	void LoadLevel(int level)
	{
		Application.LoadLevel(level);
	}
}
