/*
 * Runs a collections screen: header images, a title, a back button and a vertical scroll control
 * (two arrow buttons plus a draggable bar) wrapped around one inner CollectionsScrolling window.
 * The constructor lays everything out once, caches the bar and window bounds used by the scroll
 * math, and leaves the window hidden. Update runs each frame: it sets hover states, keeps the bar
 * and the inner window in step in both directions, applies held-arrow scrolling and handles
 * Escape, then updates the inner window. BackClick refreshes the level select screen, moves it to
 * a stage and switches to it.
 */
using UnityEngine;

public class Collections : BaseWindow
{

    /// <summary>
    /// Mouse y of this frame and the previous one; Update shifts them at the start of each frame.
    /// </summary>
    float mousePosCur;
    float mousePosPrev;

    /// <summary>
    /// Pixel y of the ends of the bar's track. barLen is that span stretched by 1.2, so with barTop
    /// 600 and barBot 100 it is 600.
    /// </summary>
    float barTop;
    float barBot;
    float barLen;
    float winLen;

    /// <summary>
    /// Limits of the inner window's travel, built from -120 and 1110 scaled by the graphic pack;
    /// winLen is their distance after ToPixelY.
    /// </summary>
    Vector2 winTop;
    Vector2 winBot;


    /// <summary>
    /// Hit-test width and height for each button, in the same order as buttons; both arrows share
    /// one size.
    /// </summary>
    public Vector2[] whStats;

