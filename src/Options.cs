/*
 * Builds and runs an options panel for the menu. The constructor spawns the frame images, checkbox
 * ticks, captions, two volume sliders and the buttons, hides them through unShow, and then places
 * each slider knob and bar fill from the stored GlobalDataKeeper values. OptionsClick calls
 * showOptions, which reveals the panel and hides parts of the MainMenu window; BackClick or Escape
 * calls unShow, which brings those parts back only when isHere says the panel was open. Update
 * must run every frame to drag the knobs, keep the custom cursor under the pointer and set hover
 * states from hand-built hit rectangles.
 */
using UnityEngine;

public class Options : BaseWindow
{

	public static bool show = false;
	public static bool hide = true;
	private static bool action = false;
	private static int count = 0;

	private static int frames = 3;//Время анимации

	private static float deltaX;
	private static BaseImage scaleImage;
	private static float baseScale;
	private static float basePosition;
	/// <summary>
	/// Width and height per button, read from CommonInterface.whDict; entry i belongs to
	/// buttons[i], and Update builds hover rectangles from entries 1 to 6.
	/// </summary>
	private Vector2[] whStats;

	/// <summary>
	/// True from showOptions until unShow; it gates the Escape key in Update, chooses hover
	/// handling in Update, and tells unShow whether the MainMenu pieces must be restored.
	/// </summary>
	public bool isHere = false;
	

	

	/// <summary>
	/// prevXSound and prevXMusic hold each knob's x from the previous drag step and give the
	/// per-step increment. firstPos is the sound knob's starting x and marks value 0 for both
	/// sliders. len is the track length in the same units as Input.mousePosition.x.
	/// </summary>
	private float prevXSound, prevXMusic, len, firstPos;

	public BaseImage cursor;

	/// <summary>
	/// Half the cursor texture's size; Update adds the width and subtracts the height from the
	/// pointer position, so the image sits right of and below the pointer.
	/// </summary>
	private float cursorW, cursorH;

	//Рисуем меню настроек //Строим его из примитивов
	public Options()
	{
		// The cursor image starts at the current pointer position, converted to percent, and is
		// shown only when GlobalDataKeeper.isCursor is set.
		cursor=new BaseImage (46,CommonInterface.textureDict["cursor"],new Vector3(CommonInterface.XToPercent(Input.mousePosition.x),
		                                                          CommonInterface.YToPercent(Input.mousePosition.y),
		                                                          1),true); //Spawn
		cursorH=CommonInterface.textureDict["cursor"].height*0.5f;
		cursorW=CommonInterface.textureDict["cursor"].width*0.5f;

		cursor.rendering=GlobalDataKeeper.isCursor;
		cursor.planeObj.renderer.enabled=GlobalDataKeeper.isCursor;
		
		
		// Slots 0 to 2 stay null, so every loop over images in showOptions and unShow starts at
		// index 3.
		images = new BaseImage[18];
		
		
		
		//Диалоговое окно
		images [0] = null;
		images [1] = null;
		images [2] = null;
		
		
		// Full-screen backdrop behind the panel, sized 2048 by 1536.
		images [3] = new BaseImage (0,
		                            CommonInterface.textureDict ["dark_screen"],
		                            CommonInterface.imagesDict ["bg_screen"], true,new Vector2(2048,1536));

		
		// The four corners share one texture. They differ only in the sign pair passed last, which
		// follows the flip suffix of each position key; images[7] passes no pair.
		images [4] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_ygol"], 
		                            CommonInterface.imagesDict ["opt_ramka_ygol_flip_Y"], true,new Vector2(-1,1));
		
