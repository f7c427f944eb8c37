/*
 * Builds the framed side panel of the level-select screen. It holds corner, edge and center frame
 * pieces, energy icons, a back button, two scroll arrows with a scroll-bar handle, and two
 * stretchable buttons that open the achievements and collections windows. The constructor fills
 * the inherited images, buttons, rubberButtons, rubberImages and texts arrays, then copies the
 * pieces that can be hidden into hideImages and hideTexts. The scroll arrows move the scroll of
 * the LevelSelect window's second inner window. When that move succeeds, they shift the handle
 * stored as buttons[3] of the first inner window by 24 units. Escape and the back button both
 * return to the main menu.
 */
using System.Xml.XPath;
using System;
using UnityEngine;


public class LevelSelectInner : BaseWindow
{
    /// <summary>
    /// Every frame, icon and rubber-image piece: all 13 entries of images first, then the pieces of
    /// each rubber image in array order.
    /// </summary>
    public BaseImage[] hideImages;
    /// <summary>
    /// Only texts 3 to 8, the title, energy counter and four labels; the three button captions 0 to
    /// 2 are left out.
    /// </summary>
    public BaseText[] hideTexts;
    /// <summary>
    /// Built once in the constructor as the summed energy over "/36"; no shown code updates it
    /// afterwards.
    /// </summary>
    public string energyText;
    /// <summary>
    /// Width and height entries indexed like buttons; indices 1 and 2 share the scroll-arrow size
    /// because both arrows use the same textures.
    /// </summary>
    public Vector2[] whStats;