    public Collections()
    {
        images = new BaseImage[4];
        images[0] = new BaseImage((int)CommonInterface.images.achTop, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achTop"], true);
        images[1] = new BaseImage((int)CommonInterface.images.achMid, CommonInterface.textureDict["achMid"], CommonInterface.imagesDict["achMid"], false);
        images[2] = new BaseImage((int)CommonInterface.images.achBot, CommonInterface.textureDict["achTop"], CommonInterface.imagesDict["achBot"], true);
        images[3] = new BaseImage((int)CommonInterface.images.col, CommonInterface.textureDict["col4"], CommonInterface.imagesDict["col4"], true);

        buttons = new BaseButton[4];
        buttons[0] = new BaseButton((int)CommonInterface.images.levAlph, new Rect[] { CommonInterface.textureDict["strelka"], CommonInterface.textureDict["strelka_click"], CommonInterface.textureDict["strelka_over"] }, CommonInterface.buttonsDict["strelka_new"], true, CommonInterface.ButtonState.Normal, BackClick);
        buttons[1] = new BaseButton((int)CommonInterface.images.levAlph, new Rect[] { CommonInterface.textureDict["scroll_arrow"], CommonInterface.textureDict["scroll_arrow_click"], CommonInterface.textureDict["scroll_arrow_over"] }, CommonInterface.imagesDict["coll_btn_top"], true, CommonInterface.ButtonState.Normal, ScrollUp);
        buttons[2] = new BaseButton((int)CommonInterface.images.levAlph, new Rect[] { CommonInterface.textureDict["scroll_arrow"], CommonInterface.textureDict["scroll_arrow_click"], CommonInterface.textureDict["scroll_arrow_over"] }, CommonInterface.imagesDict["coll_btn_bot"], true, CommonInterface.ButtonState.Normal, ScrollDown);
        // The bar's callback does nothing because dragging is read from isMouseDown in Update.
        buttons[3] = new BaseButton((int)CommonInterface.images.levAlph, new Rect[] { CommonInterface.textureDict["scroll_bar"], CommonInterface.textureDict["scroll_bar_click"], CommonInterface.textureDict["scroll_bar_over"] }, CommonInterface.imagesDict["coll_bar"], true, CommonInterface.ButtonState.Normal, Void);
        // The bottom arrow uses the same textures as the top one, so it is turned 180 degrees
        // about Y.
        buttons[2].planeObj.transform.Rotate(new Vector3(0, 180, 0));
        

        whStats = new Vector2[4];
        whStats[0] = CommonInterface.whDict["strelka"];
        whStats[1] = CommonInterface.whDict["scrollArrow"];
        whStats[2] = CommonInterface.whDict["scrollArrow"];
        whStats[3] = CommonInterface.whDict["scrollBar"];

        barTop = CommonInterface.ToPixelY(CommonInterface.imagesDict["ach_bar"].y);
        barBot = CommonInterface.ToPixelY(CommonInterface.imagesDict["ach_btn_bot"].y);
        barLen = (barTop - barBot) * 1.2f;

        winTop = new Vector2(0, CommonInterface.YToPercent(-120 / CommonInterface.currentGraphicPack));
        winBot = new Vector2(0, CommonInterface.YToPercent(1110 / CommonInterface.currentGraphicPack));

        winLen = CommonInterface.ToPixelY(winTop.y) - CommonInterface.ToPixelY(winBot.y);
        texts = new BaseText[1];
        texts[0] = new BaseText("Collections", CommonInterface.imagesDict["collections_nametxt"], 0, new Color(0.99607843f, 0.9098039f, 0.36862746f, 1f));

        rubberImages = new RubberImage[1];

        rubberImages[0] = new RubberImage((int)CommonInterface.images.corner, new Rect[] { CommonInterface.textureDict["library_base_corner"], CommonInterface.textureDict["library_base_1"] }, CommonInterface.imagesDict["scroll_bg_coll"], CommonInterface.XToPercent(980 / CommonInterface.currentGraphicPack), true);

        // All three rubber image pieces are turned 90 degrees about Y. Two of them are then nudged
        // 10 units apart vertically.
        rubberImages[0].images[0].planeObj.transform.Rotate(new Vector3(0, 90, 0));
        rubberImages[0].images[1].planeObj.transform.Rotate(new Vector3(0, 90, 0));
        rubberImages[0].images[2].planeObj.transform.Rotate(new Vector3(0, 90, 0));

        rubberImages[0].images[1].planeObj.transform.position = new Vector3(rubberImages[0].images[1].planeObj.transform.position.x, rubberImages[0].images[1].planeObj.transform.position.y - 10, rubberImages[0].images[1].planeObj.transform.position.z);
        rubberImages[0].images[0].planeObj.transform.position = new Vector3(rubberImages[0].images[0].planeObj.transform.position.x, rubberImages[0].images[0].planeObj.transform.position.y + 10, rubberImages[0].images[0].planeObj.transform.position.z);
        _innerWindow = new BaseWindow[1];
        _innerWindow[0] = new CollectionsScrolling();
        // The screen starts hidden and is shown only when the menu switches to it.
        Hide();
    }

    public void BackClick()
    {
        ((LevelSelectStage)(MenuController._windows[(int)MenuController.Windows.LevelSelect]._innerWindow[1])).Refresh();
        ((LevelSelect)(MenuController._windows[(int)MenuController.Windows.LevelSelect])).Refresh();
        // Finds the last level before the first negative status, checking at most 48. With levels
        // 0 to 25 non-negative and 26 negative, last is 25 and stage is 25 / 12 = 2. If level 0 is
        // negative, last stays 0.
        int last = 0;
        for (int i = 0; i < 48; i++)
        {
            if (GlobalDataKeeper.levelStatus[i] < 0)
                break;
            last = i;
        }
        int stage = last / 12;
        ((LevelSelect)(MenuController._windows[(int)MenuController.Windows.LevelSelect])).MoveToStage(stage);
        MenuController.ChangeWindow((int)MenuController.Windows.LevelSelect);
    }
    public override void Update()
	{
        for (int i = 0; i < 4; i++)
        {
            // Builds a rectangle of the button's size centred on its transform and tests the mouse
            // against it. Buttons already Active are left unchanged, so a held press keeps its
            // state.
            float width = Screen.width * CommonInterface.XToPercent(whStats[i].x);
            float height = Screen.height * CommonInterface.YToPercent(whStats[i].y);
            float x = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - width * 0.5f  ;
            float y = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - height * 0.5f;
            Rect boundRect = new Rect(x, y, width, height);
            if (boundRect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[i]._state != CommonInterface.ButtonState.Active)
                buttons[i].ChangeState(CommonInterface.ButtonState.Over);
            else if (buttons[i]._state != CommonInterface.ButtonState.Active)
                buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
        }
        mousePosPrev = mousePosCur;
        mousePosCur = Input.mousePosition.y;
        if (buttons[3].isMouseDown)
        {
            float curY = Input.mousePosition.y;
            // rel is the fraction of the bar's travel: 0 with the mouse at barTop and 1 at barTop
            // minus barLen. It is mapped onto the window span.
            float rel = -(curY - barTop) / barLen;
            // The bar follows the mouse only when MoveWindowTo reports the move succeeded, so the
            // bar cannot pass the window's limits.
            if (MenuController._windows[(int)MenuController.Windows.Collections]._innerWindow[0].scroll.MoveWindowTo(new Vector2(0, winTop.y - winLen * rel)))
                buttons[3].planeObj.transform.position = new Vector3(buttons[3].planeObj.transform.position.x, curY, buttons[3].planeObj.transform.position.z);
        }
        else
        {
            // When the bar is not being dragged, the inverse mapping places the bar from the inner
            // window's current position.
            float posWin = CommonInterface.ToPixelY(MenuController._windows[(int)MenuController.Windows.Collections]._innerWindow[0].Position.y);
            float curRel = -(posWin - winTop.y) / winLen;
            buttons[3].planeObj.transform.position = new Vector3(buttons[3].planeObj.transform.position.x, barTop - barLen * curRel, buttons[3].planeObj.transform.position.z);
        }
        // While an arrow is held Active, the window moves 5 units each frame, compared with 40 for
        // a single click through ScrollUp or ScrollDown.
        if (buttons[1]._state == CommonInterface.ButtonState.Active)
            _innerWindow[0].scroll.MoveWindow(new Vector2(0, -5));
        if (buttons[2]._state == CommonInterface.ButtonState.Active)
            _innerWindow[0].scroll.MoveWindow(new Vector2(0, 5));
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            BackClick();
        }
        // The inner window updates last, so it sees this frame's scroll moves.
        _innerWindow[0].Update();
    }

	void Void()
	{}

    void ScrollDown()
    {
        MenuController._windows[(int)MenuController.Windows.Collections]._innerWindow[0].scroll.MoveWindow(new Vector2(0, 40));
    }
    void ScrollUp()
    {
        MenuController._windows[(int)MenuController.Windows.Collections]._innerWindow[0].scroll.MoveWindow(new Vector2(0, -40));
    }
    public void MoveToLevel(int levelNum)
    {
        // A level number of 4 is treated as 3 before indexing cluePoints. curPos is set first,
        // then the window moves to that clue point.
        if (levelNum == 4)
            levelNum = 3;
        _innerWindow[0].scroll.curPos = levelNum;
        _innerWindow[0].Move(_innerWindow[0].cluePoints[levelNum]);
    }
}
