/*
 * Spawns two preloader images hidden. When MainMenu.fromMenu is set, it shows them, starts an
 * async load of level 54 and clears the flag. Update switches to level 59 with a blocking load as
 * soon as Comics.lastPage or LevelSelect.levelLoading is set.
 */
using UnityEngine;

public class Preloader : MonoBehaviour
{
	private BaseImage bg1;
	private BaseImage bg2;
	public static int material1;
	public static int material2;
	void Start () 
	{

		bg1=new BaseImage(material1, //material
		                  CommonInterface.textureDict["preloaderbot"], //texture
		                  Vector3.zero, //Position
		                  true); //Mode spawn
		// The bottom image goes to x 0.5, y one sixth, and the top image to x 0.5, y two thirds.
		// Both are then moved -1 on z.
		bg1.Move(new Vector3(0.5f,1.0f/6.0f,0));
		bg1.planeObj.transform.Translate(0,0,-1);
		
		bg2=new BaseImage(material2, //material
		                  CommonInterface.textureDict["preloadertop"], //texture
		                  Vector3.zero, //Position
		                  true); //Mode spawn
		bg2.Move(new Vector3(0.5f,2.0f/3.0f,0));
		bg2.planeObj.transform.Translate(0,0,-1);

		bg1.planeObj.renderer.enabled=false;
		bg2.planeObj.renderer.enabled=false;

		if(MainMenu.fromMenu)
		{
			bg1.planeObj.renderer.enabled=true;
			bg2.planeObj.renderer.enabled=true;
			Application.LoadLevelAsync(54);
			MainMenu.fromMenu=false;
			
		}

	}
	
	void Update () 
	{
		if(Comics.lastPage || LevelSelect.levelLoading)
		    Application.LoadLevel(59);



	}
}