		images [5] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_ygol"], 
		                            CommonInterface.imagesDict ["opt_ramka_ygol_flip_X_Y"], true,new Vector2(-1,-1));
		
		images [6] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_ygol"], 
		                            CommonInterface.imagesDict ["opt_ramka_ygol_flip_X"], true,new Vector2(1,-1));
		
		images [7] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_ygol"],
		                            CommonInterface.imagesDict ["opt_ramka_ygol"], true);
		
		// The two side pieces share one texture and pass opposite signs, as the corners do.
		images [8] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_bok_seredina"],
		                            CommonInterface.imagesDict ["opt_ramka_bok_seredina_flip"], true,new Vector2(-1,-90));
		
		images [9] = new BaseImage (1, 
		                            CommonInterface.textureDict ["ramka_bok_seredina"],
		                            CommonInterface.imagesDict ["opt_ramka_bok_seredina"], true,new Vector2(1,90));
		
		images [10] = new BaseImage (1, 
		                             CommonInterface.textureDict ["sound_on"],
		                             CommonInterface.imagesDict ["opt_sound"], true);
		
		
		images [11] = new BaseImage (3,
		                             CommonInterface.textureDict ["Music_on"],
		                             CommonInterface.imagesDict ["opt_music"], true);
		
		images [12] = new BaseImage (46,
		                             CommonInterface.textureDict ["galka"],
		                             CommonInterface.buttonsDict ["winMode"], true);
		
		images [13] = new BaseImage (46,
		                             CommonInterface.textureDict ["galka"],
		                             CommonInterface.buttonsDict ["fullMode"], true);

		images [14] = new BaseImage (46,
		                             CommonInterface.textureDict ["galka"],
		                             CommonInterface.buttonsDict ["cursor"], true);
		
		// The top, bottom and centre pieces take sizes divided by currentGraphicPack. For example,
		// a pack value of 2 turns the 400 width into 200 and the 90 height into 45.
		images [15] = new BaseImage (1, 
		                             CommonInterface.textureDict ["ramka_verx_seredina"],
		                             CommonInterface.imagesDict ["opt_ramka_verx_seredina_flip"], true,new Vector2(400f/CommonInterface.currentGraphicPack,-1));
		
		images [16] = new BaseImage (1, 
		                             CommonInterface.textureDict ["ramka_verx_seredina"],
		                             CommonInterface.imagesDict ["opt_ramka_verx_seredina"], true,new Vector2(400f/CommonInterface.currentGraphicPack,1));
		
		images [17] = new BaseImage (1, 
		                             CommonInterface.textureDict ["ramka_seredina_1x1"],
		                             CommonInterface.imagesDict ["opt_ramka_seredina_1x1"], true,new Vector2(400f/CommonInterface.currentGraphicPack,90f/CommonInterface.currentGraphicPack));

		// Enlarges the sound and music icons to 3.5 times their local scale.
		images [10].planeObj.transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);
		images [11].planeObj.transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);

		
		//Выпадающие окна, плашки
		rubberImages = new RubberImage[1];
		// Title strip of the panel. unShow hides image slots 0 to 2, and showOptions shows the
		// same three.
		rubberImages [0]= new RubberImage(0, new Rect[] {
																		//Левый верхний угол
																		CommonInterface.textureDict["library_base_corner"],
																		//Средняя часть
																		CommonInterface.textureDict["library_base_1"],
																	},
																	//Текстура названия
																	CommonInterface.imagesDict["name_options"],
																	//Смещение по Х
																	CommonInterface.XToPercent(400/CommonInterface.currentGraphicPack),
																	false);
		
		
		
		//Выпадающие кнопки из плашек
		rubberButtons = new RubberButton[1]; 
		//Играть
		Rect[] button_0_img_0 = new Rect[] {
																		//Левый верхний угол
																		CommonInterface.textureDict["options_corner"],
																		//Пустота
																		CommonInterface.textureDict["null"]
		};
		//Достижения
		Rect[] button_0_img_1 = new Rect[] {
																		//Левый верхний угол
																		CommonInterface.textureDict["options_corner"],
																		//Пустота
																		CommonInterface.textureDict["null"]
		};
		//Настройки
		Rect[] button_0_img_2 = new Rect[] {
																		//Левый верхний угол
																		CommonInterface.textureDict["options_corner"],
																		//Пустота
																		CommonInterface.textureDict["null"]
		};
		//Свечение кнопки
		Rect[] button_0_img_3 = new Rect[] {
																		//Левый верхний угол
																		CommonInterface.textureDict["options_glow"],
																		//Пустота
																		CommonInterface.textureDict["null"]
		};
		//Склеиваем текстуры с кнопками
		Rect[,] imgs = new Rect[4,2] {
			{button_0_img_0[0],button_0_img_0[1]},
			{button_0_img_1[0],button_0_img_1[1]},
			{button_0_img_2[0],button_0_img_2[1]},
			{button_0_img_3[0],button_0_img_3[1]},
		};
		//Кодируем положения в выпадающем меню
		int[] textureNos =new int[] {2,2,2,46};
		// One material per row of imgs; the glow row uses material 46 like the other front
		// elements.
		rubberButtons[0] = new RubberButton(textureNos,imgs,
		                                    //Текстура названия
		                                    CommonInterface.imagesDict["options_bg"],
		                                    //Смещение по Х
		                                    CommonInterface.XToPercent(0/CommonInterface.currentGraphicPack),
		                                    CommonInterface.ButtonState.Normal,
		                                    //Метод, вызываемый по нажатию
		                                    Void,
		                                    false);
		//Static text on screen   
		texts = new BaseText[4];
		// All four captions use the same yellow, 252, 238 and 79 out of 255, and each is moved
		// -0.5 on z from the position key it is placed at.
		texts [0] = new BaseText ("Options", CommonInterface.imagesDict ["name_options"],0,
		                          new Color(252.0f/255.0f,238.0f/255.0f,79.0f/255.0f));
		texts [0]._textObj.transform.Translate (0.0f, 0.0f, -0.5f);
		
		texts [1] = new BaseText ("Window mode", CommonInterface.imagesDict ["winModeTxt"],0,
		                          new Color(252.0f/255.0f,238.0f/255.0f,79.0f/255.0f));
		texts [1]._textObj.transform.Translate (0.0f, 0.0f, -0.5f);
		
		texts [2] = new BaseText ("Full screen mode", CommonInterface.imagesDict ["fullModeTxt"],0,
		                          new Color(252.0f/255.0f,238.0f/255.0f,79.0f/255.0f));
		texts [2]._textObj.transform.Translate (0.0f, 0.0f, -0.5f);
		
		texts [3] = new BaseText ("Custom cursor", CommonInterface.imagesDict ["cursorTxt"],0,
		                          new Color(252.0f/255.0f,238.0f/255.0f,79.0f/255.0f));
		texts [3]._textObj.transform.Translate (0.0f, 0.0f, -0.5f);

		// The three checkbox captions are anchored upper-left, so the text begins at its position
		// point rather than being centred on it.
		texts[1]._textObj.GetComponent<TextMesh>().anchor=TextAnchor.UpperLeft;
		texts[2]._textObj.GetComponent<TextMesh>().anchor=TextAnchor.UpperLeft;
		texts[3]._textObj.GetComponent<TextMesh>().anchor=TextAnchor.UpperLeft;
		
		scaleImage = images [0];
		count = frames;
		
	
		//Нижний ряд кнопок
		buttons = new BaseButton[9];
		// The options button opens the panel. It lies outside the 1 to 8 range that showOptions
		// and unShow toggle, so opening and closing the panel leave it as it is.
		buttons[0]= new BaseButton(46,//глубина
		                           new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict["opt_Btn"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict["opt_Btn_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict["opt_Btn_over"],
		},
		                           CommonInterface.imagesDict["options_img"],
		                           true,
		                           CommonInterface.ButtonState.Normal,
		                           OptionsClick);
		// The close button runs the same BackClick as Escape.
		buttons[1]= new BaseButton(46,//глубина
		                           new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict["opt_close"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict["opt_btn_close"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict["opt_close_over"],
		},
		                           CommonInterface.buttonsDict["opt_close"],//pos
		                           true,//lock
		                           CommonInterface.ButtonState.Normal,
		                           BackClick);
		// The three checkboxes sit at the same buttonsDict keys as tick images 12, 13 and 14. Each
		// handler keeps its tick in step with a GlobalDataKeeper flag.
		buttons[2]= new BaseButton(46,//глубина
		                           new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict["check_box"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict["check_box_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict["check_box_over"],
		},
		                           CommonInterface.buttonsDict["winMode"],//pos
		                           true,//lock
		                           CommonInterface.ButtonState.Normal,
		                           WindowModeClick);
		buttons[3]= new BaseButton(46,//глубина
		                           new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict["check_box"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict["check_box_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict["check_box_over"],
		},
		                           CommonInterface.buttonsDict["fullMode"],//pos
		                           true,//lock
		                           CommonInterface.ButtonState.Normal,
		                           FullScreenClick);
		buttons[4]= new BaseButton(46,//глубина
		                           new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict["check_box"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict["check_box_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict["check_box_over"],
		},
		                           CommonInterface.buttonsDict["cursor"],//pos
		                           true,//lock
		                           CommonInterface.ButtonState.Normal,
		                           CursorClick);

		// The sound bar has only two texture rects and no hover rect. Its fill is drawn by sliding
		// the material's texture offset in SoundInc. Clicking it runs ChangeSound, as dragging the
		// knob does.
		buttons [7] = new BaseButton (46,//глубина
		                              new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict ["sound_bar_on"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict ["sound_bar_on"],
		},
		                              CommonInterface.buttonsDict ["sound_bar_green"],//pos
		                              true,//lock
		                              CommonInterface.ButtonState.Normal,
		                              ChangeSound
		);
		
		
		// The sound knob. Its click handler is empty because Update moves the knob while
		// isMouseDown is set.
		buttons [5] = new BaseButton (46,//глубина
		                              new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict ["polzynok"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict ["polzynok_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict ["polzynok_over"],
		},
		                              CommonInterface.buttonsDict ["polzynok1"],//pos
		                              true,//lock
		                              CommonInterface.ButtonState.Normal,
		                              Polzynok1Click);
		
		// The music bar mirrors buttons[7], and MusicInc moves its fill.
		buttons [8] = new BaseButton (46,//глубина
		                              new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict ["sound_bar_on"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict ["sound_bar_on"],
		},
		                              CommonInterface.buttonsDict ["music_bar_green"],//pos
		                              true,//lock
		                              CommonInterface.ButtonState.Normal,
		                              ChangeMusic);
		
		buttons [6] = new BaseButton (46,//глубина
		                              new Rect[] {
			//Обычное состояние кнопки
			CommonInterface.textureDict ["polzynok"],
			//Кнопка со нажатой кнопкой мыши
			CommonInterface.textureDict ["polzynok_click"],
			//Кнопка со мышкой без кнопки мыши
			CommonInterface.textureDict ["polzynok_over"],
		},
		                              CommonInterface.buttonsDict ["polzynok2"],//pos
		                              true,//lock
		                              CommonInterface.ButtonState.Normal,
		                              Polzynok2Click);


		
		// Entries 2 to 4 share the checkbox size and entries 5 and 6 share the knob size, matching
		// buttons[2] to buttons[6].
		whStats = new Vector2[7];//Кнопки в опциях которые могут меняться
		whStats [0] = CommonInterface.whDict ["optBtn"];
		whStats [1] = CommonInterface.whDict ["closeOpt"];
		whStats [2] = CommonInterface.whDict ["checkBox"];
		whStats [3] = CommonInterface.whDict ["checkBox"];
		whStats [4] = CommonInterface.whDict ["checkBox"];
		whStats [5] = CommonInterface.whDict ["polzynok"];
		whStats [6] = CommonInterface.whDict ["polzynok"];
		
		
		// Both knobs' starting x are taken before they move. firstPos comes from the sound knob
		// and is the zero point for both sliders.
		firstPos=buttons[5].planeObj.transform.position.x;
		prevXMusic=buttons[6].planeObj.transform.position.x;
		prevXSound=buttons[5].planeObj.transform.position.x;
		
		// unShow runs while isHere is still false, so it only hides this panel's pieces and leaves
		// the MainMenu window alone.
		unShow ();//Красим в ноль
		// Treats the knob's start as the left end of a bar centred on buttons[7], so the track is
		// twice that distance. For example, a knob at 300 and a bar centre at 400 give len 200,
		// and a stored soundValue of 0.5 then moves the knob 100 to the right.
		len=(buttons[7].planeObj.transform.position.x - prevXSound)*2;
		
		//Перетаскиваем кнопки ползунков
		buttons[5].planeObj.transform.position=
			new Vector3(
				buttons[5].planeObj.transform.position.x+len*GlobalDataKeeper.soundValue,
				buttons[5].planeObj.transform.position.y,
				buttons[5].planeObj.transform.position.z
			);
		
		// The music knob uses the len measured on the sound bar, so both tracks are assumed to be
		// the same length.
		buttons[6].planeObj.transform.position=
			new Vector3(
				buttons[6].planeObj.transform.position.x+len*GlobalDataKeeper.musicValue,
				buttons[6].planeObj.transform.position.y,
				buttons[6].planeObj.transform.position.z
				);
		
		// Re-reads the knob positions after placement so the first drag step measures from where
		// the knobs now sit.
		prevXMusic=buttons[6].planeObj.transform.position.x;
		prevXSound=buttons[5].planeObj.transform.position.x;

		// Passing the whole stored value as one increment shifts each bar's texture offset by what
		// a single drag from firstPos to the knob would add up to.
		MusicInc (GlobalDataKeeper.musicValue);
		SoundInc (GlobalDataKeeper.soundValue);
		
		
		
		// Hands the freshly loaded values to SoundController once the visuals are in place.
		SoundController.changeSound();
		SoundController.changeMusic();
	}
	
	//Инструмент для красформы сообщения (Пока не используем)
	private void Void()
	{}
	
	/// <summary>
	/// Called from Update each frame while the sound knob is held and the pointer is over the bar,
	/// and also as the bar's click handler. The knob's x is set straight from
	/// Input.mousePosition.x, so the code treats the knob's position as being in screen pixels.
	/// </summary>
	private void ChangeSound()
	{
		

		
		
		float cur = UnityEngine.Input.mousePosition.x;
		buttons[5].planeObj.transform.position=
			new Vector3(
				cur,
				buttons[5].planeObj.transform.position.y,
				buttons[5].planeObj.transform.position.z
				);
		
		// With len 200, a previous x of 300 and a current x of 340, incr is 40 and abs is 0.2,
		// which becomes the fill shift for this step.
		float incr = cur - prevXSound;
		float abs = incr/len;
		
		// Updates the previous x before the next frame, so the steps add up to the total distance
		// from firstPos.
		prevXSound=cur;
		
		// The stored value is the distance from firstPos over len and is not clamped here, so its
		// range depends on where the callers let the pointer go. With firstPos 300 and x 340, the
		// value is 0.2.
		float curValue=(cur - firstPos)/len;
		
		GlobalDataKeeper.soundValue=curValue;



		// The new soundValue is stored before SoundController.changeSound is called.
		SoundController.changeSound();

		SoundInc(abs);
	}
	
	/// <summary>
	/// Slides the bar's material offset left by the increment times 198, converted through
	/// XToPercent. Both stored texture rects move by the same amount, so the button's rects stay in
	/// step with the material. A negative increment slides the fill back to the right.
	/// </summary>
	private void SoundInc(float incr)
	{
		
		
		Vector2 lastPos=buttons[7].planeObj.renderer.material.GetTextureOffset("_MainTex");
		float abs=lastPos.x;
		buttons[7].planeObj.renderer.material.SetTextureOffset("_MainTex",
		                                                       new Vector2(abs-CommonInterface.XToPercent(198f*incr),lastPos.y)); //198 -choosed by try
		buttons [7].texturesPosition[1] = new Rect (buttons [7].texturesPosition[1].x - CommonInterface.XToPercent(198f*incr),
		                                       buttons [7].texturesPosition[1].y,
		                                       buttons [7].texturesPosition[1].width,
		                                       buttons [7].texturesPosition[1].height);
		buttons [7].texturesPosition[0] = new Rect (buttons [7].texturesPosition[0].x - CommonInterface.XToPercent(198f*incr),
		                                       buttons [7].texturesPosition[0].y,
		                                       buttons [7].texturesPosition[0].width,
		                                       buttons [7].texturesPosition[0].height);
	
	}
	
	/// <summary>
	/// The knob press needs no handler, because Update drives the drag.
	/// </summary>
	private void Polzynok1Click()
	{
		
	}
	
	/// <summary>
	/// Works like ChangeSound but for buttons[6] and buttons[8]. The value is also measured from
	/// firstPos, the sound knob's start, and MusicInc runs before SoundController.changeMusic.
	/// </summary>
	private void ChangeMusic()
	{

		float cur = UnityEngine.Input.mousePosition.x;
		buttons[6].planeObj.transform.position=
			new Vector3(
				cur,
				buttons[6].planeObj.transform.position.y,
				buttons[6].planeObj.transform.position.z
				);
		
		float incr = cur - prevXMusic;
		float abs = incr/len;
		
		prevXMusic=cur;
		
		float curValue=(cur - firstPos)/len;
		
		GlobalDataKeeper.musicValue=curValue;
		MusicInc(abs);
		SoundController.changeMusic();
	}
	
	/// <summary>
	/// Mirror of SoundInc for the music bar, buttons[8].
	/// </summary>
	private void MusicInc(float incr)
	{
		
		
		Vector2 lastPos=buttons[8].planeObj.renderer.material.GetTextureOffset("_MainTex");
		float abs=lastPos.x;
		buttons[8].planeObj.renderer.material.SetTextureOffset("_MainTex",
		                                                          new Vector2(abs-CommonInterface.XToPercent(198f*incr),lastPos.y)); //198 -choosed by try
		buttons [8].texturesPosition[1] = new Rect (buttons [8].texturesPosition[1].x - CommonInterface.XToPercent(198f*incr),
		                                            buttons [8].texturesPosition[1].y,
		                                            buttons [8].texturesPosition[1].width,
		                                            buttons [8].texturesPosition[1].height);
		buttons [8].texturesPosition[0] = new Rect (buttons [8].texturesPosition[0].x - CommonInterface.XToPercent(198f*incr),
		                                            buttons [8].texturesPosition[0].y,
		                                            buttons [8].texturesPosition[0].width,
		                                            buttons [8].texturesPosition[0].height);

		
	}
	
	
	private void Polzynok2Click()
	{
		
	}
	
	//Выезжают настройки
	private void showOptions()//Метод который показывает кнопку и затемняет остальных
	{
		// Clears the flag that the Escape path in Update sets, so opening the panel starts with it
		// false.
		MenuController.backClicked=false;
		
		// Shows frame pieces 3 to 17, including all three ticks, before the checks below hide the
		// ones that do not apply.
		for(int i=3;i<18;i++)
		{
			images[i].rendering=true;
			images[i].planeObj.renderer.enabled=true;
		}
		
		// Hides the tick that does not match isFull. The Screen.fullScreen block further down sets
		// both ticks again from the actual screen state.
		if(!GlobalDataKeeper.isFull)
		{
			images[13].rendering=false;
			images[13].planeObj.renderer.enabled=false;
		}
		else
		{
			images[12].rendering=false;
			images[12].planeObj.renderer.enabled=false;;
			
		}
		
		// The cursor tick stays visible only while the custom cursor is on.
		if(!GlobalDataKeeper.isCursor)
		{
			images[14].rendering=false;
			images[14].planeObj.renderer.enabled=false;;
		}
		
		for(int i=0;i<4;i++)
		{
			texts[i].rendering=true;
			texts[i]._textObj.renderer.enabled=true;
		}
		
		
		
		// Hides image slots 0 to 3, each with three sub-images, of the first two rubber buttons in
		// the MainMenu window. That window must hold at least two rubber buttons of this shape.
		for(int i=0;i<4;i++)
		{
			for(int j=0;j<3;j++)
			{
				
				MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images[i].images[j].rendering=false;
				MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images[i].images[j].planeObj.renderer.enabled=false;
				MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images[i].images[j].rendering=false;
				MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images[i].images[j].planeObj.renderer.enabled=false;
			}
			
			// Only rubber image slots 0 to 2 are shown, because slot 3 is skipped.
			if(i!=3)
			{
				rubberImages[0].images[i].rendering=true;
				rubberImages[0].images[i].planeObj.renderer.enabled=true;
			}
		}
		
		// Turns off the colliders on sub-image 2 of slot 0 of both MainMenu rubber buttons while
		// the panel is open. unShow turns them back on.
		MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images [0].images [2].planeObj.GetComponent<BoxCollider> ().enabled=false;
		MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images [0].images [2].planeObj.GetComponent<BoxCollider> ().enabled=false;
		
		// Hides the first two MainMenu captions. unShow restores them only when isHere is true.
		MenuController._windows[(int)MenuController.Windows.MainMenu].texts[0].rendering=false;
		MenuController._windows[(int)MenuController.Windows.MainMenu].texts[0]._textObj.renderer.enabled=false;
		MenuController._windows[(int)MenuController.Windows.MainMenu].texts[1].rendering=false;
		MenuController._windows[(int)MenuController.Windows.MainMenu].texts[1]._textObj.renderer.enabled=false;
		
		// Shows buttons 1 to 8 and enables their colliders. buttons[0] is left as it is.
		for(int i=1;i < 9;i++)
		{
			buttons[i].rendering=true;
			buttons[i].planeObj.renderer.enabled=true;
			buttons [i].planeObj.collider.enabled = true;
		}

		// Sets GlobalDataKeeper.isFull from Screen.fullScreen and shows the matching tick, so the
		// checkboxes follow the real mode even if it was changed elsewhere.
		if(Screen.fullScreen){ 
			GlobalDataKeeper.isFull=true;
			images [12].rendering = false;
			images [12].planeObj.renderer.enabled = false;
			images [13].rendering = true;
			images [13].planeObj.renderer.enabled = true;
		}
		else{
			GlobalDataKeeper.isFull=false;
			images [12].rendering = true;
			images [12].planeObj.renderer.enabled = true;
			images [13].rendering = false;
			images [13].planeObj.renderer.enabled = false;
		}

		// Marks the panel as open, which lets unShow later restore the MainMenu pieces hidden
		// above.
		isHere = true;
	}
	
	/// <summary>
	/// Click handler of buttons[0].
	/// </summary>
	private void OptionsClick()//Обработчик кнопок "Настройки"
	{
		showOptions ();
	}
	
	private void unShow()//Красим всё в ноль
	{
		// Hides frame pieces 3 to 17 and the four captions, whether or not the panel was open.
		for(int i=3;i<18;i++)
		{
			images[i].rendering=false;
			images[i].planeObj.renderer.enabled=false;
		}
		
		for(int i=0;i<4;i++)
		{
			texts[i].rendering=false;
			texts[i]._textObj.renderer.enabled=false;
		}



		// Reverses what showOptions did to the MainMenu window, but only after a real show. During
		// the constructor isHere is false, and this block is skipped.
		if(isHere)
		{
		
			for(int i=0;i<4;i++)
			{
				for(int j=0;j<3;j++)
				{
			
					MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images[i].images[j].rendering=true;
					MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images[i].images[j].planeObj.renderer.enabled=true;
					MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images[i].images[j].rendering=true;
					MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images[i].images[j].planeObj.renderer.enabled=true;
				}
			}
		
			MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[0].images [0].images [2].planeObj.GetComponent<BoxCollider> ().enabled=true;
			MenuController._windows[(int)MenuController.Windows.MainMenu].rubberButtons[1].images [0].images [2].planeObj.GetComponent<BoxCollider> ().enabled=true;
		
			MenuController._windows[(int)MenuController.Windows.MainMenu].texts[0].rendering=true;
			MenuController._windows[(int)MenuController.Windows.MainMenu].texts[0]._textObj.renderer.enabled=true;
			MenuController._windows[(int)MenuController.Windows.MainMenu].texts[1].rendering=true;
			MenuController._windows[(int)MenuController.Windows.MainMenu].texts[1]._textObj.renderer.enabled=true;
		}

		// Hides the same three title images that showOptions shows.
		for(int i=0;i<3;i++)
		{
			rubberImages[0].images[i].rendering=false;
			rubberImages[0].images[i].planeObj.renderer.enabled=false;
		}	
		
		// Disables the colliders along with the renderers, so hidden controls cannot receive
		// clicks.
		for(int i=1;i<9;i++)
		{
			buttons[i].rendering=false;
			buttons[i].planeObj.renderer.enabled=false;
			buttons [i].planeObj.collider.enabled = false;
		}
		
		isHere = false;
	}





	private void CursorClick()//Обработчик чекбокса курсора
	{
		// Toggles between the system cursor and the custom cursor image. The tick,
		// GlobalDataKeeper.isCursor, Screen.showCursor and the cursor image switch together.
		if (GlobalDataKeeper.isCursor) {
			Screen.showCursor=true;
			GlobalDataKeeper.isCursor=false;
			images [14].rendering = false;
			images [14].planeObj.renderer.enabled = false;

			cursor.rendering=false;
			cursor.planeObj.renderer.enabled=false;
		}
		else {
			Screen.showCursor=false;
			GlobalDataKeeper.isCursor=true;
			images [14].rendering = true;
			images [14].planeObj.renderer.enabled = true;

			cursor.rendering=true;
			cursor.planeObj.renderer.enabled=true;
		}

	}


	private void FullScreenClick()//Обработчик чекбокса полноэкранного режима
	{
		// Changes the ticks only when switching out of window mode. Screen.fullScreen is set to
		// true on every click.
		if (!GlobalDataKeeper.isFull) {
			GlobalDataKeeper.isFull=true;
			images [12].rendering = false;
			images [12].planeObj.renderer.enabled = false;
			images [13].rendering = true;
			images [13].planeObj.renderer.enabled = true;
		}

		Screen.fullScreen=true;
	}
	
	private void WindowModeClick()//Обработчик чекбокса оконного режима
	{
		// Changes the ticks only when switching out of full screen. Screen.fullScreen is set to
		// false on every click.
		if (GlobalDataKeeper.isFull) {
			GlobalDataKeeper.isFull=false;
			images [13].rendering = false;
			images [13].planeObj.renderer.enabled = false;
			images [12].rendering = true;
			images [12].planeObj.renderer.enabled = true;
		}

		Screen.fullScreen=false;
	}
	
	
	
	private void BackClick()//Обработчик кнопки "Назад" в настройках
	{
		
		// Shared by the close button and by Escape in Update.
		unShow ();
	}
	
	//События всех кнопок
	public void Update()
	{
		// Escape only acts while the panel is open. It sets MenuController.backClicked before
		// closing.
		if (Input.GetKeyDown(KeyCode.Escape) && isHere) {
			MenuController.backClicked=true;
			BackClick();
				}

		// Drags the sound knob only while it is held and the pointer is within half of 346 units,
		// scaled by Screen.width through XToPercent, on either side of the sound bar's centre.
		// Outside that band the knob stays where it last was.
		if (buttons [5].isMouseDown) {
			if (Input.mousePosition.x >= buttons [7].planeObj.GetComponent<BoxCollider> ().transform.position.x - Screen.width * CommonInterface.XToPercent (346) * 0.5f) {
				if (Input.mousePosition.x <= buttons [7].planeObj.GetComponent<BoxCollider> ().transform.position.x + Screen.width * CommonInterface.XToPercent (346) * 0.5f) {
					ChangeSound ();
				}
			}
				}

		// The same band check for the music knob, measured against the music bar buttons[8].
		if (buttons [6].isMouseDown) {
			if (Input.mousePosition.x >= buttons [8].planeObj.GetComponent<BoxCollider> ().transform.position.x - Screen.width * CommonInterface.XToPercent (346) * 0.5f) {
				if (Input.mousePosition.x <= buttons [8].planeObj.GetComponent<BoxCollider> ().transform.position.x + Screen.width * CommonInterface.XToPercent (346) * 0.5f) {
					ChangeMusic ();
				}
			}
				}


		// Runs every frame whether or not the panel is open, so the custom cursor image always
		// follows the pointer.
		cursor.planeObj.transform.position = new Vector3 (Input.mousePosition.x + cursorW,
		                                                 Input.mousePosition.y - cursorH,
		                                                 cursor.planeObj.transform.position.z);
		
		
		// While the panel is open, hover is decided by hand for buttons 1 to 6 and never for the
		// bars. A button in the Active state keeps that state.
		if (isHere) {
			for(int i=1;i<7;i++)
			{
				// The rectangle is centred on the collider's transform position. With a width of
				// 40 pixels and a centre at 500, it spans x from 480 to 520.
				float width=Screen.width*CommonInterface.XToPercent(whStats[i].x);
				float height=Screen.height*CommonInterface.YToPercent(whStats[i].y);
				float x = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - width*0.5f;
				float y = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - height*0.5f;
				Rect now = new Rect(x,y,width,height);
				if(now.Contains(new Vector2(Input.mousePosition.x,Input.mousePosition.y)))
				{
					if(buttons[i]._state != CommonInterface.ButtonState.Active)
						buttons[i].ChangeState(CommonInterface.ButtonState.Over);
				}
				else
				{
					if(buttons[i]._state != CommonInterface.ButtonState.Active)
						buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
				}
			}
		}
		
		else{
			// With the panel closed and the MainMenu window current, hover is decided by hand for
			// this window's rubber button. Lock and Active states are never overridden.
			if (MenuController.currentWindow == (int)MenuController.Windows.MainMenu) {
				
				// The half-unit is the distance from the collider's centre to image slot 0,
				// sub-image 1. The rectangle is four of these wide and 102 units tall, centred on
				// the collider. For example, a collider at 500 and an image at 450 give a span
				// from 400 to 600.
				float width = rubberButtons [0].collider.transform.position.x - rubberButtons [0].images [0].images [1].planeObj.transform.position.x;
				float height = Screen.height * CommonInterface.YToPercent (102);
				
				float x = rubberButtons [0].collider.transform.position.x - width * 2;
				float y = rubberButtons [0].collider.transform.position.y - height / 2;
				
				float w = width * 4;
				float h = height;
				
				Rect now = new Rect (x, y, w, h);
				if (now.Contains (new Vector2 (Input.mousePosition.x, Input.mousePosition.y))) {
					if (rubberButtons [0]._state != CommonInterface.ButtonState.Lock && rubberButtons [0]._state != CommonInterface.ButtonState.Active) {
						rubberButtons [0].ChangeState (CommonInterface.ButtonState.Over);
					}
				} else {
					if (rubberButtons [0]._state != CommonInterface.ButtonState.Lock && rubberButtons [0]._state != CommonInterface.ButtonState.Active) {
						rubberButtons [0].ChangeState (CommonInterface.ButtonState.Normal);
					}
				}
			}
		}
		
	}
	
	
	public static void Open()
	{
		
	}
	
	
	public static void Close()
	{
		
	}
	
	
	public void HideOptions()
	{
		
	}
	
	//Переход в меню анимации выбора языка
	public void LanguageClick()
	{
		MenuController.ChangeWindow((int)MenuController.Windows.LanguageSelect);
	}
	
	//Переход в меню анимации выбора титров
	
	
	public void CreditsClick()
	{
		MenuController.ChangeWindow((int)MenuController.Windows.Credits);
	}
	
	//Вычисление зачекбоксенности музыки
	public void MusicClick()
	{
		// Flips SoundController.MusicSwitch. When it ends up true, buttons[7] is hidden and
		// disabled and buttons[0] is shown; when false, the reverse. rendering is cleared only on
		// the button being hidden. GlobalDataKeeper.SaveXML runs after every toggle.
		SoundController.MusicSwitch=!SoundController.MusicSwitch;
		if (SoundController.MusicSwitch) 
		{
			buttons[7].planeObj.renderer.enabled=false;
			buttons[7].rendering=false;
			buttons[7].planeObj.collider.enabled=false;
			buttons[0].planeObj.renderer.enabled=true;
			buttons[0].planeObj.collider.enabled=true;
		}
		else 
		{
			buttons[0].planeObj.renderer.enabled=false;
			buttons[0].rendering=false;
			buttons[0].planeObj.collider.enabled=false;
			buttons[7].planeObj.renderer.enabled=true;
			buttons[7].planeObj.collider.enabled=true;
		};
		
		GlobalDataKeeper.SaveXML();
	}
	
	//Вычисление зачекбоксенности звуков
	public void SoundClick()
	{
		// Same toggle pattern as MusicClick, using SoundController.SoundSwitch, buttons[5] and
		// buttons[3], followed by GlobalDataKeeper.SaveXML.
		SoundController.SoundSwitch=!SoundController.SoundSwitch;
		if (SoundController.SoundSwitch) 
		{
			buttons[5].planeObj.renderer.enabled=false;
			buttons[5].rendering=false;
			buttons[5].planeObj.collider.enabled=false;
			buttons[3].planeObj.renderer.enabled=true;
			buttons[3].planeObj.collider.enabled=true;
		}
		else 
		{
			buttons[3].planeObj.renderer.enabled=false;
			buttons[3].rendering=false;
			buttons[3].planeObj.collider.enabled=false;
			buttons[5].planeObj.renderer.enabled=true;
			buttons[5].planeObj.collider.enabled=true;
		};
		GlobalDataKeeper.SaveXML();
	}

	
	

	
	
}
