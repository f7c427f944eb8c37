/*
 * Shows an in-game pause window with Unity's immediate-mode GUI. Awake picks a font family from
 * LanguageController.language, loads a font sized for the screen width, and computes every
 * rectangle once, scaled by CommonInterface.scale around the screen centre. Show sets isOpened and
 * the static fromMenu and SelectTypeOfHero.fromGame flags; Hide reverses them, clears
 * Pause.IsPaused and selectTypeOfHero.menuEnabled, and disables the component so OnGUI and Update
 * stop. While open, OnGUI draws the window through DoWindow, whose buttons load scene 59, reload
 * the scene, skip ahead, toggle music or sound, or resume.
 */
using UnityEngine;
using System;


public class MenuWindow : MonoBehaviour
{
    public Texture t_back_bot;
    public Texture t_back_mid;
    public Texture t_back_top;
    public Texture t_menu;
    public Texture t_musicOn;
    public Texture t_musicOff;
    public Texture t_soundOn;
    public Texture t_soundOff;
    public Texture t_play;
    public Texture t_replay;
    public Texture t_skip;
    public Texture t_skipInactive;
    public Texture cursorTexture;

    private Rect r_window;
    private Rect r_back_top;
    private Rect r_back_mid;
    private Rect r_back_bot;
    private Rect r_menu;
    private Rect r_musicOn;
    private Rect r_soundOn;
    private Rect r_play;
    private Rect r_replay;
    private Rect r_skip;
    private Rect r_touch;
    private Rect r_paused;
    public GUISkin mySkin;
    /// <summary>
    /// Name of the skin style for the current width bucket, shared statically; OnGUI and DoWindow
    /// look the style up by this name.
    /// </summary>
    public static string style = null;

    private float deltaX;
    private bool acting;
    public int frameCount;
    private int curFrame;
    /// <summary>
    /// An empty style, so the full-screen touch button in OnGUI draws nothing.
    /// </summary>
    private readonly GUIStyle _gStyle = new GUIStyle();

    private SelectTypeOfHero selectTypeOfHero;
    public static Font styleFont;
    public static string fontName;
    /// <summary>
    /// Gates drawing the custom cursor in OnGUI; set by Show, cleared by Hide.
    /// </summary>
    public static bool fromMenu;

    private bool isOpened;

