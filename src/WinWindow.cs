/*
 * Shows the end-of-level result screen and handles its buttons. Start picks a font family from the
 * current language, pauses the game, precomputes every screen rectangle from a reference layout,
 * starts the win or lose music, and builds a table of star sizes. On every OnGUI call the screen
 * reads the level time, score, energy count and collection state from other components, then draws
 * one of four layouts: win or lose, each with or without a collected element. On a win, up to four
 * stars are animated one after another. The replay, skip and menu buttons unpause the game and
 * load a scene chosen from the current level index.
 */
using UnityEngine;

public class WinWindow : MonoBehaviour {
	private Rect r_window;
	private Rect r_back;
	/// <summary>
	/// Lose-layout backing panels: placed higher, with a shorter middle strip, than the win-layout
	/// panels on the next line.
	/// </summary>
	private Rect r_back_top_loose, r_back_mid_loose, r_back_bot_loose;
	private Rect r_back_top, r_back_mid, r_back_bot;
	/// <summary>
	/// Button areas. The plain and _loose sets differ only in height on screen. The _bonus sets sit
	/// 70 reference units further right and are used above level 48, where no skip button is drawn.
	/// </summary>
	private Rect r_menu, r_menu_loose, r_replay, r_replay_loose, r_menu_bonus, r_menu_bonus_loose,
				 r_replay_bonus, r_replay_bonus_loose, r_skip, r_skip_loose;
	private Rect r_win, r_win_col, r_loose, r_loose_col, r_text, r_time, r_text_col, r_time_col;
	/// <summary>
	/// Star slots used when no collection element was collected; each sits 69 reference units below
	/// its counterpart in the next set.
	/// </summary>
	private Rect r_star1_col, r_star2_col, r_star3_col, r_star4_col;
	private Rect r_star1, r_star2, r_star3, r_star4;
	/// <summary>
	/// Larger 150x151 slots for the unlit star, centred on the same points as the matching lit-star
	/// slots.
	/// </summary>
	private Rect r_star1_col_black, r_star2_col_black, r_star3_col_black, r_star4_col_black;
	private Rect r_star1_black, r_star2_black, r_star3_black, r_star4_black;
	private Rect r_collection, r_buyFull, r_buyFull_col;
	
	/// <summary>
	/// Art assigned in the inspector; t_back_top, t_back_mid and t_back_bot are reused by both the
	/// win and lose panel rectangles.
	/// </summary>
	public Texture t_back, t_back_top, t_back_mid, t_back_bot, t_window, t_win, t_loose, t_starOn, t_starOff, cursorTexture;
	
	/// <summary>
	/// mySkin must contain styles named after every value that style can take, plus the same names
	/// prefixed with "time_"; otherwise the lookups in OnGUI find no style.
	/// </summary>
	public GUISkin mySkin, collectionsSkin;
	/// <summary>
	/// One of "320", "640", "768" or "1536", set by FontSize and used as a style name in mySkin.
	/// </summary>
	private string style;
	/// <summary>
	/// Start reads this to choose the music, so it has to be set before Start runs; a later change
	/// still switches the OnGUI layout and buttons, but not the music.
	/// </summary>
	[System.NonSerialized]
	public bool win = false;
	
	private Font styleFont, buyFull;
	private string fontName;
	private float levelTime;
	
	public static bool fromWin = false;
	
