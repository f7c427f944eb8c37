/*
 * Runs the menu scene. Awake loads the XML save once per process, picks a language from the system
 * setting when none is stored, and loads fonts for it. Start builds the window array and opens the
 * main menu, level select or a collection level, depending on whether this is a first launch. Each
 * LateUpdate updates the windows and turns the first touch, or the left mouse button, into a press
 * (TouchBegan) and a release (TouchEnd). Both raycast from the main camera and match the hit
 * object against buttons of the current window, the options window and the current window's inner
 * windows. Navigation and touch state live in static fields, so they outlast reloads of this
 * component.
 */
using System;
using UnityEngine;


public class MenuController : MonoBehaviour
{
		/// <summary>
		/// Order must match the Windows enum, because its values are used as window
		/// indices and cast to concrete types.
		/// </summary>
		public static BaseWindow[] _windows;
		/// <summary>
		/// Index into _windows, always a Windows value, and changed only through ChangeWindow here.
		/// </summary>
		public static int currentWindow;
		/// <summary>
		/// Set by ChangeWindow: Credits and LanguageSelect leave it unchanged, and AreYouSure
		/// resets it to MainMenu.
		/// </summary>
		public static int prevWindow;
		
		/// <summary>
		/// Plane object of the button hit on the last press. TouchEnd clears it every time, so a
		/// release without a fresh press cannot click anything.
		/// </summary>
		public static GameObject touchBtn = null;
		/// <summary>
		/// Index, within a window's buttons or rubberButtons array, of the last button whose state
		/// changed here; -1 after a release that hits nothing. The two arrays share index values.
		/// </summary>
		public static int btnNum;
		
		/// <summary>
		/// When false, LateUpdate skips TapSelect, so no presses or releases are handled.
		/// </summary>
		public static bool canTap = true;
		
		private Ray ray;
		private Ray rayOver;
		/// <summary>
		/// Filled by each successful raycast and then read by the CheckActive and CheckButtonEnd
		/// overloads, which run only inside a hit branch.
		/// </summary>
		private RaycastHit hit;
		public static bool newGame;
		
		/// <summary>
		/// Screen positions of the last press and release.
		/// </summary>
		private Vector2 beginTouch, endTouch;
		
	    public static int loadingLevel;
		
		public static int rateShown;
		/// <summary>
		/// Set to the startup time only on the first launch.
		/// </summary>
		public static float lastRateTime;
	    
		/// <summary>
		/// Prefix of the font resource paths built in ChangeFont.
		/// </summary>
		private static string fontName;

		private bool returnedFromLevel;     
		    
		public static bool backClicked;
		public static bool isFromMain;
	    void Awake()
		{
			GlobalDataKeeper.fileNameXML = Application.persistentDataPath + "/SaveMeFull.xml";
			
			returnedFromLevel = false;
			
			// Only the first launch loads the XML save. Any later Awake counts as coming back from
			// a level, so returnedFromLevel tells Start to reopen level select or collections
			// instead of the main menu.
			if (GlobalDataKeeper.isFirstLaunch)
			{
				lastRateTime = Time.time;
				GlobalDataKeeper.LoadXML();
		        GlobalDataKeeper.isFirstLaunch = false;	
			}
			else
				returnedFromLevel = true;
			
			Debug.Log(Application.persistentDataPath);
			
	        // None means no language is stored yet. Belarusian, Russian and Ukrainian all map to
	        // Russian, and any unlisted system language falls back to English; both
	        // LanguageController and the save data receive the result.
	        if (GlobalDataKeeper.language == LanguageController.langEnum.None)
	        {
	            switch (Application.systemLanguage)
	            {
                    case SystemLanguage.French:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.French;
	                    break;
                    case SystemLanguage.Belarusian:
                    case SystemLanguage.Russian:
                    case SystemLanguage.Ukrainian:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Russian;
	                    break;
                    case SystemLanguage.Chinese:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.SimplifiedChinese;
	                    break;
                    case SystemLanguage.Spanish:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Spanish;
	                    break;
                    case SystemLanguage.Korean:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Korean;
	                    break;
                    case SystemLanguage.German:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.German;
	                    break;
                    case SystemLanguage.Italian:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Italian;
	                    break;
                    case SystemLanguage.Japanese:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Japanese;
	                    break;
                    case SystemLanguage.Dutch:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.Dutch;
	                    break;
	                default:
	                    LanguageController.language = GlobalDataKeeper.language = LanguageController.langEnum.English;
	                    break;
                        
	            }
	        }
	        else
	        {
	            LanguageController.language = GlobalDataKeeper.language;
	        }
	        
	        // Runs after the language is settled, because the font prefix depends on it.
	        ChangeFont();

		}
	    
