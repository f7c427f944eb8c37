/*
 * Runs the in-level HUD and hero switching. Start lays out the HUD rectangles from a 2048×1536
 * reference layout and the shared scale, precomputes the pulsing tutorial button sizes and the
 * energy pop animation, and removes stars whose collection element is already opened. Update
 * handles the menu and hero keys, counts the level clock down, bobs the tutorial arrows and steps
 * the bonus-time flash that AddTime starts. OnGUI draws the energy slots, hero buttons, zoom
 * button, clock, pause overlay, options button and cursor, and calls ChangeHero on clicks.
 * ChangeHero rebuilds the hero through CreateHero and must set Hero.type only afterwards, because
 * CreateHero reads the old type.
 */
using UnityEngine;

public class SelectTypeOfHero : MonoBehaviour
{
    public GUISkin mySkin;
    public Texture airBtnInactive, airBtnActive, airBtnClicked,
        liquidBtnInactive, liquidBtnActive, liquidBtnClicked,
        solidBtnInactive, solidBtnActive, solidBtnClicked,
        maximize, minimize, minimizeInactive,
        energy, energyGathered, energyBack,
        back,
        optionsBtn, optionsBtnInactive, optionsBtnClicked;
    public Texture[] backTextures;
    public Texture t_arrow;

    private Rect backRects;
    private Rect airRects;
    private Rect liquidRects;
    private Rect solidRects;
    private Rect r_arrow;

    private float _deltaR;
    private float _deltaG;
    private float _deltaB;

    /// <summary>
    /// Remaining level time in seconds; Update subtracts real elapsed time, AddTime adds bonuses,
    /// and OnGUI shows it as minutes and seconds.
    /// </summary>
    public float levelTime = 190.45f;

    private Rect optionsRect;
    private Rect optionsBtnRect;
    private Rect optionsBackRect;
    private Rect minRect;
    private Rect minBgRect;

    private Rect energy1Rect;
    private Rect energy2Rect;
    private Rect energy3Rect;

    private Rect energy1RectGathered;
    private Rect energy2RectGathered;
    private Rect energy3RectGathered;
    private Rect energyBackRect;

    private Rect timeRect;
    private Rect timeRect_sec;
    private Rect timeRect_text;

    private bool airActive   = true;
    private bool liquidActive = true;
    private bool solidActive  = true;

    /// <summary>
    /// Current frame of each button's pulse through _tutorialButton or _tutorialButtonMinimize,
    /// advanced once per OnGUI call while that tutorial flag is set and wrapped to 0 at the array
    /// length.
    /// </summary>
    private int _airIndex;
    private int _liquidIndex;
    private int _solidIndex;
    private int _minimizeIndex;

    private float scale;

    public Transform prefab_solid;
    public Transform prefab_air;
    public Transform prefab_liquid;

    public Texture cursorTexture;

    [System.NonSerialized]
    public bool minimizing = false;
    [System.NonSerialized]
    public bool menuEnabled = false;

    [System.NonSerialized]
    public bool tutorialAir     = false,
                tutorialLiquid  = false,
                tutorialSolid   = false,
                tutorialMinimize = false;
    [System.NonSerialized]
    public bool buttonsLocked = false;
    private bool zoomLocked = false;
    [System.NonSerialized]
    public bool optionsLocked = false;

    /// <summary>
    /// Pulse sizes for a tutorial-highlighted button: 41 frames that grow and then shrink around
    /// the normal button size, filled in Start; positions are set when drawing.
    /// </summary>
    private Rect[] _tutorialButton = new Rect[41];
    private Rect[] _tutorialButtonMinimize = new Rect[41];
    /// <summary>
    /// Prefix of the skin style for the clock text; MenuWindow.style is appended to pick the actual
    /// style.
    /// </summary>
    private string style = "time_";
    /// <summary>
    /// Arrow offsets in multiples of the arrow size; Update swings them by 0.02 per frame while any
    /// tutorial flag is set, with isClosing giving the direction.
    /// </summary>
    private float dx = 1.2f;
    private float dy = 0.8f;
    private bool isClosing = true;