    private void Awake () {
        // The listener volume is taken from the saved music value before anything is drawn.
        AudioListener.volume = GlobalDataKeeper.musicValue;

        // Any language not listed falls back to the VOGUB font family.
        if (LanguageController.language == LanguageController.langEnum.Japanese)
            fontName = "JAP";
        else if (LanguageController.language == LanguageController.langEnum.Korean)
            fontName = "KOR";
        else if (LanguageController.language == LanguageController.langEnum.SimplifiedChinese)
            fontName = "CHI";
        else if (LanguageController.language == LanguageController.langEnum.Russian)
            fontName = "RUS";
        else
            fontName = "VOGUB";

        // Must run after fontName is set, since FontSize builds the resource path from it.
        FontSize();
        
        // Expected on the same GameObject; OnGUI and Hide use it without a null check.
        selectTypeOfHero = GetComponent<SelectTypeOfHero>();

        acting = false;

        // Rectangles use Screen size at Awake only, so a later resolution change is not picked up.
        r_window = new Rect(0, 0, Screen.width, Screen.height);
        // Centred horizontally, for example a 1280-wide screen, a 600-wide texture and scale 1
        // give x = 640 - 300 = 340.
        r_back_top = new Rect(Screen.width / 2 - t_back_top.width * CommonInterface.scale / 2, 50 * CommonInterface.scale, t_back_top.width * CommonInterface.scale, t_back_top.height * CommonInterface.scale);
        r_back_mid = new Rect(Screen.width / 2 - t_back_mid.width * CommonInterface.scale / 2, 246 * CommonInterface.scale, t_back_mid.width * CommonInterface.scale, 282 * CommonInterface.scale);
        r_back_bot = new Rect(Screen.width / 2 - t_back_bot.width * CommonInterface.scale / 2, 528 * CommonInterface.scale, t_back_bot.width * CommonInterface.scale, t_back_bot.height * CommonInterface.scale);
        r_menu = new Rect(Screen.width / 2 + 15 * CommonInterface.scale, 360 * CommonInterface.scale, t_menu.width * CommonInterface.scale, t_menu.height * CommonInterface.scale);
        r_musicOn = new Rect(Screen.width / 2 + 15 * CommonInterface.scale, 520 * CommonInterface.scale, t_musicOn.width * CommonInterface.scale, t_musicOn.height * CommonInterface.scale);
        // Left-column buttons end 15 scaled pixels left of centre: a 100-wide texture at scale 1
        // on 1280 starts at 640 - 115 = 525.
        r_soundOn = new Rect(Screen.width / 2 - (15 + t_soundOn.width) * CommonInterface.scale, 520 * CommonInterface.scale, t_soundOn.width * CommonInterface.scale, t_soundOn.height * CommonInterface.scale);
        r_play = new Rect(Screen.width / 2 - (15 + t_play.width) * CommonInterface.scale, 203 * CommonInterface.scale, t_play.width * CommonInterface.scale, t_play.height * CommonInterface.scale);
        r_replay = new Rect(Screen.width / 2 + 15 * CommonInterface.scale, 203 * CommonInterface.scale, t_replay.width * CommonInterface.scale, t_replay.height * CommonInterface.scale);
        r_skip = new Rect(Screen.width / 2 - (15 + t_skip.width) * CommonInterface.scale, 360 * CommonInterface.scale, t_skip.width * CommonInterface.scale, t_skip.height * CommonInterface.scale);
        r_touch = new Rect(0, 0, Screen.width, Screen.height);
        // A 512-wide label centred horizontally at 14% of the screen height.
        r_paused = new Rect(0.5f * Screen.width - 512*CommonInterface.scale / 2f, 0.14f * Screen.height, 512*CommonInterface.scale, 50 * CommonInterface.scale);
    }

    /// <summary>
    /// Does not set enabled; after Hide disables the component, it must be re-enabled elsewhere for
    /// OnGUI to run again.
    /// </summary>
    public void Show()
    {
        fromMenu = true;
        SelectTypeOfHero.fromGame = false;
        isOpened = true;
    }

    public void Hide()
    {
        fromMenu = false;
        SelectTypeOfHero.fromGame = true;
        isOpened = false;
        enabled = false;
        Pause.IsPaused = false;
        selectTypeOfHero.menuEnabled = false;
    }

    /// <summary>
    /// Latches curFrame to frameCount on the first call only; later calls do nothing while acting
    /// stays true.
    /// </summary>
    private void Change(int sign)
    {
        if (!acting)
        {
            curFrame = frameCount;
            acting = true;
        }
    }

    void FontSize() {
        // Widths map to buckets: below 720 gives 320, below 992 gives 640, below 1536 gives 768,
        // else 1536; a 1024-wide Russian screen loads Fonts/RUS_768.
        if (Screen.width < 720) {
            style = "320";
            styleFont = Instantiate(Resources.Load("Fonts/" + fontName + "_320")) as Font;
        }
        else if (Screen.width < 992) {
            style = "640";
            styleFont = Instantiate(Resources.Load("Fonts/"+ fontName + "_640")) as Font;
        }
        else if (Screen.width < 1536) {
            style = "768";
            styleFont = Instantiate(Resources.Load("Fonts/" + fontName + "_768")) as Font;
        }
        else {
            style = "1536";
            styleFont = Instantiate(Resources.Load("Fonts/" + fontName + "_1536")) as Font;
        }
    }

    private void OnGUI()
    {
        // Drawn before the window, this invisible full-screen button hides the menu on any click
        // while menuEnabled is set.
        if (selectTypeOfHero.menuEnabled && GUI.Button(r_touch, string.Empty, _gStyle))
            Hide();

        GUI.skin = mySkin;
        // Reassigns the loaded font to the width-bucket style every GUI pass.
        mySkin.GetStyle(style).font = styleFont;

        if (isOpened)
        {
            GUI.Window(0, r_window, DoWindow, string.Empty, "button");
        }

        if (GlobalDataKeeper.isCursor)
        {
            // Input.mousePosition has its origin at bottom-left and GUI at top-left, so y is
            // flipped to draw the 11x18 cursor.
            Screen.showCursor = false;
            if (fromMenu)
                GUI.DrawTexture(new Rect(Input.mousePosition.x,Screen.height-Input.mousePosition.y,11f,18f), cursorTexture);
        }
        else
            Screen.showCursor = true;
    }