	/// <summary>
	/// Unity calls this once before the first OnGUI. Every rectangle is built here from the screen
	/// size at that moment, so a later resolution change is not picked up.
	/// </summary>
	void Start () {
		
		if(LanguageController.language == LanguageController.langEnum.Japanese)
		{
			fontName = "JAP";
		}
		else if(LanguageController.language == LanguageController.langEnum.Korean)
		{
			fontName = "KOR";
		}
		else if(LanguageController.language == LanguageController.langEnum.SimplifiedChinese)
		{
			fontName = "CHI";
		}
		else if(LanguageController.language == LanguageController.langEnum.Russian)
		{
			fontName = "RUS";
		}
		else 
		{
			fontName = "VOGUB";
		}

		// The index starts at 14, one past the last table entry, but OnGUI decrements it before it
		// first reads the table, so reads stay within 0 to 13.
		for(int i = 0; i < isStarShown.Length; i++)
		{
			isStarShown[i] = false;
			isBlackStarHide[i] = false;
			energyAnimationIndex[i] = starAnimationFrames;
		}

		// The game stays paused while this screen is up; each button sets IsPaused back to false
		// before it loads a scene.
		Pause.IsPaused = true;
		
		r_window = new Rect(256*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 23*CommonInterface.scale, 512*CommonInterface.scale, 1024*CommonInterface.scale);
		r_back = new Rect(0, 0, Screen.width, Screen.height);
		
		r_back_top_loose = new Rect(Screen.width/2 - (t_back_top.width + 40) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 100 * CommonInterface.scale, t_back_top.width * CommonInterface.scale, t_back_top.height * CommonInterface.scale);
		r_back_mid_loose = new Rect(Screen.width/2 - (t_back_mid.width + 40) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 296 * CommonInterface.scale, t_back_mid.width * CommonInterface.scale, 182 * CommonInterface.scale);
		r_back_bot_loose = new Rect(Screen.width/2 - (t_back_bot.width + 40) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 478 * CommonInterface.scale, t_back_bot.width * CommonInterface.scale, t_back_bot.height * CommonInterface.scale);
		
		r_back_top = new Rect(Screen.width/2 - (t_back_top.width + 55) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 40 * CommonInterface.scale, t_back_top.width * CommonInterface.scale, t_back_top.height * CommonInterface.scale);
		r_back_mid = new Rect(Screen.width/2 - (t_back_mid.width + 55) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 236 * CommonInterface.scale, t_back_mid.width * CommonInterface.scale, 302 * CommonInterface.scale);
		r_back_bot = new Rect(Screen.width/2 - (t_back_bot.width + 55) * CommonInterface.scale/2f + 30 * CommonInterface.scale, 538 * CommonInterface.scale, t_back_bot.width * CommonInterface.scale, t_back_bot.height * CommonInterface.scale);

		// Positions are in reference units. They are multiplied by CommonInterface.scale and
		// shifted by the fraction deltaX of the screen width, so the whole layout moves as one
		// block.
		r_menu = new Rect(452*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 556.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		r_replay = new Rect(306*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 556.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		r_menu_loose = new Rect(452*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 474.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		r_replay_loose = new Rect(306*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 474.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		// With no skip button beyond level 48, replay and menu shift right by 70 units to fill the
		// row.
		r_menu_bonus = new Rect(522*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 556.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		r_replay_bonus = new Rect(376*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 556.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		r_menu_bonus_loose = new Rect(522*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 474.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		r_replay_bonus_loose = new Rect(376*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 474.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		r_skip = new Rect(596.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 556.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		r_skip_loose = new Rect(596.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 474.5f*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		// r_win_col is used when nothing was collected, and r_win when the collection element was
		// collected.
		r_win_col = new Rect(405*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 109*CommonInterface.scale, 205*CommonInterface.scale, 197*CommonInterface.scale);
		r_win = new Rect(406*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 64*CommonInterface.scale, 205*CommonInterface.scale, 197*CommonInterface.scale);
		r_loose_col = new Rect(366*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 185*CommonInterface.scale, 302*CommonInterface.scale, 212*CommonInterface.scale);
		
		// Text rows are centred on the screen itself, with no deltaX offset, unlike the buttons
		// and stars.
		r_text_col = new Rect(0.5f*Screen.width - 512*CommonInterface.scale/2, 435*CommonInterface.scale, 512*CommonInterface.scale, 50*CommonInterface.scale);
		r_time_col = new Rect(0.5f*Screen.width - 512*CommonInterface.scale/2, 485*CommonInterface.scale, 512*CommonInterface.scale, 50*CommonInterface.scale);
		
		r_text = new Rect(0.5f*Screen.width - 512*CommonInterface.scale/2, 350*CommonInterface.scale, 512*CommonInterface.scale, 50*CommonInterface.scale);
		r_time = new Rect(0.5f*Screen.width - 512*CommonInterface.scale/2, 395*CommonInterface.scale, 512*CommonInterface.scale, 50*CommonInterface.scale);
		
		r_collection = new Rect(460*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 430*CommonInterface.scale, 128*CommonInterface.scale, 128*CommonInterface.scale);
		
		r_buyFull = new Rect(329*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 440*CommonInterface.scale, 239*CommonInterface.scale, 110*CommonInterface.scale);
		
		r_buyFull_col = new Rect(392*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 440*CommonInterface.scale, 239*CommonInterface.scale, 110*CommonInterface.scale);
		
		// Star centres are about 103.5 reference units apart; they are the anchors that the
		// animated sizes are centred on.
		r_star1 = new Rect(318*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 263*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star2 = new Rect(421*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 263*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star3 = new Rect(525*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 263*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star4 = new Rect(628*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 263*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		
		r_star1_col = new Rect(318*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 332*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star2_col = new Rect(421*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 332*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star3_col = new Rect(525*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 332*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		r_star4_col = new Rect(628*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 332*CommonInterface.scale, 77*CommonInterface.scale, 74*CommonInterface.scale);
		
		// Centre check for the first star: 281.5 + 150/2 = 356.5 and 318 + 77/2 = 356.5, so a
		// shrinking unlit star and a growing lit star share the same centre.
		r_star1_black = new Rect(281.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 225*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star2_black = new Rect(384.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 225*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star3_black = new Rect(488.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 225*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star4_black = new Rect(591.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 225*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		
		r_star1_col_black = new Rect(281.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 294*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star2_col_black = new Rect(384.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 294*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star3_col_black = new Rect(488.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 294*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		r_star4_col_black = new Rect(591.5f*CommonInterface.scale + CommonInterface.deltaX*Screen.width, 294*CommonInterface.scale, 150*CommonInterface.scale, 151*CommonInterface.scale);
		
		
		// The in-game track stops before the result track starts.
		SoundController.MusicStop(SoundController.musicName.mainGame);
		
		// FontSize builds file names from fontName, so it must run after the language check above.
		FontSize();
		if(win)
		{
			SoundController.MusicPlay(SoundController.musicName.win);
		}
		else
		{
			SoundController.MusicPlay(SoundController.musicName.loose);
		}

		// Builds the size table. Index 0 stays at size 0. For i = 1 to 12 the scale rises by 0.05
		// each step (0.05, 0.10 … 0.60). Index 13 is computed as 0.55 after the step flips sign,
		// then is overwritten with 1. The last frame therefore jumps from 0.6 to full size.
		float scaleStep = 0.05f;
		_energyAnimationRects[0] = new Rect(0f, 0f, 0f, 0f);
		for(int i = 1; i < _energyAnimationRects.Length; i++)
		{
			_energyAnimationScales[i] = _energyAnimationScales[i - 1] + scaleStep;
			if(i == 12) scaleStep = -scaleStep;
			if(i == (_energyAnimationRects.Length - 1)) _energyAnimationScales[i] = 1f;
			// Only r_star1 and r_star4_black supply the sizes. All four lit slots are 77x74 and
			// all four unlit slots are 150x151, so one table serves every star.
			_energyAnimationRects[i] = new Rect(0f, 0f, r_star1.width*_energyAnimationScales[i],
			                                    r_star1.height*_energyAnimationScales[i]);
			_energyBlackAnimationRects[i] = new Rect(0f, 0f, r_star4_black.width*_energyAnimationScales[i],
			                                    	r_star4_black.height*_energyAnimationScales[i]);
		}
	}
	
	#region Fonts
	/// <summary>
	/// Picks a size class from the screen width: below 720 → 320, below 992 → 640, below 1536 →
	/// 768, else 1536. It then loads "Fonts/&lt;family&gt;_&lt;size&gt;" from Resources and keeps a
	/// copy made with Instantiate.
	/// </summary>
	void FontSize()
	{
		if(Screen.width < 720)
		{
			style = "320";
			styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_320"));
		}
		else if(Screen.width < 992)
		{
			style = "640";
			styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_640"));
		}
		else if(Screen.width < 1536)
		{
			style = "768";
			styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_768"));
		}
		else
		{
			style = "1536";
			styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_1536"));
		}

		// buyFull always takes the smallest size, whatever the screen width.
		buyFull = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_320"));

        // For Korean, Simplified Chinese and Japanese the choice is overridden: 1536 drops to 768
        // and every other class drops to 320. At 800 px wide, 640 is first loaded and then
        // replaced by 320.
        if (LanguageController.language == LanguageController.langEnum.Korean || LanguageController.language == LanguageController.langEnum.SimplifiedChinese || LanguageController.language == LanguageController.langEnum.Japanese) {
			if(style == "1536")
			{
				style = "768";
				styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_768"));
			}
			else
			{
				style = "320";
				styleFont = (Font)Instantiate(Resources.Load("Fonts/" + fontName + "_320"));
			}
		}
	}
	#endregion
	#region Gui
	/// <summary>
	/// Unity calls this several times per frame, once per GUI event. The star counters advance on
	/// each call, so the animation speed depends on how many events arrive, not only on the frame
	/// rate.
	/// </summary>
	void OnGUI () {
		
		SelectTypeOfHero.fromGame = false;
		// levelTime comes from the SelectTypeOfHero component on this same GameObject, so that
		// component must be present.
		levelTime = this.gameObject.GetComponent<SelectTypeOfHero>().levelTime;
		
		GUI.skin = mySkin;
		// The fonts are written into the skin styles on every call, so the sizes chosen in
		// FontSize apply to both the score and the time text.
		mySkin.GetStyle(style).font = styleFont;
		mySkin.GetStyle("time_" + style).font = styleFont;
		
		GUI.DrawTexture(r_back, t_back);
		
		GUI.skin = collectionsSkin;
		// The collected element is drawn as a button using that element as its style; the click
		// result is ignored, so it only displays.
		if(FinishPoint.collectionElementCollected != null) {GUI.Button(r_collection, string.Empty, FinishPoint.collectionElementCollected);}
		
		GUI.skin = mySkin;
		// The branches below differ only in where things go: the collected layout uses r_star*,
		// r_win and r_text, and the other layout uses the *_col rectangles.
		if(FinishPoint.collectionElementCollected != null)
		{		
			if(win)
			{			
				GUI.DrawTexture(r_back_top, t_back_top);
				GUI.DrawTexture(r_back_mid, t_back_mid);
				GUI.DrawTexture(r_back_bot, t_back_bot);

				// Each star first shrinks an unlit copy through the size table (index 13 down to
				// 0) and then grows a lit copy back up (index 0 up to 13). One index per star
				// drives both phases.
				if(FinishPoint.energyCollected >= 1)
				{
					// On the call where the index reaches 0, the flag flips and the next block
					// runs in the same call, so the grow phase starts at once.
					if(!isBlackStarHide[0])
					{
						if(energyAnimationIndex[0] > 0)
						{
							energyAnimationIndex[0]--;
						}
						else
						{
							isBlackStarHide[0] = true;
						}

						// The table holds only sizes; x and y are set here so the scaled rectangle
						// stays centred in its slot.
						Rect rr = _energyBlackAnimationRects[energyAnimationIndex[0]];
						rr.x = r_star1_black.x + (r_star1_black.width - rr.width)*0.5f;
						rr.y = r_star1_black.y + (r_star1_black.height - rr.height)*0.5f;
						GUI.DrawTexture(rr, t_starOff);
					}

					// When the index reaches 13 (full size), isStarShown marks the star finished,
					// and that flag releases the next star.
					if(isBlackStarHide[0])
					{
						if(energyAnimationIndex[0] < (_energyBlackAnimationRects.Length-1))
						{
							energyAnimationIndex[0]++;
						}
						else
						{
							isStarShown[0] = true;
						}

						Rect rr = _energyAnimationRects[energyAnimationIndex[0]];
						rr.x = r_star1.x + (r_star1.width - rr.width)*0.5f;
						rr.y = r_star1.y + (r_star1.height - rr.height)*0.5f;
						GUI.DrawTexture(rr, t_starOn);
					}
				}
				else
				{
					GUI.DrawTexture(r_star1_black, t_starOff);
				}

				// Star 2 needs at least 2 energy and waits until star 1 has finished. Until then
				// its unlit version is drawn at full size.
				if(FinishPoint.energyCollected >= 2)
				{
					if(isStarShown[0])
					{
						if(!isBlackStarHide[1])
						{
							if(energyAnimationIndex[1] > 0)
							{
								energyAnimationIndex[1]--;
							}
							else
							{
								isBlackStarHide[1] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[1]];
							rr.x = r_star2_black.x + (r_star2_black.width - rr.width)*0.5f;
							rr.y = r_star2_black.y + (r_star2_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[1])
						{
							if(energyAnimationIndex[1] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[1]++;
							}
							else
							{
								isStarShown[1] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[1]];
							rr.x = r_star2.x + (r_star2.width - rr.width)*0.5f;
							rr.y = r_star2.y + (r_star2.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star2_black, t_starOff);
					}
				}
				else
				{
					GUI.DrawTexture(r_star2_black, t_starOff);
				}
				
				if(FinishPoint.energyCollected >= 3)
				{
					if(isStarShown[1])
					{
						if(!isBlackStarHide[2])
						{
							if(energyAnimationIndex[2] > 0)
							{
								energyAnimationIndex[2]--;
							}
							else
							{
								isBlackStarHide[2] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[2]];
							rr.x = r_star3_black.x + (r_star3_black.width - rr.width)*0.5f;
							rr.y = r_star3_black.y + (r_star3_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[2])
						{
							if(energyAnimationIndex[2] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[2]++;
							}
							else
							{
								isStarShown[2] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[2]];
							rr.x = r_star3.x + (r_star3.width - rr.width)*0.5f;
							rr.y = r_star3.y + (r_star3.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star3_black, t_starOff);
					}
				}
				else
				{
					GUI.DrawTexture(r_star3_black, t_starOff);
				}
				
				// The fourth star needs time left on the clock (it stops at 0), at least 3
				// energy, and a win. Otherwise the time text turns red. Note that the colour is
				// written into the shared style and is never reset here.
				if(this.gameObject.GetComponent<SelectTypeOfHero>().levelTime == 0 
				   || FinishPoint.energyCollected < 3 
				   || win == false)
				{
					GUI.skin.FindStyle("time_" + style).normal.textColor = Color.red;
					GUI.DrawTexture(r_star4_black, t_starOff);
				}
				else
				{
					if(isStarShown[2])
					{
						if(!isBlackStarHide[3])
						{
							if(energyAnimationIndex[3] > 0)
							{
								energyAnimationIndex[3]--;
							}
							else
							{
								isBlackStarHide[3] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[3]];
							rr.x = r_star4_black.x + (r_star4_black.width - rr.width)*0.5f;
							rr.y = r_star4_black.y + (r_star4_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[3])
						{
							if(energyAnimationIndex[3] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[3]++;
							}
							else
							{
								isStarShown[3] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[3]];
							rr.x = r_star4.x + (r_star4.width - rr.width)*0.5f;
							rr.y = r_star4.y + (r_star4.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star4_black, t_starOff);
					}
				}
				
				GUI.DrawTexture(r_win, t_win);
				
				// The score is read from the Scores component on the main camera on every call.
				GUI.Button(r_text, LanguageController.Translate("Score") + ": " + Camera.main.GetComponent<Scores>().totalScore.ToString(), style);
				// Formats the time as minutes.seconds with two-digit padding. For levelTime =
				// 125.7: minutes = 125/60 = 2 → "02", seconds = (int)(125.7 - 120) = 5 → "05",
				// giving "02.05". Past 99 minutes the field grows to three digits.
				GUI.Button(r_time, LanguageController.Translate("Time") + ": " + ((int)levelTime/60 < 10 ? "0" : string.Empty) + ((int)levelTime/60).ToString() + "." + (((int)(levelTime - ((int)levelTime/60)*60)) < 10 ? "0" : string.Empty) + ((int)(levelTime - ((int)levelTime/60)*60)).ToString(), "time_" + style);
			}
			else
			{
				// The lose layout shows only the panels and the t_loose art: no stars, score or
				// time.
				GUI.DrawTexture(r_back_top_loose, t_back_top);
				GUI.DrawTexture(r_back_mid_loose, t_back_mid);
				GUI.DrawTexture(r_back_bot_loose, t_back_bot);
				GUI.DrawTexture(r_loose_col, t_loose);
			}
		}
		else
		{
			// Same sequence as the branch above, but with the _col rectangles.
			if(win)
			{
				GUI.DrawTexture(r_back_top, t_back_top);
				GUI.DrawTexture(r_back_mid, t_back_mid);
				GUI.DrawTexture(r_back_bot, t_back_bot);
				
				if(FinishPoint.energyCollected >= 1)
				{
					if(!isBlackStarHide[0])
					{
						if(energyAnimationIndex[0] > 0)
						{
							energyAnimationIndex[0]--;
						}
						else
						{
							isBlackStarHide[0] = true;
						}

						Rect rr = _energyBlackAnimationRects[energyAnimationIndex[0]];
						rr.x = r_star1_col_black.x + (r_star1_col_black.width - rr.width)*0.5f;
						rr.y = r_star1_col_black.y + (r_star1_col_black.height - rr.height)*0.5f;
						GUI.DrawTexture(rr, t_starOff);
					}
					
					if(isBlackStarHide[0])
					{
						if(energyAnimationIndex[0] < (_energyBlackAnimationRects.Length-1))
						{
							energyAnimationIndex[0]++;
						}
						else
						{
							isStarShown[0] = true;
						}

						Rect rr = _energyAnimationRects[energyAnimationIndex[0]];
						rr.x = r_star1_col.x + (r_star1_col.width - rr.width)*0.5f;
						rr.y = r_star1_col.y + (r_star1_col.height - rr.height)*0.5f;
						GUI.DrawTexture(rr, t_starOn);
					}
				}
				else
				{
					GUI.DrawTexture(r_star1_col_black, t_starOff);
				}
				
				if(FinishPoint.energyCollected >= 2)
				{
					if(isStarShown[0])
					{
						if(!isBlackStarHide[1])
						{
							if(energyAnimationIndex[1] > 0)
							{
								energyAnimationIndex[1]--;
							}
							else
							{
								isBlackStarHide[1] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[1]];
							rr.x = r_star2_col_black.x + (r_star2_col_black.width - rr.width)*0.5f;
							rr.y = r_star2_col_black.y + (r_star2_col_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[1])
						{
							if(energyAnimationIndex[1] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[1]++;
							}
							else
							{
								isStarShown[1] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[1]];
							rr.x = r_star2_col.x + (r_star2_col.width - rr.width)*0.5f;
							rr.y = r_star2_col.y + (r_star2_col.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star2_col_black, t_starOff);
					}
				}
				else
				{
					GUI.DrawTexture(r_star2_col_black, t_starOff);
				}
				
				if(FinishPoint.energyCollected >= 3)
				{
					if(isStarShown[1])
					{
						if(!isBlackStarHide[2])
						{
							if(energyAnimationIndex[2] > 0)
							{
								energyAnimationIndex[2]--;
							}
							else
							{
								isBlackStarHide[2] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[2]];
							rr.x = r_star3_col_black.x + (r_star3_col_black.width - rr.width)*0.5f;
							rr.y = r_star3_col_black.y + (r_star3_col_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[2])
						{
							if(energyAnimationIndex[2] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[2]++;
							}
							else
							{
								isStarShown[2] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[2]];
							rr.x = r_star3_col.x + (r_star3_col.width - rr.width)*0.5f;
							rr.y = r_star3_col.y + (r_star3_col.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star3_col_black, t_starOff);
					}
				}
				else
				{
					GUI.DrawTexture(r_star3_col_black, t_starOff);
				}
				
				// The same fourth-star rule applies as in the collected layout, including the red
				// time colour.
				if(this.gameObject.GetComponent<SelectTypeOfHero>().levelTime == 0 || FinishPoint.energyCollected < 3 || win == false)
				{
					GUI.skin.FindStyle("time_" + style).normal.textColor = Color.red;
					GUI.DrawTexture(r_star4_col_black, t_starOff);
				}
				else
				{
					if(isStarShown[2])
					{
						if(!isBlackStarHide[3])
						{
							if(energyAnimationIndex[3] > 0)
							{
								energyAnimationIndex[3]--;
							}
							else
							{
								isBlackStarHide[3] = true;
							}

							Rect rr = _energyBlackAnimationRects[energyAnimationIndex[3]];
							rr.x = r_star4_col_black.x + (r_star4_col_black.width - rr.width)*0.5f;
							rr.y = r_star4_col_black.y + (r_star4_col_black.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOff);
						}
						
						if(isBlackStarHide[3])
						{
							if(energyAnimationIndex[3] < (_energyBlackAnimationRects.Length-1))
							{
								energyAnimationIndex[3]++;
							}
							else
							{
								isStarShown[3] = true;
							}
							
							Rect rr = _energyAnimationRects[energyAnimationIndex[3]];
							rr.x = r_star4_col.x + (r_star4_col.width - rr.width)*0.5f;
							rr.y = r_star4_col.y + (r_star4_col.height - rr.height)*0.5f;
							GUI.DrawTexture(rr, t_starOn);
						}
					}
					else
					{
						GUI.DrawTexture(r_star4_col_black, t_starOff);
					}
				}
				
				
				
				GUI.DrawTexture(r_win_col, t_win);
				
				GUI.Button(r_text_col, LanguageController.Translate("Score") + ": " + Camera.main.GetComponent<Scores>().totalScore.ToString(), style);
				GUI.Button(r_time_col, LanguageController.Translate("Time") + ": " + ((int)levelTime/60 < 10 ? "0" : string.Empty) + ((int)levelTime/60).ToString() + "." + (((int)(levelTime - ((int)levelTime/60)*60)) < 10 ? "0" : string.Empty) + ((int)(levelTime - ((int)levelTime/60)*60)).ToString(), "time_" + style);
			}
			else
			{
				GUI.DrawTexture(r_back_top_loose, t_back_top);
				GUI.DrawTexture(r_back_mid_loose, t_back_mid);
				GUI.DrawTexture(r_back_bot_loose, t_back_bot);
				GUI.DrawTexture(r_loose_col, t_loose);
			}
		}
		
		if(win)
		{
			// The buttons have empty text, so they show only what the skin's "label", "textfield"
			// and "box" styles draw. Replay reloads the current scene index.
			if(GUI.Button(Application.loadedLevel <= 48 ? r_replay : r_replay_bonus, string.Empty, "label"))
			{
				Pause.IsPaused = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			
			// Skip exists only up to level 48.
			if(Application.loadedLevel <= 48)
			{
				if(GUI.Button(r_skip, string.Empty, "textfield"))
				{
					Pause.IsPaused = false;
					// Level 48 leads to scene 56 rather than to the next index, for both skip and
					// menu.
					if(Application.loadedLevel == 48)
					{
						Application.LoadLevel(56);
					}
					else
					{
						// lastLevel stores the level index minus one, raised to 1 when the current
						// level is 1.
						GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
						if(GlobalDataKeeper.lastLevel == 0)
						{
							GlobalDataKeeper.lastLevel = 1;
						}
						// On every twelfth level (12, 24, 36), the next level loads only if the
						// player's energy reaches LevelSelect.energyLevel[level/12]; otherwise
						// scene 59 loads. Level 24 checks energyLevel[2].
						if(Application.loadedLevel % 12 == 0 && GlobalDataKeeper.energyAmount < LevelSelect.energyLevel[Application.loadedLevel/12])
						{
							Application.LoadLevel(59);
						}
						else
						{
							Application.LoadLevel(Application.loadedLevel + 1);
						}
					}
				}
			}
			
			// Menu always loads scene 59, except from level 48, and sets isEndOfGame first.
			if(GUI.Button(Application.loadedLevel <= 48 ? r_menu : r_menu_bonus, string.Empty, "box"))
			{
				Pause.IsPaused = false;
				SelectTypeOfHero.isEndOfGame = true;
				if(Application.loadedLevel == 48)
				{
					Application.LoadLevel(56);
				}
				else
				{
					GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
					if(GlobalDataKeeper.lastLevel == 0)
					{
						GlobalDataKeeper.lastLevel = 1;
					}
					Application.LoadLevel(59);
				}
			}
		}
		else
		{
			// Unlike the win-side replay, this one also sets isEndOfGame before reloading.
			if(GUI.Button(Application.loadedLevel <= 48 ? r_replay_loose : r_replay_bonus_loose, string.Empty, "label"))
			{
				Pause.IsPaused = false;
				SelectTypeOfHero.isEndOfGame = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(Application.loadedLevel <= 48)
			{
				if(GUI.Button(r_skip_loose, string.Empty, "textfield"))
				{
					Pause.IsPaused = false;
					SelectTypeOfHero.isEndOfGame = true;
					if(Application.loadedLevel == 48)
					{
						Application.LoadLevel(56);
					}
					else
					{
						GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
						if(GlobalDataKeeper.lastLevel == 0)
						{
							GlobalDataKeeper.lastLevel = 1;
						}
						if(Application.loadedLevel % 12 == 0 && GlobalDataKeeper.energyAmount < LevelSelect.energyLevel[Application.loadedLevel/12])
						{
							Application.LoadLevel(59);
						}
						else
						{
							Application.LoadLevel(Application.loadedLevel + 1);
						}
					}
				}
			}
			
			if(GUI.Button(Application.loadedLevel <= 48 ? r_menu_loose : r_menu_bonus_loose, string.Empty, "box"))
			{
				Pause.IsPaused = false;
				SelectTypeOfHero.isEndOfGame = true;
				if(Application.loadedLevel == 48)
				{
					Application.LoadLevel(56);
				}
				else
				{
					GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
					if(GlobalDataKeeper.lastLevel == 0)
					{
						GlobalDataKeeper.lastLevel = 1;
					}
					Application.LoadLevel(59);
				}
			}
		}
		
		// This is drawn last so the cursor image sits above everything else. Input.mousePosition
		// counts y from the bottom and GUI counts from the top, hence the subtraction from
		// Screen.height.
		if(GlobalDataKeeper.isCursor)
		{
			Screen.showCursor = false;
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 11, 18), cursorTexture);
		}
		else
		{
			Screen.showCursor = true;
		}
	}
	#endregion
	#region For Rate
	/// <summary>
	/// Records that the app was rated and saves it through GlobalDataKeeper.SaveXML; the message
	/// argument is not read.
	/// </summary>
	public void AppRated(string message)
	{
		GlobalDataKeeper.isRated = true;
		GlobalDataKeeper.SaveXML();
	}
	
	/// <summary>
	/// Takes the same string argument as AppRated, but does nothing.
	/// </summary>
	public void AppRateLater(string message)
	{
		
	}
	#endregion

    #region Energy animation params
    /// <summary>
    /// Fourteen precomputed sizes, indexed by the per-star counters. Index 0 is a zero-size
    /// rectangle, and the lit and unlit tables share the scale array.
    /// </summary>
    private Rect[] _energyAnimationRects = new Rect[14];
	private Rect[] _energyBlackAnimationRects = new Rect[14];
	private float[] _energyAnimationScales = new float[14];

	/// <summary>
	/// One entry per star. The index is the current position in the size table; isBlackStarHide
	/// marks the end of the shrink phase and isStarShown the end of the grow phase.
	/// </summary>
	private int[] energyAnimationIndex = new int[4];
	private bool[] isStarShown = new bool[4];
	private bool[] isBlackStarHide = new bool[4];

	/// <summary>
	/// The starting index for every star; it equals the table length, and OnGUI decrements it
	/// before any read.
	/// </summary>
	private int starAnimationFrames = 14;
	#endregion
}