    /// <summary>
    /// Size steps for the pop-in of a gathered energy icon; energyAnimationIndex holds each of the
    /// three slots' position in it.
    /// </summary>
    private float[] _energyAnimationScales = new float[28];
    private Rect[] _energyAnimationRects = new Rect[28];
    private int[] energyAnimationIndex = new int[3];

    /// <summary>
    /// Static, so the current hero object is shared by every instance and read by the key and
    /// button checks before switching.
    /// </summary>
    public static GameObject hero;
    public Camera persCam;

    /// <summary>
    /// Time.time at the last clock update; the countdown subtracts only the time elapsed since this
    /// value.
    /// </summary>
    public static float prevTime;
    private Color timeColor;
    /// <summary>
    /// When false, ChangeHero returns at once, so hero switching can be blocked from outside this
    /// class.
    /// </summary>
    public static bool work = true;
    public static bool fromGame = true;
    private Color timeColor_added;
    private Color currentColor;
    private bool isTimeAnimating;
    /// <summary>
    /// Length in frames of the bonus-time flash and of the spreading of an added bonus over it.
    /// </summary>
    private int timeAnimationFrames = 20;
    private int currentFrame;
    public static bool isEndOfGame;
    private int fontSize;
    private float bonusTimePerFrame;

    private Tutorial tutorial;