    public LevelSelectInner()
    {
        // All 13 slots are filled, though not in index order; the frame pieces use material 1 and
        // the energy icons material 0. One corner texture serves all four corners, which differ
        // only in the sign pair passed last, while edges and center pass lengths divided by
        // currentGraphicPack.
        images = new BaseImage[13];
        images[0] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["lvlselectinner_LB"], true, new Vector2(1, -1));
        images[9] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["lvlselectinner_RT"], true, new Vector2(-1, -1));
        images[8] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["lvlselectinner_RB"], true, new Vector2(-1, 1));
        images[1] = new BaseImage(1, CommonInterface.textureDict["ramka_ygol"], CommonInterface.imagesDict["lvlselectinner_LT"], true);
        images[7] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["lvlselectinner_B"], true, new Vector2(518f / CommonInterface.currentGraphicPack, -1));
        images[6] = new BaseImage(1, CommonInterface.textureDict["ramka_verx_seredina"], CommonInterface.imagesDict["lvlselectinner_T"], true, new Vector2(518f / CommonInterface.currentGraphicPack, 1));
        images[2] = new BaseImage(1, CommonInterface.textureDict["ramka_bok_seredina"], CommonInterface.imagesDict["lvlselectinner_L"], true, new Vector2(1, 188 / CommonInterface.currentGraphicPack));
        images[3] = new BaseImage(1, CommonInterface.textureDict["ramka_bok_seredina"], CommonInterface.imagesDict["lvlselectinner_R"], true, new Vector2(-1, 188 / CommonInterface.currentGraphicPack));
        images[4] = new BaseImage(1, CommonInterface.textureDict["ramka_seredina_1x1"], CommonInterface.imagesDict["lvlselectinner_C"], true, new Vector2(515.3f / CommonInterface.currentGraphicPack, 185f / CommonInterface.currentGraphicPack));
        images[5] = new BaseImage(0, CommonInterface.textureDict["yellow_energy"], CommonInterface.imagesDict["open_stage_progress"], true);
        images[10] = new BaseImage(0, CommonInterface.textureDict["yellow_energy"], CommonInterface.imagesDict["energy_count"], true);
        images[11] = new BaseImage(0, CommonInterface.textureDict["yellow_energy"], CommonInterface.imagesDict["energy_count"], true);
        images[12] = new BaseImage(0, CommonInterface.textureDict["yellow_energy"], CommonInterface.imagesDict["energy_count"], true);
        // Shifts the progress icon 40 units along x after it has been placed from its layout
        // entry.
        images[5].planeObj.transform.Translate(new Vector3(40, 0, 0));
        
        
        // Each button takes its textures in normal, click, over order, matching the Rect arrays
        // below.
        buttons = new BaseButton[4];
        buttons[0] = new BaseButton(46, new Rect[] { CommonInterface.textureDict["strelka"], CommonInterface.textureDict["strelka_click"], CommonInterface.textureDict["strelka_over"] }, CommonInterface.buttonsDict["strelka_new"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(BackClick));
        buttons[1] = new BaseButton(46, new Rect[] { CommonInterface.textureDict["scroll_arrow"], CommonInterface.textureDict["scroll_arrow_click"], CommonInterface.textureDict["scroll_arrow_over"] }, CommonInterface.imagesDict["scroll_btn_top"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(ScrollUp));
        buttons[2] = new BaseButton(46, new Rect[] { CommonInterface.textureDict["scroll_arrow"], CommonInterface.textureDict["scroll_arrow_click"], CommonInterface.textureDict["scroll_arrow_over"] }, CommonInterface.imagesDict["scroll_btn_bot"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(ScrollDown));
        // The handle's own click does nothing; it only moves through ScrollUp and ScrollDown.
        buttons[3] = new BaseButton(46, new Rect[] { CommonInterface.textureDict["scroll_bar"], CommonInterface.textureDict["scroll_bar_click"], CommonInterface.textureDict["scroll_bar_over"] }, CommonInterface.imagesDict["scroll_bar"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(Void));
        // Turns the second arrow 180 degrees about Y so the same arrow textures can serve as the
        // down arrow.
        buttons[2].planeObj.transform.Rotate(new Vector3(0, 180f, 0));

        whStats = new Vector2[4];
        whStats[0] = CommonInterface.whDict["strelka"];
        whStats[1] = CommonInterface.whDict["scrollArrow"];
        whStats[2] = CommonInterface.whDict["scrollArrow"];
        whStats[3] = CommonInterface.whDict["scrollBar"];

        // Rows are active, active click, inactive and hover; column 0 is the corner piece and
        // column 1 the stretchable center.
        Rect[,] rubberTextures = new Rect[,]{{CommonInterface.textureDict["button_active_corner"], CommonInterface.textureDict["button_active_centr"]},
        {CommonInterface.textureDict["button_active_corner_click"], CommonInterface.textureDict["button_active_centr_click"]},
        {CommonInterface.textureDict["button_not_active_corner"], CommonInterface.textureDict["button_not_active_centr"]},
        {CommonInterface.textureDict["button_corner_over"], CommonInterface.textureDict["button_centr_over"]}};
        // Material per texture row; the inactive row takes material 0 while the active, click and
        // hover rows take 46.
        int[] textureNos = new int[] { 46, 46, 0, 46 };

        rubberButtons = new RubberButton[2];
        // Widths are given in pixels, divided by currentGraphicPack and converted to a screen
        // fraction; 549 and 547 are the two buttons' widths.
        rubberButtons[0] = new RubberButton(textureNos, rubberTextures, 
           CommonInterface.buttonsDict["achievments"], CommonInterface.XToPercent(549 / CommonInterface.currentGraphicPack), CommonInterface.ButtonState.Normal, new RubberButton.ClickFunction(AchievmentsClick), false);
        
        rubberButtons[1] = new RubberButton(textureNos, rubberTextures, CommonInterface.buttonsDict["collections"], CommonInterface.XToPercent(547 / CommonInterface.currentGraphicPack), CommonInterface.ButtonState.Normal, new RubberButton.ClickFunction(CollectionsClick), false);
        
        rubberImages = new RubberImage[3];
        // The three backgrounds are for the stage name, the energy counter and the scroll track;
        // only the scroll track passes true.
        rubberImages[0] = new RubberImage(0, new Rect[]{CommonInterface.textureDict["library_base_corner"], CommonInterface.textureDict["library_base_1"]}, CommonInterface.imagesDict["name_stage"], CommonInterface.XToPercent(720 / CommonInterface.currentGraphicPack), false);
        rubberImages[1] = new RubberImage(0, new Rect[]{CommonInterface.textureDict["library_base_corner"], CommonInterface.textureDict["library_base_1"]}, CommonInterface.imagesDict["counter_bg"], CommonInterface.XToPercent(520 / CommonInterface.currentGraphicPack), false);
        rubberImages[2] = new RubberImage(0, new Rect[]{CommonInterface.textureDict["library_base_corner"], CommonInterface.textureDict["library_base_1"]}, CommonInterface.imagesDict["scroll_bg"], CommonInterface.XToPercent(780 / CommonInterface.currentGraphicPack), true);
        // Turns the three pieces of the scroll-track background 90 degrees about Y.
        rubberImages[2].images[0].planeObj.transform.Rotate(new Vector3(0, 90f, 0));
        rubberImages[2].images[1].planeObj.transform.Rotate(new Vector3(0, 90f, 0));
        rubberImages[2].images[2].planeObj.transform.Rotate(new Vector3(0, 90f, 0));

        // Sizing takes every rubber image to have as many pieces as rubberImages[0]. With 3 pieces
        // each, the array holds 13 + 3 × 3 = 22 entries, and the loops below fill it exactly.
        hideImages = new BaseImage[images.Length + rubberImages.Length * rubberImages[0].images.Length];
        int hideIndex = 0;
        for (int i = 0; i < images.Length; i++)
        {
            hideImages[hideIndex] = images[i];
            hideIndex++;
        }
        for (int i = 0; i < rubberImages.Length; i++)
        {
            for (int j = 0; j < rubberImages[0].images.Length; j++)
            {
                hideImages[hideIndex] = rubberImages[i].images[j];
                hideIndex++;
            }
        }

        // Adds the statuses of levels 0 to 11 and skips negative ones. Statuses 3, 2, -1 and nine
        // zeros give 5, so the counter reads "5/36".
        int energyAmount = 0;
        for (int i = 0; i < 12; i++)
            if (GlobalDataKeeper.levelStatus[i] > 0)
                energyAmount += GlobalDataKeeper.levelStatus[i];
        energyText = energyAmount.ToString()+"/36";

        // Captions 0 to 2 sit on the buttons in brown; texts 3 to 8 are yellow labels on the
        // panel.
        texts = new BaseText[9];
        texts[0] = new BaseText("Achievements", CommonInterface.buttonsDict["achievments"], 0, new Color(91f / 255f, 34f / 255f, 7f / 255f, 1));
        // Moves the caption half a unit along z, off the plane of the button beneath it.
        texts[0]._textObj.transform.Translate(0, 0,-0.5f);
        
        texts[1] = new BaseText("Collections", CommonInterface.buttonsDict["collections"], 0, new Color(91f / 255f, 34f / 255f, 7f / 255f, 1));
        texts[1]._textObj.transform.Translate(0, 0,-0.5f);
        
        // The shop caption starts empty and is scaled with the other captions below.
        texts[2] = new BaseText(string.Empty, CommonInterface.buttonsDict["shop"], 0, new Color(91f / 255f, 34f / 255f, 7f / 255f, 1));
        texts[2]._textObj.transform.Translate(0, 0,-0.5f);
        
        texts[3] = new BaseText("Library", CommonInterface.imagesDict["levelinner_name"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        texts[3]._textObj.transform.Translate(0, 0,-0.5f);
        
        texts[4] = new BaseText(energyText, CommonInterface.imagesDict["levelinner_count"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        texts[4]._textObj.transform.Translate(0, 0,-0.5f);
        // Texts 5 to 8 start empty or as "0/0"; none of the code here fills them.
        texts[5] = new BaseText(string.Empty, CommonInterface.textsDict["floor"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        texts[6] = new BaseText("0/0", CommonInterface.textsDict["open_stage_progress"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        texts[7] = new BaseText(string.Empty, CommonInterface.textsDict["name_stage_next"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        texts[8] = new BaseText(string.Empty, CommonInterface.textsDict["name_stage_prev"], 0, new Color(252f / 255f, 238f / 255f, 79f / 255f, 1));
        
        // Shrinks the three captions to 90 percent along x and z and leaves y unchanged.
        texts[0]._textObj.transform.localScale = new Vector3(texts[0]._textObj.transform.localScale.x * 0.9f, texts[0]._textObj.transform.localScale.y, texts[0]._textObj.transform.localScale.z * 0.9f);
        texts[1]._textObj.transform.localScale = new Vector3(texts[1]._textObj.transform.localScale.x * 0.9f, texts[1]._textObj.transform.localScale.y, texts[1]._textObj.transform.localScale.z * 0.9f);
        texts[2]._textObj.transform.localScale = new Vector3(texts[2]._textObj.transform.localScale.x * 0.9f, texts[2]._textObj.transform.localScale.y, texts[2]._textObj.transform.localScale.z *0.9f );

        // Lists the panel labels that are hidden with the panel, in the same order as texts 3 to
        // 8.
        hideTexts = new BaseText[6];
        hideTexts[0] = texts[3];
        hideTexts[1] = texts[4];
        hideTexts[2] = texts[5];
        hideTexts[3] = texts[6];
        hideTexts[4] = texts[7];
        hideTexts[5] = texts[8];
    }
    
    /// <summary>
    /// Runs the base window update first, then treats Escape the same as the back button.
    /// </summary>
    public override void Update()
    {
        base.Update();
        
        if (Input.GetKeyDown(KeyCode.Escape))
            BackClick();
    }
    
    /// <summary>
    /// Empty click handler for the scroll-bar handle.
    /// </summary>
    private void Void()
    {
    }
    
    public void CollectionsClick()
    {
        MenuController.ChangeWindow((int)MenuController.Windows.Collections);
    }
    
    /// <summary>
    /// The achievements window's first inner window is cast to AchievmentsScrolling; if it were
    /// another type, the cast would yield null and the Refresh call would throw.
    /// </summary>
    public void AchievmentsClick()
    {
        MenuController.ChangeWindow((int)MenuController.Windows.Achievments);
        (MenuController._windows[(int)MenuController.Windows.Achievments]._innerWindow[0] as AchievmentsScrolling).Refresh();
    }
    
    public void BackClick()
    {
        // currentWindow is read after ChangeWindow, so it must point at MainMenu by then for the
        // MainMenu cast to succeed.
        MenuController.ChangeWindow((int)MenuController.Windows.MainMenu);
        (MenuController._windows[MenuController.currentWindow] as MainMenu).ResetContinue();
    }
    
    /// <summary>
    /// This is static, so LevelSelectStage.OpenShop can hand it to AreYouSure.function without an
    /// instance.
    /// </summary>
    public static void ShopClick()
    {
        MenuController.ChangeWindow((int)MenuController.Windows.Shop);
    }
    
    /// <summary>
    /// Static twin of BackClick, usable where no instance exists.
    /// </summary>
    public static void BK()
    {        
        MenuController.ChangeWindow((int)MenuController.Windows.MainMenu);
        (MenuController._windows[MenuController.currentWindow] as MainMenu).ResetContinue();
    }
    
    /// <summary>
    /// Moves the scroll content by +40 in y. Only when MoveWindow reports a move does the handle
    /// drop 24 units, so 40 units of content map to 24 of handle travel.
    /// </summary>
    private void ScrollDown()
    {
        if (MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1].scroll.MoveWindow(new Vector2(0, 40)))
        {
            MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position = new Vector3(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.x, MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.y - 24, MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.z);
        }
    }
     
    /// <summary>
    /// Mirror of ScrollDown: the content moves -40 and, on success, the handle rises 24 units.
    /// </summary>
    private void ScrollUp()
    {
        if (MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1].scroll.MoveWindow(new Vector2(0, -40)))
        {
            MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position = new Vector3(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.x, MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.y + 24, MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[0].buttons[3].planeObj.transform.position.z);
        }
    }
}