	    void Start()
	    {
	        if (Application.isLoadingLevel)
	            return;
			
			// Each black bar covers the area outside the 1024-wide layout. With Screen.width 1366
			// and scale 1, (1366-1024)/2 = 171, so each bar is 171 by 768; the left bar sits at x
			// = -171/1024/2 ≈ -0.083 and the right one at ≈ 1.083.
			BaseImage leftBlack = new BaseImage(0, CommonInterface.textureDict["black_pixel"], CommonInterface.imagesDict["left_black"], true ,new Vector2((Screen.width/CommonInterface.scale-1024f)/2f, 768));
			leftBlack.SetPosition(new Vector3(-(Screen.width/CommonInterface.scale-1024f)/2f/1024f/2f, CommonInterface.imagesDict["left_black"].y,CommonInterface.imagesDict["left_black"].z));
			BaseImage rightBlack = new BaseImage(0, CommonInterface.textureDict["black_pixel"], CommonInterface.imagesDict["right_black"], true ,new Vector2((Screen.width/CommonInterface.scale-1024f)/2f+2, 768));
			rightBlack.SetPosition(new Vector3(1+(Screen.width/CommonInterface.scale-1024f)/2f/1024f/2f, CommonInterface.imagesDict["left_black"].y,CommonInterface.imagesDict["left_black"].z));
			
	        loadingLevel = 0;

	        // Rebuilt on every Start, so windows are new objects each time the scene loads.
	        _windows = new BaseWindow[]
	                       {
	                           new MainMenu(),
	                           new LevelSelect(),
	                           new Options(),
							   new Credits(),
							   new LanguageSelect(),
							   new Collections(),
							   new Achievments(),
							   new Shop(),
							   new AreYouSure()
	                       };
			
			
			if (returnedFromLevel)
			{
                // Indices below 48 are the ordinary levels of the four floors. Higher ones belong
                // to the bonus levels of collections, so a lastLevel of 51 opens collection level 3.
                if (GlobalDataKeeper.lastLevel < 48)
                {
					MainMenu.first = false;
                    currentWindow = (int)Windows.LevelSelect;
	                // The new-game flag is consumed once: it is cleared before level select moves
	                // to stage 0.
	                if (MainMenu.newGame)
	                {
	                    MainMenu.newGame = false;
	                    ((LevelSelect)_windows[currentWindow]).MoveToStage(0);
	                }
                    // currentWindow already equals LevelSelect here, so ChangeWindow hides and
                    // reshows that same window, records it as prevWindow and copies its curStage
                    // into curPoint.
                    ChangeWindow(currentWindow);
	                ((LevelSelect)_windows[currentWindow]).CheckOpened();
	                // Achievement 19 (a goal of 4, one per floor) is raised in full only when 15 to
	                // 18 are all gathered. Checking that it is not yet gathered keeps it from being
	                // raised again on every return.
	                if (GlobalDataKeeper.achievments[15].gathered &&
	                    GlobalDataKeeper.achievments[16].gathered &&
	                    GlobalDataKeeper.achievments[17].gathered &&
	                    GlobalDataKeeper.achievments[18].gathered &&
	                    !GlobalDataKeeper.achievments[19].gathered)
	                {
	                    GlobalDataKeeper.RiseAchievmentProgress(19, 4);
	                }
                }
                else
                {
                    currentWindow = (int)Windows.Collections;
                    ChangeWindow(currentWindow);
                    ((Collections)_windows[currentWindow]).MoveToLevel(GlobalDataKeeper.lastLevel-48);
                }
            }
			else
			{
				// On the first launch currentWindow is 0 (MainMenu), so ChangeWindow hides and
				// reshows the main menu, hides the options sub-panels, then shows Options because
				// the next window is MainMenu.
				currentWindow = (int)Windows.MainMenu;
				ChangeWindow(currentWindow);
			}
	    }
	    