    void Start()
    {
        isEndOfGame = false;
        // The tutorial component is only looked up when its object exists; otherwise tutorial
        // stays null.
        if (GameObject.Find("tutorialCollider") != null)
            tutorial = GameObject.Find("tutorialCollider").GetComponent<Tutorial>();
        prevTime = Time.time;
        timeColor = new Color(1f, 1f, 1f, 1f);
        timeColor_added = new Color(222f / 255f, 221f / 255f, 0f, 1f);
        currentColor = timeColor;
        // The deltas move the colour from white to the bonus yellow in half the flash frames: blue
        // falls by 1/20×2 = 0.1 per frame and reaches 0 at frame 10, red by about 0.013.
        _deltaR = (timeColor_added.r - timeColor.r) / timeAnimationFrames * 2;
        _deltaG = (timeColor_added.g - timeColor.g) / timeAnimationFrames * 2;
        _deltaB = (timeColor_added.b - timeColor.b) / timeAnimationFrames * 2;

        energyAnimationIndex [0] = 0;
        energyAnimationIndex [1] = 0;
        energyAnimationIndex [2] = 0;

        tutorialAir = tutorialLiquid = tutorialSolid =tutorialMinimize= false;

        // Stars named after a collection element whose opened flag is set are destroyed, while a
        // star named plainly "star" is kept; on level index 3 destroying such a star also removes
        // the tutorial collider.
        GameObject[] _stars = GameObject.FindGameObjectsWithTag("Star");
        foreach (GameObject star in _stars)
        {
            if (star.name != "star")
            {
                string _element = star.name;

                // Matches the star name against the names of the first 15 collection element enum
                // values; the matching index selects the opened flag.
                for (int i = 0; i < 15; i++)
                {
                    if (((GlobalGameEnum.collectionElement)i).ToString() == _element)
                    {
                        if (GlobalDataKeeper.collectionElementOpened[i])
                        {
                            Destroy(star);
                            if (Application.loadedLevel == 3)
                                Destroy(GameObject.Find("tutorialCollider"));
                        }
                    }
                }
            }
        }

        scale = CommonInterface.scale;

        minimizing = false;
        r_arrow = new Rect(0, 0, t_arrow.width * scale, t_arrow.height * scale);

        // Positions are scaled from a 2048×1536 reference with integer division, so they truncate:
        // on a 1024-pixel-wide screen the options button x is 1870×1024/2048 = 935. Sizes come
        // from texture size times scale instead.
        optionsBtnRect = new Rect(1870 * Screen.width / 2048, 25*Screen.height/1536, optionsBtn.width * scale * 1.2f, optionsBtn.height * scale * 1.2f);
        optionsRect = new Rect(1880*Screen.width/2048, 26*Screen.height/1536, optionsBtn.width * scale, optionsBtn.height * scale);

        minRect = new Rect(40*Screen.width/2048, 1290*Screen.height/1536, minimize.width * scale, minimize.height * scale);

        energyBackRect = new Rect(13, 25*Screen.height/1536, energyBack.width * scale, energyBack.height * scale);


        energy1Rect = new Rect(21 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);
        energy2Rect = new Rect(97 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);
        energy3Rect = new Rect(174 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);

        energy1RectGathered = new Rect(21 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);
        energy2RectGathered = new Rect(97 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);
        energy3RectGathered = new Rect(174 * scale, 33 * Screen.height / 1536, energy.width * scale, energy.height * scale);
        // Screens with an aspect ratio between 1.48 and 1.52, such as 3:2, place the button back
        // panel at 1704 reference units instead of 1700.
        if ((float)Screen.width / Screen.height > 1.48 && (float)Screen.width / Screen.height < 1.52)
        {
            backRects = new Rect(1704 * Screen.width / 2048, 312 * Screen.height / 1536, 150 * scale, 459 * scale);
        }
        else
        {
            backRects = new Rect(1700 * Screen.width / 2048, 312 * Screen.height / 1536, 150 * scale, 459 * scale);

        }
        airRects = new Rect(1725 * Screen.width / 2048, 340 * Screen.height / 1536, airBtnActive.width * scale, airBtnActive.height * scale);
        liquidRects = new Rect(1725 * Screen.width / 2048, 646 * Screen.height / 1536, liquidBtnActive.width * scale, liquidBtnActive.height * scale);
        solidRects = new Rect(1725 * Screen.width / 2048, 950 * Screen.height / 1536, solidBtnActive.width * scale, solidBtnActive.height * scale);

        // Clock labels are placed in scale units rather than screen fractions; the "Time:" label
        // sits at a negative x and the seconds to the right of the minutes.
        timeRect         = new Rect(40*scale, 100 * scale, energyBack.width * scale, energyBack.height * scale);
        timeRect_sec     = new Rect(93*scale, 100 * scale, energyBack.width * scale, energyBack.height * scale);
        timeRect_text    = new Rect(-50*scale, 100 * scale, energyBack.width * scale, energyBack.height * scale);

        // Clock font size by screen width: below 720 pixels 20, below 992 40, below 1536 47,
        // otherwise 94; it is written into the shared skin style.
        if (Screen.width < 720)
        {
            fontSize = 20;
        }
        else if (Screen.width < 992)
        {
            fontSize = 40;
        }
        else if (Screen.width < 1536)
        {
            fontSize = 47;
        }
        else
            fontSize = 94;

        mySkin.FindStyle(style + MenuWindow.style).fontSize = fontSize;

        // Frames 0 to 20 grow by half a scaled pixel each and frames 21 to 40 shrink by (41 − i),
        // so frames 20 and 21 are both 10 scaled pixels larger and frame 40 is half a scaled pixel
        // above the base before wrapping to frame 0.
        for (int i = 0; i < _tutorialButton.Length; i++ )
        {
            if (i <= _tutorialButton.Length * 0.5f)
            {
                _tutorialButton[i] = new Rect(0,0, airRects.width + 0.5f * scale * i, airRects.height + 0.5f * scale*i);
                _tutorialButtonMinimize[i] = new Rect(0, 0, minRect.width + 0.5f * scale * (i), minRect.height + 0.5f * scale*(i));
            }
            else
            {
                _tutorialButton[i] = new Rect(0, 0, airRects.width + 0.5f * scale * (_tutorialButton.Length - i), airRects.height + 0.5f * scale*(_tutorialButton.Length - i));
                _tutorialButtonMinimize[i] = new Rect(0, 0, minRect.width + 0.5f * scale * (_tutorialButton.Length-i), minRect.height + 0.5f * scale * (_tutorialButton.Length - i));
            }
        }

        // Scales rise by 0.05 from 0 to 1.2 at step 24, fall to 1.15 and 1.1, and the last step is
        // forced to exactly 1, so the icon overshoots and settles at its normal size.
        float _iter = 0.05f;
        _energyAnimationScales[0] = 0;
        _energyAnimationRects[0] = new Rect(0, 0, 0, 0);
        for (int i = 1; i < _energyAnimationScales.Length; i++)
        {
            _energyAnimationScales[i] = _energyAnimationScales[i - 1] + _iter;
            if (i == 24)
                _iter = -_iter;
            if (i == _energyAnimationScales.Length - 1)
                _energyAnimationScales[i] = 1;
            _energyAnimationRects[i] = new Rect(0, 0, energy1Rect.width * _energyAnimationScales[i], energy1Rect.height * _energyAnimationScales[i]);
        }

    }