    private void DoWindow(int index)
    {
        GUI.DrawTexture(r_back_top, t_back_top);
        GUI.DrawTexture(r_back_mid, t_back_mid);
        GUI.DrawTexture(r_back_bot, t_back_bot);
        GUI.Button(r_paused, "Pause", style);

        // Logs memory around a forced collection, unpauses, records the previous scene as
        // lastLevel (scene 1 gives 0, raised to 1), then loads scene 59.
        if (GUI.Button(r_menu, string.Empty, "box"))
        {
            Debug.Log("Memory used before collection " + GC.GetTotalMemory(false));
            GC.Collect();
            Debug.Log("Memory used after collection " + GC.GetTotalMemory(false));
            Pause.IsPaused = false;
            SelectTypeOfHero.isEndOfGame = true;
            GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;

            if (GlobalDataKeeper.lastLevel == 0)
                GlobalDataKeeper.lastLevel = 1;

            Application.LoadLevel(59);
        }

        if (GUI.Button(r_replay, string.Empty, "label"))
        {
            Pause.IsPaused = false;
            SelectTypeOfHero.isEndOfGame = true;
            Application.LoadLevel(Application.loadedLevel);
        }

        // Skip is offered only for scene indices below 48; otherwise the inactive texture is drawn
        // in its place.
        if (Application.loadedLevel < 48)
        {
            if (GUI.Button(r_skip, string.Empty, "textfield"))
            {
                Pause.IsPaused = false;
                SelectTypeOfHero.isEndOfGame = true;

                // A negative level status is raised to 0 before moving on.
                if (GlobalDataKeeper.levelStatus[(Application.loadedLevel)] < 0)
                    GlobalDataKeeper.levelStatus[Application.loadedLevel] = 0;
                // Within a block of 12 the next scene loads; on a multiple of 12 it loads only if
                // there is enough energy for the block at loadedLevel / 12, else level selection
                // loads, as WinWindow's skip does.
                if (Application.loadedLevel % 12 != 0 || GlobalDataKeeper.energyAmount >= LevelSelect.energyLevel[Application.loadedLevel / 12])
                    Application.LoadLevel(Application.loadedLevel + 1);
                else
                {
                    // Example: at scene 24 without enough energy for energyLevel[2], lastLevel
                    // becomes 23.
                    GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
                    Application.LoadLevel(59);
                }
                // Progress is saved in the same click, after the load has been requested.
                GlobalDataKeeper.SaveXML();
            }
        }
        else
            GUI.DrawTexture(r_skip, t_skipInactive);

        // The style name follows the current switch state, and a click flips the switch.
        if (GUI.Button(r_musicOn, string.Empty, SoundController.MusicSwitch ? "music_On" : "music_Off"))
        {
            SoundController.MusicSwitch = !(SoundController.MusicSwitch);
            Debug.Log(SoundController.MusicSwitch);
        }
        if (GUI.Button(r_soundOn, string.Empty, SoundController.SoundSwitch ? "sound_On" : "sound_Off"))
        {
            SoundController.SoundSwitch = !(SoundController.SoundSwitch);
            Debug.Log(SoundController.SoundSwitch);
        }
        // The full-window button is drawn last, so a click inside the window that no earlier
        // button took also resumes.
        if (GUI.Button(r_play, string.Empty, "myStyle") || GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty))
            Hide();

        if (GlobalDataKeeper.isCursor)
        {
            Screen.showCursor = false;
            GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 11f,18f), cursorTexture);
        }
        else
            Screen.showCursor = true;
    }

    /// <summary>
    /// Runs whenever the component is enabled, so Escape calls Hide even if the window was never
    /// shown.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Hide();
        }          
    }
}