	    void LateUpdate()
	    {
	        if (Application.isLoadingLevel)
	        {
	            return;
	        }
	        // Options is updated every frame, whichever window is current.
	        _windows[currentWindow].Update();
			((Options)_windows[(int)Windows.Options]).Update();
			if(currentWindow==(int)Windows.MainMenu)
				((MainMenu)_windows[(int)Windows.MainMenu]).Update();
	        if (canTap)
	            TapSelect();

	        // Forces a collection on every 30th frame, which is twice a second at 60 fps.
	        if (Time.frameCount%30 == 0)
	            GC.Collect();

		}
	    
	    void TapSelect()
	    {
			// Only the first touch counts. The mouse path runs only when there are no touches, and
			// if button down and up land in the same frame, the press is handled before the
			// release.
			if (Input.touches.Length > 0)
			{
			    Touch touch = Input.touches[0];

			    if (touch.phase == TouchPhase.Began)
			    {
			        beginTouch = new Vector2(touch.position.x, touch.position.y);
					ray = Camera.main.ScreenPointToRay(touch.position);
            		TouchBegan();
			    }
			    if (touch.phase == TouchPhase.Ended)
			    {
			        endTouch = new Vector2(touch.position.x, touch.position.y);
					ray = Camera.main.ScreenPointToRay(touch.position);
			        TouchEnd();
			    }
			}
			else
			{	
				if (Input.GetMouseButtonDown(0))
				{
				    beginTouch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            		TouchBegan();
				}
				
				if (Input.GetMouseButtonUp(0))
				{
				    endTouch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			        TouchEnd();
			    }
			}
	    }
		
		
		void OverBegan()
		{
			if (Physics.Raycast(rayOver, out hit))
			{
				CheckWinOver(_windows[currentWindow]);
				
				if((int)Windows.Options<_windows.Length)
					if(_windows[(int)Windows.Options]!=null)
						CheckWinOver(_windows[(int)Windows.Options]);
					
				if(_windows[currentWindow]._innerWindow!=null)
					foreach(BaseWindow win in _windows[currentWindow]._innerWindow)
						CheckWinOver(win);
			}
		}
		
		
		void CheckWinOver(BaseWindow win)
		{
		}
		
		
		void CheckActiveOver(BaseButton btn, int i)
		{
			if (hit.transform.gameObject == btn.planeObj && btn._state != CommonInterface.ButtonState.Lock)
			{
				touchBtn = btn.planeObj;
				btn.ChangeState(CommonInterface.ButtonState.Active);
				if(!btn.onRelease)
				{
					btnNum = i;
					btn.ChangeState(CommonInterface.ButtonState.Over);
				}
				btn.isMouseDown = true;
			}
		}
		