    void Update()
    {

        // Escape opens the menu and pauses; while already paused it does nothing here.
        if ((Input.GetKeyDown(KeyCode.Escape)) && !Pause.IsPaused)
        {
                GetComponent<MenuWindow>().enabled = true;
                GetComponent<MenuWindow>().Show();
                Pause.IsPaused = true;
                menuEnabled = true;
        }
        #region select_hero
        // Q, W and E switch to Aero, Liquid and Solid under the same conditions as the GUI
        // buttons: a different hero, buttons and the camera lock off, a hero present and the game
        // not paused.
        if (Input.GetKeyDown(KeyCode.Q) && Hero.type != GlobalGameEnum.heroEnum.Aero && !buttonsLocked && !SmoothFollow2D.isLock && hero != null && !Pause.IsPaused)
        {
            ChangeHero(GlobalGameEnum.heroEnum.Aero);
        }

        if (Input.GetKeyDown(KeyCode.W) && Hero.type != GlobalGameEnum.heroEnum.Liquid && !buttonsLocked && !SmoothFollow2D.isLock && hero != null && !Pause.IsPaused)
        {
            ChangeHero(GlobalGameEnum.heroEnum.Liquid);
        }

        if (Input.GetKeyDown(KeyCode.E) && Hero.type != GlobalGameEnum.heroEnum.Solid && !buttonsLocked && !SmoothFollow2D.isLock && hero != null && !Pause.IsPaused)
        {
            ChangeHero(GlobalGameEnum.heroEnum.Solid);
        }
        #endregion

        // While the hero is dead prevTime keeps following Time.time, so the time spent dead is
        // never subtracted from the clock.
        if (Hero.isDeath)
        {
           prevTime = Time.time;
        }

        // Reaching zero clamps the clock and turns it red, and the levelTime > 0 check stops the
        // countdown from then on.
        if (!Pause.IsPaused && levelTime > 0 && !Hero.isDeath)
        {
            levelTime -= Time.time - prevTime;
            if (levelTime <= 0)
            {
                levelTime = 0;
                currentColor = new Color(1f, 0, 0, 1f);
            }
            prevTime = Time.time;
        }

        // dx swings between about 1.1 and 1.3; dy moves by the same steps, so it stays 0.4 below
        // dx.
        if (tutorialAir || tutorialLiquid || tutorialMinimize || tutorialSolid)
        {
            if (isClosing)
            {
                dx -= 0.02f; dy -= 0.02f;
                if (dx < 1.1) isClosing = false;
            }
            else
            {
                dx += 0.02f; dy += 0.02f;
                if (dx > 1.3) isClosing = true;
            }
        }

        if (isTimeAnimating)
        {
            // Frame-stepped colour flash: the deltas are twice the full colour gap divided by the
            // frame count, so with 20 frames the colour reaches the bonus yellow at frame 10 and
            // returns to white at frame 20. Each frame also adds bonusTimePerFrame to levelTime, so
            // the bonus arrives spread over the animation.
            currentColor = new Color(currentColor.r + _deltaR, currentColor.g + _deltaG, currentColor.b + _deltaB, 1f);
            levelTime += bonusTimePerFrame;
            currentFrame++;
            // At the end the deltas are negated a second time so they again point from white
            // toward yellow for the next flash.
            if (currentFrame >= timeAnimationFrames)
            {
                isTimeAnimating = false;
                currentFrame = 0;
                _deltaB = -_deltaB;
                _deltaR = -_deltaR;
                _deltaG = -_deltaG;
            }
            // Midpoint turn: after 10 of 20 frames the deltas reverse so the colour returns to
            // white.
            if (currentFrame == timeAnimationFrames * 0.5f)
            {
                _deltaB = -_deltaB;
                _deltaR = -_deltaR;
                _deltaG = -_deltaG;
            }
        }

    }