	    void TouchBegan()
		{
			// A press that hits no collider changes nothing.
			if(Physics.Raycast(ray, out hit))
			{
				
				// Checked in this order: current window, Options, then inner windows. A later
				// match overwrites touchBtn.
				CheckWin(_windows[currentWindow]);
				if((int)Windows.Options<_windows.Length)
					if(_windows[(int)Windows.Options]!=null)
						CheckWin(_windows[(int)Windows.Options]);
					
				if(_windows[currentWindow]._innerWindow!=null)
					foreach(BaseWindow win in _windows[currentWindow]._innerWindow)
						CheckWin(win);
			}
		}
		
		
		/// <summary>
		/// Plain buttons pass their array index. Rubber buttons do not, so a rubber press leaves
		/// btnNum unchanged.
		/// </summary>
		void CheckWin(BaseWindow win)
		{
			if(win.buttons!=null)
			for(int i = 0; i < win.buttons.Length; i++)
			{
				BaseButton button = win.buttons[i];
				CheckActive(button, i);
			}
			
			if(win.rubberButtons!=null)
			foreach(RubberButton btn in win.rubberButtons)
			{
				CheckActive(btn);
			}
		}
		
		
		/// <summary>
		/// A button that is not onRelease clicks on the press itself: it goes Active, then straight
		/// to Click, and sets btnNum. An onRelease button only goes Active and waits for TouchEnd.
		/// </summary>
		void CheckActive(BaseButton btn, int i)
		{	
			if (hit.transform.gameObject == btn.planeObj && btn._state != CommonInterface.ButtonState.Lock)
			{
				touchBtn = btn.planeObj;
				btn.ChangeState(CommonInterface.ButtonState.Active);
				if(!btn.onRelease)
				{
					btnNum = i;
					btn.ChangeState(CommonInterface.ButtonState.Click);
				}
				btn.isMouseDown = true;
				
			}
		}
		
		void CheckActive(RubberButton btn)
		{	
			// A rubber button is hit through the plane of images[0].images[2], not through a plane
			// of its own.
			if (hit.transform.gameObject == btn.images[0].images[2].planeObj && btn._state != CommonInterface.ButtonState.Lock)
			{
				touchBtn = btn.images[0].images[2].planeObj;
				btn.ChangeState(CommonInterface.ButtonState.Active);
			}
		}
		
		/// <summary>
		/// Unlike TouchBegan, only visible inner windows are checked. A release that hits nothing
		/// resets every onRelease button to Normal and sets btnNum to -1.
		/// </summary>
		void TouchEnd()
		{
			if(Physics.Raycast(ray, out hit))
			{
				CheckWinEnd(_windows[currentWindow]);
				if((int)Windows.Options<_windows.Length)
					if(_windows[(int)Windows.Options]!=null)
						CheckWinEnd(_windows[(int)Windows.Options]);
					
				if(_windows[currentWindow]._innerWindow!=null)
					foreach(BaseWindow win in _windows[currentWindow]._innerWindow)
						if(win.visible)
							CheckWinEnd(win);
			}
			else
			{
				btnNum = -1;
				ResetButtons((_windows[currentWindow]));
				if((int)Windows.Options<_windows.Length)
					if(_windows[(int)Windows.Options]!=null)
						ResetButtons((_windows[(int)Windows.Options]));
				
				if(_windows[currentWindow]._innerWindow!=null)
					foreach(BaseWindow win in _windows[currentWindow]._innerWindow)
						ResetButtons(win);
				
			}
			touchBtn = null;
		}
		
		
		/// <summary>
		/// The scan stops at the first button that returns true. Buttons before it are reset; those
		/// after it keep their state. The rubber loop runs whether or not the plain loop stopped.
		/// </summary>
		void CheckWinEnd(BaseWindow win)
		{
			if(win.buttons!=null)
			for(int i = 0; i < win.buttons.Length; i++)
			{
				BaseButton button = win.buttons[i];
				if(CheckButtonEnd(button, i))
				{
					break;
				}					
			}	
			
			if(win.rubberButtons!=null)
			for(int i = 0; i < win.rubberButtons.Length; i++)
			{
				RubberButton button = win.rubberButtons[i];
				if(CheckButtonEnd(button, i))
				{
					break;
				}
			}
		}
		
		
		/// <summary>
		/// Every scanned button has isMouseDown cleared, but only tappable onRelease buttons change
		/// state. A click needs the release to hit the same object as the press. It returns true
		/// even when that button is locked, so the scan still stops. Each non-matching button also
		/// writes its own index to btnNum: releasing on button 2 of three sets btnNum to 0, then 1,
		/// then 2, and windows scanned later can overwrite it.
		/// </summary>
		bool CheckButtonEnd(BaseButton btn, int i)
		{	
			btn.isMouseDown = false;
			if(btn.isTappable)
			if(btn.onRelease)
			{
				if (hit.transform.gameObject == btn.planeObj && btn.planeObj == touchBtn)
				{
					if(btn._state != CommonInterface.ButtonState.Lock)
					{
						btnNum = i;
						btn.ChangeState(CommonInterface.ButtonState.Click);
					}
					return true;
				}
				else
				{
					if(btn._state != CommonInterface.ButtonState.Lock)
					{
						btnNum = i;
						btn.ChangeState(CommonInterface.ButtonState.Normal);
					}
					return false;
				}
			}
				return false;
		}
		