    public void AddTime(int time)
    {
        if (levelTime != 0)
        {
            // The bonus is split evenly across the animation frames, so AddTime(10) with 20 frames
            // adds 0.5 seconds per frame. Once the clock has reached 0 it is never raised again.
            // A bonus still being added carries its rest into the new one, and the flash starts
            // again from white toward the bonus yellow.
            bonusTimePerFrame = ((float)time + (isTimeAnimating ? bonusTimePerFrame * (timeAnimationFrames - currentFrame) : 0)) / timeAnimationFrames;
            // Past the midpoint the deltas already point back to white; negating them restores the
            // white-to-yellow direction, since the flash restarts from white.
            if (isTimeAnimating && currentFrame >= timeAnimationFrames * 0.5f)
            {
                _deltaB = -_deltaB;
                _deltaR = -_deltaR;
                _deltaG = -_deltaG;
            }
            currentColor = timeColor;
            isTimeAnimating = true;
            currentFrame = 0;
        }
    }

    void OnGUI()
    {
        GUI.skin = mySkin;

        #region BackRects
        // Backgrounds are drawn first so the icons and buttons drawn later sit on top.
        GUI.Box(backRects, string.Empty, "buttons_back");
        GUI.DrawTexture(energyBackRect, energyBack);
        #endregion
        // A gathered slot steps through the pop scales once per OnGUI call, which Unity makes
        // several times a frame, and then stays on the last step of scale 1; the icon is centred
        // on its slot.
        if (FinishPoint.energyCollected >= 1)
        {
            if (energyAnimationIndex[ 0 ] < _energyAnimationRects.Length - 1)
            {
                energyAnimationIndex[ 0 ]++;
            }

            Rect _energy = _energyAnimationRects[ energyAnimationIndex[ 0 ] ];
            _energy.x = energy1RectGathered.x + (energy1RectGathered.width - _energy.width) * 0.5f;
            _energy.y = energy1RectGathered.y + (energy1RectGathered.height - _energy.height) * 0.5f;
            GUI.DrawTexture(_energy, energyGathered);
        }
        else
            GUI.DrawTexture(energy1Rect, energy);

        if (FinishPoint.energyCollected >= 2)
        {
            if (energyAnimationIndex[ 1 ] < _energyAnimationRects.Length - 1)
            {
                energyAnimationIndex[ 1 ]++;
            }

            Rect _energy = _energyAnimationRects[ energyAnimationIndex[ 1 ] ];
            _energy.x = energy2RectGathered.x + (energy2RectGathered.width - _energy.width) * 0.5f;
            _energy.y = energy2RectGathered.y + (energy2RectGathered.height - _energy.height) * 0.5f;
            GUI.DrawTexture(_energy, energyGathered);
        }
        else
            GUI.DrawTexture(energy2Rect, energy);


        if (FinishPoint.energyCollected == 3)
        {
            if (energyAnimationIndex[ 2 ] < _energyAnimationRects.Length - 1)
            {
                energyAnimationIndex[ 2 ]++;
            }

            Rect _energy = _energyAnimationRects[ energyAnimationIndex[ 2 ] ];
            _energy.x = energy3RectGathered.x + (energy3RectGathered.width - _energy.width) * 0.5f;
            _energy.y = energy3RectGathered.y + (energy3RectGathered.height - _energy.height) * 0.5f;
            GUI.DrawTexture(_energy, energyGathered);
        }
        else
            GUI.DrawTexture(energy3Rect, energy);


        // While the tutorial points here, a bobbing arrow is drawn to the upper left and the
        // button pulses centred on its normal rect. A click only counts when the tutorial allows
        // button use; it skips the usual hero, lock and pause checks, though ChangeHero still
        // checks death and work, and it switches the tutorial off.
        if (tutorialAir)
        {
            GUI.Button(new Rect(airRects.x - dx * r_arrow.width, airRects.y - dy * r_arrow.height, r_arrow.width, r_arrow.height), string.Empty, "arrowRight");
            _airIndex++;
            if (_airIndex == _tutorialButton.Length) _airIndex = 0;
            Rect newRect = _tutorialButton[_airIndex];
            newRect.x = airRects.x + (airRects.width - newRect.width) * 0.5f;
            newRect.y = airRects.y + (airRects.height - newRect.height) * 0.5f;
            if (GUI.Button(newRect, string.Empty, "air_active")&&tutorial.buttonTutorial)
            {
                ChangeHero(GlobalGameEnum.heroEnum.Aero);
                tutorial.state = Tutorial.State.Off;
            }
        }

        else if (buttonsLocked)
        {
            // Locked buttons are still drawn, with the inactive style, but clicks are ignored.
            GUI.Button(airRects, string.Empty, "air_inactive");
        }
        else if (GUI.Button(airRects, string.Empty, airActive ? Hero.type == GlobalGameEnum.heroEnum.Aero? "air_active": "air_normal" : "air_inactive")
            && Hero.type != GlobalGameEnum.heroEnum.Aero && !SmoothFollow2D.isLock && hero!= null &&!Pause.IsPaused)
        {
            // Reached only on a click for a different hero while the camera is unlocked, a hero
            // exists and the game runs; the style marks the current hero as active.
            ChangeHero(GlobalGameEnum.heroEnum.Aero);
        }

        // Same tutorial pulse and arrow as the air button, for the Liquid hero.
        if (tutorialLiquid)
        {
            GUI.Button(new Rect(liquidRects.x - dx * r_arrow.width, liquidRects.y - dy * r_arrow.height, r_arrow.width, r_arrow.height), string.Empty, "arrowRight");
            _liquidIndex++;
            if (_liquidIndex == _tutorialButton.Length) _liquidIndex = 0;
            Rect newRect = _tutorialButton[_liquidIndex];
            newRect.x = liquidRects.x + (liquidRects.width - newRect.width) * 0.5f;
            newRect.y = liquidRects.y + (liquidRects.height - newRect.height) * 0.5f;
            if (GUI.Button(newRect, string.Empty, "water_active")&&tutorial.buttonTutorial)
            {
                ChangeHero(GlobalGameEnum.heroEnum.Liquid);
                tutorial.state = Tutorial.State.Off;
            }
        }
        else if (buttonsLocked)
        {
            GUI.Button(liquidRects, string.Empty, "water_inactive");
        }

        else if (GUI.Button(liquidRects, string.Empty, liquidActive ? Hero.type == GlobalGameEnum.heroEnum.Liquid ? "water_active" : "water_normal" : "water_inactive")
             && Hero.type != GlobalGameEnum.heroEnum.Liquid && !SmoothFollow2D.isLock && hero != null && !Pause.IsPaused)
        {
            ChangeHero(GlobalGameEnum.heroEnum.Liquid);
        }

        // Same tutorial pulse and arrow as the air button, for the Solid hero.
        if (tutorialSolid)
        {
            GUI.Button(new Rect(solidRects.x - dx * r_arrow.width, solidRects.y - dy * r_arrow.height, r_arrow.width, r_arrow.height), string.Empty, "arrowRight");
            _solidIndex++;
            if (_solidIndex == _tutorialButton.Length) _solidIndex = 0;
            Rect newRect = _tutorialButton[_solidIndex];
            newRect.x = solidRects.x + (solidRects.width - newRect.width) * 0.5f;
            newRect.y = solidRects.y + (solidRects.height - newRect.height) * 0.5f;
            if (GUI.Button(newRect, string.Empty, "solid_active")&&tutorial.buttonTutorial)
            {
                ChangeHero(GlobalGameEnum.heroEnum.Solid);
                tutorial.state = Tutorial.State.Off;
            }
        }
        else if (buttonsLocked)
        {
            GUI.Button(solidRects, string.Empty, "solid_inactive");
        }


        else if (GUI.Button(solidRects, string.Empty, solidActive ? Hero.type == GlobalGameEnum.heroEnum.Solid ? "solid_active" : "solid_normal" : "solid_inactive")
            && Hero.type != GlobalGameEnum.heroEnum.Solid && !SmoothFollow2D.isLock && hero!= null &&!Pause.IsPaused)
        {
            ChangeHero(GlobalGameEnum.heroEnum.Solid);
        }

        // The zoom button has four states: tutorial pulse, inactive while zoom is locked or the
        // hero is dead, normal to start minimizing, and active while minimized to ask ScaleWorld
        // to maximize. Minimizing locks the hero and options buttons until the maximize click
        // unlocks them.
        if (tutorialMinimize)
        {

            // This arrow points left and sits to the right of the button, offset by multiples of
            // the button size rather than the arrow size.
            GUI.Button(new Rect(minRect.x + dx * minRect.width, minRect.y - dy * minRect.height, r_arrow.width, r_arrow.height), string.Empty, "arrowLeft");
            _minimizeIndex++;
            if (_minimizeIndex == _tutorialButtonMinimize.Length) _minimizeIndex = 0;
            Rect newRect = _tutorialButtonMinimize[_minimizeIndex];
            newRect.x = minRect.x + (minRect.width - newRect.width) * 0.5f;
            newRect.y = minRect.y + (minRect.height - newRect.height) * 0.5f;
            if (GUI.Button(newRect, string.Empty, "minimize_normal"))
            {
                GetComponent<ScaleWorld>().minimize = true;
                GetComponent<ScaleWorld>().buttoned = true;
                minimizing = true; buttonsLocked = true; optionsLocked = true;
                tutorial.state = Tutorial.State.Off;
            }
        }
        else if (zoomLocked || Hero.isDead)
        {
            GUI.Button(minRect, string.Empty, "minimize_inactive");
        }
        else if (!minimizing)
        {
            if (GUI.Button(minRect, string.Empty, "minimize_normal")&&!Pause.IsPaused)
            {
                Debug.Log(CommonInterface.materials);
                GetComponent<ScaleWorld>().minimize = true;
                GetComponent<ScaleWorld>().buttoned = true;
                minimizing = true; buttonsLocked = true; optionsLocked = true;
            }
        }
        else if (GUI.Button(minRect, string.Empty, "minimize_active")&&!Pause.IsPaused)
        {
            GetComponent<ScaleWorld>().maximize = true;
            buttonsLocked = optionsLocked = false;
        }

        #region Time
        // The style is shared through the skin, so its colour and font set here apply to all three
        // clock labels.
        mySkin.GetStyle(style + MenuWindow.style).normal.textColor = currentColor;
        mySkin.GetStyle(style + MenuWindow.style).font = MenuWindow.styleFont;
        GUI.Button(timeRect_text, "Time:", style + MenuWindow.style);
        // Minutes and seconds with leading zeros: levelTime 190.45 gives 3 minutes and 190.45 −
        // 180 = 10.45 seconds, shown as "03." and "10".
        GUI.Button(timeRect, ((int)levelTime / 60 < 10? "0" : string.Empty) + ((int)levelTime / 60).ToString()+".", style + MenuWindow.style);
        GUI.Button(timeRect_sec, ((int)(levelTime - (int)(levelTime / 60) * 60) < 10 ? "0" : string.Empty) + ((int)(levelTime - (int)(levelTime / 60) * 60)).ToString(), style + MenuWindow.style);
        #endregion Time

        // The full-screen overlay is drawn after the clock but before the options button and
        // cursor, so it covers the HUD drawn so far but not those.
        if (Pause.IsPaused && menuEnabled || isEndOfGame)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);
        }

        #region Options
        // While the menu is open the options button is drawn but its click is ignored, so the menu
        // is not opened again.
        if (optionsLocked)
        {
            GUI.Button(optionsBtnRect, string.Empty, "options_inactive");
        }

        else if (menuEnabled)
        {
            GUI.Button(optionsBtnRect, string.Empty, "options_normal");
        }
        else if (GUI.Button(optionsBtnRect, string.Empty, "options_normal")&&!Pause.IsPaused)
        {
            GetComponent<MenuWindow>().enabled = true;
            GetComponent<MenuWindow>().Show();
            Pause.IsPaused = true;

            menuEnabled = true;
        }
        #endregion Options
        // The custom cursor is drawn at the mouse with y flipped, because Input.mousePosition
        // counts from the bottom of the screen and GUI from the top.
        if (GlobalDataKeeper.isCursor)
        {
            Screen.showCursor = false;
            GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 11, 18), cursorTexture);
        }
        else Screen.showCursor = true;
    }

    /// <summary>
    /// Locks hero buttons, options and zoom together; the Q, W and E keys also check buttonsLocked.
    /// </summary>
    public void LockButtons()
    {
        buttonsLocked = optionsLocked = zoomLocked = true;
    }

    /// <summary>
    /// Also ends every tutorial highlight and restarts the pulse of the three hero buttons; the
    /// minimize pulse index is left as it is.
    /// </summary>
    public void UnlockButtons()
    {
        tutorialSolid = tutorialAir = tutorialLiquid = tutorialMinimize = false;
        buttonsLocked = optionsLocked = zoomLocked = false;
        _airIndex = _liquidIndex =_solidIndex = 0;
    }

    /// <summary>
    /// Switching to or from Aero resets the movement animation to fly.
    /// </summary>
    void ChangeHero(GlobalGameEnum.heroEnum setType)
    {
        if (Hero.isDeath || !work)
            return;

        SoundController.SoundPlay(SoundController.soundName.heroChange);

        CreateHero(setType.ToString());

        if (Hero.type == GlobalGameEnum.heroEnum.Aero || setType == GlobalGameEnum.heroEnum.Aero)
        {
            AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.fly;
        }

        Hero.type = setType;
    }

    private void CreateHero(string nameHero)
    {
        // The old hero's position is kept in Hero.startPosition so the new hero appears at the
        // same spot.
        Hero.startPosition = hero.transform.position;

        Transform _heroTransform;

        Vector3 _velocity = Vector3.zero;

        // Only a Liquid hero's velocity is captured, and it is applied only when the new hero is
        // Solid; other switches leave the new hero's velocity unset.
        if (Hero.type == GlobalGameEnum.heroEnum.Liquid)
            _velocity = hero.rigidbody.velocity;

        Destroy(hero);

        // The prefab is chosen by comparing against enum names; any name other than Aero or Liquid
        // gives the solid prefab.
        if (nameHero == GlobalGameEnum.heroEnum.Aero.ToString())
        {
            _heroTransform = prefab_air;
        }
        else if (nameHero == GlobalGameEnum.heroEnum.Liquid.ToString())
        {
            _heroTransform = prefab_liquid;
        }

        else
        {
            _heroTransform = prefab_solid;
        }
        _heroTransform = Instantiate(_heroTransform, Hero.startPosition, Quaternion.identity) as Transform;
        hero = _heroTransform.gameObject;
        // Renamed so it does not keep the "(Clone)" suffix that Instantiate adds.
        hero.name = "hero";
        if (nameHero == GlobalGameEnum.heroEnum.Solid.ToString())
            hero.rigidbody.velocity = _velocity;
        hero.transform.position = Hero.startPosition;

        // The camera follows the new object, since the old transform is destroyed.
        SmoothFollow2D.target = hero.transform;
    }
}

/// <summary>
/// Serializable so a field of this type on a component is saved and shown in the Unity inspector.
/// </summary>
[System.Serializable]
public class ButtonName
{
    public int[] buttons;
}