		/// <summary>
		/// Unlike the plain overload, there is no isTappable or onRelease check, so every unlocked
		/// rubber button gets a new state on each release.
		/// </summary>
		bool CheckButtonEnd(RubberButton btn, int i)
		{	
			if (hit.transform.gameObject == btn.images[0].images[2].planeObj && btn.images[0].images[2].planeObj == touchBtn)
			{
				if(btn._state != CommonInterface.ButtonState.Lock)
				{
					btnNum = i;
					btn.ChangeState(CommonInterface.ButtonState.Click);
					
				}
					
				return true;
			}
			else
			{
				if(btn._state != CommonInterface.ButtonState.Lock)
				{
					btnNum = i;
					btn.ChangeState(CommonInterface.ButtonState.Normal);
				}
				return false;
			}
		}
		
		/// <summary>
		/// Locked buttons keep their state. Plain buttons return to Normal only if they are
		/// tappable and onRelease, but all of them have isMouseDown cleared.
		/// </summary>
		void ResetButtons(BaseWindow win)
		{
			if(win.buttons!=null)
			foreach(BaseButton btn in win.buttons)
			{
				btn.isMouseDown = false;
				if(btn.isTappable)
					if(btn._state != CommonInterface.ButtonState.Lock)
						if(btn.onRelease)
							btn.ChangeState(CommonInterface.ButtonState.Normal);
			}
			if(win.rubberButtons!=null)
			foreach(RubberButton btn in win.rubberButtons)
			{
				if(btn._state != CommonInterface.ButtonState.Lock)
					btn.ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
	    
		/// <summary>
		/// Values 0 to 8 index _windows in this order.
		/// </summary>
		public enum Windows { MainMenu, LevelSelect, Options, Credits, LanguageSelect, Collections, Achievments, Shop, AreYouSure }


	    /// <summary>
	    /// prevWindow is recorded from the outgoing window before currentWindow moves. Going from
	    /// Credits to MainMenu keeps the earlier prevWindow, while leaving AreYouSure sets it to
	    /// MainMenu. Options is shown only while the main menu is the target.
	    /// </summary>
	    public static void ChangeWindow(int nextWindow)
	    {
	        if (currentWindow != (int)Windows.AreYouSure && currentWindow != (int)Windows.Credits && currentWindow != (int)Windows.LanguageSelect)
	            prevWindow = currentWindow;
	        else
	        {
	            if (currentWindow == (int) Windows.AreYouSure)
	                prevWindow = (int) Windows.MainMenu;
	        }
			_windows[currentWindow].Hide();
			_windows[nextWindow].Show();
			
			if(currentWindow==(int)Windows.MainMenu)
			{
				((MainMenu)_windows[(int)Windows.MainMenu]).HideOptions();
				((Options)_windows[(int)Windows.Options]).HideOptions();
			}

			if(nextWindow==(int)Windows.MainMenu)
			{
				((Options)_windows[(int)Windows.Options]).Show();
			}
			else
				((Options)_windows[(int)Windows.Options]).Hide();


            
            
            // Must run before currentWindow is replaced, since it reads the outgoing LevelSelect
            // window.
            if (currentWindow == (int) Windows.LevelSelect)
                ((LevelSelect) _windows[currentWindow]).curPoint =
                    ((LevelSelect) _windows[currentWindow]).curStage;

	        currentWindow = nextWindow;
	    }


	    /// <summary>
	    /// Refreshes text, typically after a language change. Null windows are skipped, and only
	    /// one level of inner windows is visited.
	    /// </summary>
	    public static void TextUpdate()
		{
			foreach (BaseWindow window in _windows)
			{
				if (window != null)
				{
	                window.TextUpdate();
					if(window._innerWindow!=null)
					if(window._innerWindow.Length>0)
					{
						foreach(BaseWindow win in window._innerWindow)
						{
							win.TextUpdate();	
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Clears the four font slots and their materials, which ChangeFont fills again.
		/// </summary>
		public static void ClearFont()
		{
			CommonInterface.font[0] = null;
			
			CommonInterface.fontMaterials[0] = null;
			
			
			
			CommonInterface.font[1] = null;
			
			CommonInterface.fontMaterials[1] = null;
			
			

			CommonInterface.font[2] = null;
			
			CommonInterface.fontMaterials[2] = null;
			
			

			CommonInterface.font[3] = null;
			CommonInterface.fontMaterials[3] = null;

			

		}

		/// <summary>
		/// Loads four sizes into slots 0 to 3 from "Fonts/&lt;prefix&gt;_40", "_640", "_768" and
		/// "_1536". For Korean, slot 1 comes from Fonts/KOR_640. Languages without their own
		/// prefix, such as French or German, use the default one, and each font is instantiated as
		/// a copy of the loaded asset.
		/// </summary>
		public static void ChangeFont()
		{
			if (LanguageController.language == LanguageController.langEnum.Japanese)
			{
			    fontName = "JAP";
			}
			else if (LanguageController.language == LanguageController.langEnum.Korean)
			{
			    fontName = "KOR";
			}
			else if (LanguageController.language == LanguageController.langEnum.SimplifiedChinese)
			{
				fontName = "CHI";
			}else if (LanguageController.language == LanguageController.langEnum.Russian)
			{
			    fontName = "RUS";
			}
			else
			{
				fontName = "VOGUB";
			}
			
			CommonInterface.font[0] = ((Font)UnityEngine.Object.Instantiate(Resources.Load("Fonts/"+fontName+"_40")));
				
			CommonInterface.fontMaterials[0] = CommonInterface.font[0].material;

			CommonInterface.font[1] = ((Font)UnityEngine.Object.Instantiate(Resources.Load("Fonts/"+fontName+"_640")));
				
			CommonInterface.fontMaterials[1] = CommonInterface.font[1].material;

			
			CommonInterface.font[2] = ((Font)UnityEngine.Object.Instantiate(Resources.Load("Fonts/"+fontName+"_768")));
				
			CommonInterface.fontMaterials[2] = CommonInterface.font[2].material;

			CommonInterface.font[3] = ((Font)UnityEngine.Object.Instantiate(Resources.Load("Fonts/"+fontName+"_1536")));
				
			CommonInterface.fontMaterials[3] = CommonInterface.font[3].material;
		}

		/// <summary>
		/// The message argument is ignored. The rated flag is saved to XML at once rather than
		/// waiting for quit.
		/// </summary>
		public void AppRated(string message)
		{
			Debug.Log("APP RATED");
			GlobalDataKeeper.isRated = true;
			GlobalDataKeeper.SaveXML();
		}

		/// <summary>
		/// Saves progress to the XML file when the app quits.
		/// </summary>
		void OnApplicationQuit()
		{
			GlobalDataKeeper.SaveXML();
		}
}
