/*
 * Builds the layout tables that the menu and in-game interface read. On Awake it compares the
 * screen size with a reference resolution to get a uniform scale and a side-margin fraction, and
 * it publishes inspector-assigned prefabs and materials through static fields. It then fills
 * static dictionaries keyed by element name. textureDict holds atlas rectangles whose origin is a
 * fraction of the atlas size and whose width and height stay in pixels; the placement dictionaries
 * hold reference-resolution fractions plus a depth value. The static converters turn reference
 * pixels into fractions and back into scaled screen pixels, which only works once Awake has set
 * scale.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The instance exists to run Awake and copy its serialized fields into statics. Everything other
/// code reads is static, so it outlives the instance. Every later Awake, on this or another
/// instance, rewrites the same keys with values for the current screen size and graphic pack.
/// </summary>
public class CommonInterface : MonoBehaviour
{
    /// <summary>
    /// Declaration order gives Normal the value 0 and Over the value 5. Inserting or reordering
    /// members changes those integers for any caller that stores or compares them as numbers.
    /// </summary>
    public enum ButtonState
    {
        Normal,
        Active,
        Lock,
        Unlock,
        Click,
        Over
    }

    /// <summary>
    /// Scroll axis choice, valued 0, 1 and 2 in declaration order.
    /// </summary>
    public enum ScollType
    {
        X,
        Y,
        Both
    }

    /// <summary>
    /// Indices into materials for the Collections window: the same panels and buttons as the
    /// Achievments window uses. col, the 1024x64 "col4" strip, takes an index no other window uses.
    /// </summary>
    public enum images
    {
        achTop = 18,
        achMid = 17,
        achBot = 16,
        col = 4,
        levAlph = 46,
        /// <summary>
        /// Index 0, the first slot of materials.
        /// </summary>
        corner = 0
    }

    /// <summary>
    /// Uniform factor from reference pixels to screen pixels. It is the smaller of the width and
    /// height ratios, so the whole reference area fits on screen. It stays 0 until Awake runs, and
    /// until then ToPixelX and ToPixelY return 0 for every input.
    /// </summary>
    public static float scale;
    /// <summary>
    /// Width of one side margin as a fraction of Screen.width. It covers the space left when the
    /// scaled reference area is narrower than the screen. It is 0 when width is the limiting side,
    /// and vertical leftover space is not tracked anywhere in this class.
    /// </summary>
    public static float deltaX;
    public static float deltaX_forblack;
    /// <summary>
    /// Reference resolutions in pixels, chosen by currentGraphicPack. Packs 0 and 1 are both
    /// 2048x1536 and pack 2 is 1024x768. Every XToPercent and YToPercent call divides by the
    /// selected entry, so the index in force when Awake runs decides every placement fraction it
    /// stores.
    /// </summary>
    public static Vector2[] graphicPacks = { new Vector2(2048f, 1536f), new Vector2(2048f, 1536f), new Vector2(1024, 768) };
    /// <summary>
    /// Must stay within 0..2, or every graphicPacks lookup throws IndexOutOfRangeException. Only
    /// pack 2 gets the small material set and the full tables in Awake; other packs receive just
    /// the button cells, sizes and scroll-bar positions filled before that branch.
    /// </summary>
    public static int currentGraphicPack = 2;
    /// <summary>
    /// Orthographic half-height in world units when 129 screen pixels make one unit. For a
    /// 768-pixel-high screen, 768 / 2 / 129 ≈ 2.977. As a static field initializer, it reads
    /// Screen.height once, when the class is first initialized, and not on each Awake. The in-game
    /// placements further down divide by the same 129.
    /// </summary>
    public static float inGameOrtoCamSize = Screen.height / 2f / 129f;

    /// <summary>
    /// Template transform published from imageEditor by Awake, so callers can reach it without an
    /// instance. It is null until some instance has woken.
    /// </summary>
    public static Transform image;
    /// <summary>
    /// Inspector-assigned source for image; only Awake reads it.
    /// </summary>
    [SerializeField] private Transform imageEditor;

    /// <summary>
    /// Four font slots, parallel to fontMaterials. Awake only allocates both arrays and leaves
    /// every slot null. Allocation is skipped when font is already non-null, so slots filled after
    /// the first Awake survive later ones.
    /// </summary>
    public static Font[] font;
    /// <summary>
    /// Materials paired by index with the font slots; allocated in the same step as font.
    /// </summary>
    public static Material[] fontMaterials;

    /// <summary>
    /// Materials indexed by the images enum values. Awake assigns it only when pack 2 is selected.
    /// Under any other pack it keeps whatever it held before, which is null on first run.
    /// </summary>
    public static Material[] materials;
    /// <summary>
    /// Inspector-assigned material set that becomes materials under pack 2.
    /// </summary>
    [SerializeField] private Material[] materialsEditorSmall;

    /// <summary>
    /// Text template published from text3dEditor in Awake; null before then.
    /// </summary>
    public static Transform text3d;
    /// <summary>
    /// Inspector-assigned source for text3d.
    /// </summary>
    [SerializeField] private Transform text3dEditor;

    /// <summary>
    /// Atlas rectangles by sprite name. The x and y fields are fractions of the atlas width or
    /// height (a pixel coordinate passed through ToPercent with 64, 512, 1024 or 2048), while width
    /// and height stay in pixels. For example, orex_not_active is (9/512 ≈ 0.0176, 183/512 ≈ 0.357,
    /// 127, 149).
    /// </summary>
    public static Dictionary<string, Rect> textureDict = new Dictionary<string, Rect>();
    /// <summary>
    /// Image placements by name. The x and y fields are fractions of the reference resolution from
    /// XToPercent and YToPercent, and z is a depth number stored unchanged. Values below 0 or above
    /// 1 put an element outside the reference area.
    /// </summary>
    public static Dictionary<string, Vector3> imagesDict = new Dictionary<string, Vector3>();
    /// <summary>
    /// Button placements in the same x, y and z format as imagesDict; a few text entries such as
    /// the level labels are kept here too.
    /// </summary>
    public static Dictionary<string, Vector3> buttonsDict = new Dictionary<string, Vector3>();
    /// <summary>
    /// Text placements in the same format. Entries built from two components, such as floor and
    /// purch, get z = 0.
    /// </summary>
    public static Dictionary<string, Vector3> textsDict = new Dictionary<string, Vector3>();
    /// <summary>
    /// Element sizes in pixels, not fractions; kept apart from textureDict, so editing one leaves
    /// the other unchanged.
    /// </summary>
    public static Dictionary<string, Vector2> whDict = new Dictionary<string, Vector2>();

    /// <summary>
    /// Runs when Unity wakes the instance. The scale and margin are computed first because
    /// left_black and right_black read deltaX later in this method. All dictionary writes use the
    /// indexer, so a key written twice keeps the last value and nothing here throws on duplicates.
    /// </summary>
    private void Awake()
    {
        // Screen.width is an int divided by a float, so this is float division. On a 1920x1080
        // screen with pack 2 (1024x768), the ratios are 1.875 and 1.40625.
        float scaleX = Screen.width / graphicPacks[currentGraphicPack].x;
        float scaleY = Screen.height / graphicPacks[currentGraphicPack].y;

        // Taking the smaller ratio keeps both axes on screen. In the 1920x1080 case scale is
        // 1.40625, so the reference area becomes 1440x1080.
        scale = scaleX < scaleY ? scaleX : scaleY;

        // The cast covers the whole difference before the division, so the halving is integer
        // division and an odd leftover loses half a pixel. Here 1920 − 1440 = 480 gives 240, and a
        // leftover of 481 would also give 240.
        deltaX = (int)(Screen.width - graphicPacks[currentGraphicPack].x * scale) / 2;
        // Turns the pixel margin into a fraction of the screen width: 240 / 1920 = 0.125. When the
        // width ratio is the smaller one, the leftover is 0 and so is deltaX.
        deltaX = ToPercent((int)deltaX, Screen.width);

        // Static copies of inspector references; code reading image or text3d before this runs
        // sees null.
        image = imageEditor;
        // The small material set belongs to the 1024x768 pack, the only pack that gets it.
        if (currentGraphicPack == 2)
            materials = materialsEditorSmall;
        text3d = text3dEditor;

        // Allocation happens only once, so fonts loaded into the slots after the first Awake are
        // not discarded by a second instance.
        if (font == null)
        {
            font = new Font[4];
            fontMaterials = new Material[4];
        }

        // Button cells measured on a 512-pixel atlas. Origins are divided by 512 and sizes stay in
        // pixels. These entries, down to the scroll-bar placements, are written for every pack.
        textureDict["orex_not_active"] = new Rect(ToPercent(009, 512f), ToPercent(183, 512f), 127, 149);
        textureDict["orex_not_active_glow"] = new Rect(ToPercent(153, 512f), ToPercent(177, 512f), 127, 149);
        textureDict["orex_not_active_klick"] = new Rect(ToPercent(313, 512f), ToPercent(186, 512f), 127, 149);

        textureDict["orex_active"] = new Rect(ToPercent(011, 512f), ToPercent(346, 512f), 127, 149);
        textureDict["orex_active_glow"] = new Rect(ToPercent(152, 512f), ToPercent(350, 512f), 127, 149);
        textureDict["orex_active_klick"] = new Rect(ToPercent(303, 512f), ToPercent(348, 512f), 127, 149);

        // A literal 000 origin skips ToPercent, which gives the same fraction, 0, either way.
        textureDict["jp_over"] = new Rect(000, ToPercent(434, 512f), 116, 78);
        textureDict["cn_over"] = new Rect(ToPercent(120, 512f), ToPercent(434, 512f), 116, 78);
        textureDict["en_over"] = new Rect(ToPercent(358, 512f), ToPercent(432, 512f), 116, 78);
        textureDict["fr_over"] = new Rect(ToPercent(118, 512f), ToPercent(354, 512f), 118, 78);
        textureDict["gol_over"] = new Rect(ToPercent(237, 512f), ToPercent(354, 512f), 116, 78);
        textureDict["it_over"] = new Rect(ToPercent(358, 512f), ToPercent(353, 512f), 116, 78);
        textureDict["kp_over"] = new Rect(000, ToPercent(276, 512f), 116, 78);
        textureDict["es_over"] = new Rect(000, ToPercent(356, 512f), 116, 78);
        textureDict["ru_over"] = new Rect(ToPercent(120, 512f), ToPercent(277, 512f), 116, 78);
        // Plain language cells are about 111–112 by 73–74 pixels, while the _over variants are 116
        // by 78 (fr_over 118). The two sets differ in size, not just in origin.
        textureDict["ru"] = new Rect(ToPercent(241, 512f), ToPercent(279, 512f), 112, 74);
        textureDict["kp"] = new Rect(ToPercent(363, 512f), ToPercent(280, 512f), 111, 73);
        textureDict["jp"] = new Rect(ToPercent(005, 512f), ToPercent(199, 512f), 111, 73);
        textureDict["it"] = new Rect(ToPercent(121, 512f), ToPercent(199, 512f), 112, 73);
        textureDict["gol"] = new Rect(ToPercent(243, 512f), ToPercent(201, 512f), 111, 73);
        textureDict["fr"] = new Rect(ToPercent(364, 512f), ToPercent(200, 512f), 112, 73);
        textureDict["es"] = new Rect(ToPercent(004, 512f), ToPercent(121, 512f), 112, 74);
        textureDict["en"] = new Rect(ToPercent(122, 512f), ToPercent(121, 512f), 112, 74);
        textureDict["de"] = new Rect(ToPercent(242, 512f), ToPercent(119, 512f), 112, 74);
        textureDict["cn"] = new Rect(ToPercent(364, 512f), ToPercent(117, 512f), 111, 73);
        textureDict["de_over"] = new Rect(ToPercent(238, 512f), ToPercent(433, 512f), 116, 78);

        // From here on, x is divided by 1024 and y by 512, a 1024x512 atlas. Fractional pixel
        // origins pass through unrounded: 829.5 / 1024 ≈ 0.8101.
        textureDict["options_glow"] = new Rect(ToPercent(677, 1024f), ToPercent(402, 512f), 50, 102);
        textureDict["button_corner_over"] = new Rect(ToPercent(761, 1024f), ToPercent(277, 512f), 53, 88);
        textureDict["button_centr_over"] = new Rect(ToPercent(832, 1024f), ToPercent(275, 512f), 1, 88);
        textureDict["button_active_corner"] = new Rect(ToPercent(761, 1024f), ToPercent(58, 512f), 53, 88);
        textureDict["button_active_centr"] = new Rect(ToPercent(829.5f, 1024f), ToPercent(57, 512f), 1, 88);
        textureDict["button_active_corner_click"] = new Rect(ToPercent(761, 1024f), ToPercent(173, 512f), 53, 88);
        textureDict["button_active_centr_click"] = new Rect(ToPercent(830.5f, 1024f), ToPercent(174, 512f), 1, 88);
        textureDict["opt_close_over"] = new Rect(ToPercent(160, 1024f), ToPercent(250, 512f), 54, 54);
        textureDict["opt_close"] = new Rect(ToPercent(160, 1024f), ToPercent(190, 512f), 54, 54);
        textureDict["opt_btn_close"] = new Rect(ToPercent(160, 1024f), ToPercent(124, 512f), 54, 54);
        textureDict["check_box"] = new Rect(ToPercent(181, 1024f), ToPercent(347, 512f), 52, 52);
        textureDict["check_box_click"] = new Rect(ToPercent(3, 1024f), ToPercent(367, 512f), 52, 52);
        textureDict["check_box_over"] = new Rect(ToPercent(62, 1024f), ToPercent(360, 512f), 52, 52);
        textureDict["cursor"] = new Rect(ToPercent(486, 1024f), ToPercent(421, 512f), 17, 26);
        textureDict["galka"] = new Rect(ToPercent(438, 1024f), ToPercent(437, 512f), 30, 23);
        textureDict["sound_bar_on"] = new Rect(ToPercent(268, 1024f), ToPercent(310, 512f), 346, 10);
        textureDict["sound_bar_off"] = new Rect(ToPercent(345, 1024f), ToPercent(310, 512f), 346, 10);
        textureDict["opt_Btn_over"] = new Rect(ToPercent(300, 1024f), ToPercent(215, 512f), 90, 90);
        textureDict["opt_Btn_click"] = new Rect(ToPercent(401, 1024f), ToPercent(206, 512f), 90, 90);
        textureDict["opt_Btn"] = new Rect(ToPercent(300, 1024f), ToPercent(128, 512f), 90, 90);
        textureDict["polzynok"] = new Rect(ToPercent(475, 1024f), ToPercent(472, 512f), 10, 26);
        textureDict["polzynok_click"] = new Rect(ToPercent(449, 1024f), ToPercent(471, 512f), 16, 32);
        textureDict["polzynok_over"] = new Rect(ToPercent(430, 1024f), ToPercent(473, 512f), 16, 32);
        textureDict["strelka_over"] = new Rect(ToPercent(101, 1024f), ToPercent(428, 512f), 129, 82);
        textureDict["strelka"] = new Rect(ToPercent(530, 1024f), ToPercent(217, 512f), 129, 82);
        textureDict["strelka_click"] = new Rect(ToPercent(526, 1024f), ToPercent(133, 512f), 129, 82);
        textureDict["credits_over"] = new Rect(ToPercent(228, 1024f), ToPercent(242, 512f), 64, 64);
        textureDict["credits"] = new Rect(ToPercent(227, 1024f), ToPercent(111, 512f), 64, 64);
        textureDict["credits_click"] = new Rect(ToPercent(228, 1024f), ToPercent(177, 512f), 64, 64);
        textureDict["flags"] = new Rect(ToPercent(3, 1024f), ToPercent(170, 512f), 64, 64);
        textureDict["flags_click"] = new Rect(ToPercent(73, 1024f), ToPercent(100, 512f), 64, 64);
        textureDict["flags_over"] = new Rect(ToPercent(70, 1024f), ToPercent(238, 512f), 64, 64);
        textureDict["scroll_arrow_click"] = new Rect(ToPercent(522, 1024f), ToPercent(363, 512f), 55, 44);
        textureDict["scroll_arrow_over"] = new Rect(ToPercent(521, 1024f), ToPercent(461, 512f), 55, 44);
        textureDict["scroll_arrow"] = new Rect(ToPercent(523, 1024f), ToPercent(411, 512f), 55, 44);
        textureDict["scroll_bar_over"] = new Rect(ToPercent(243, 1024f), ToPercent(417, 512f), 54, 64);
        textureDict["scroll_bar_click"] = new Rect(ToPercent(367, 1024f), ToPercent(416, 512f), 54, 66);
        textureDict["scroll_bar"] = new Rect(ToPercent(306, 1024f), ToPercent(414, 512f), 54, 66);

        // The key is the ordinary string "null", a real entry pointing at a 10x10 cell; it is not
        // a missing value.
        textureDict["null"] = new Rect(ToPercent(650, 1024f), ToPercent(400, 512f), 10, 10);
        textureDict["options_mid_glow"] = new Rect(ToPercent(666.0f, 1024f), ToPercent(405, 512f), 1, 102);

        // Sizes in pixels per element kind. Some are a pixel off the matching atlas cell: orex is
        // 127x148 here but 127x149 in textureDict, and scrollArrow is 53x42 against 55x44. Callers
        // that size with whDict and cut with textureDict use these different numbers.
        whDict["orex"] = new Vector2(127, 148);
        whDict["closeOpt"] = new Vector2(54, 54);
        whDict["checkBox"] = new Vector2(52, 52);
        whDict["polzynok"] = new Vector2(16, 32);
        whDict["optBtn"] = new Vector2(90, 90);
        whDict["creditsBtn"] = new Vector2(53, 53);
        whDict["lang"] = new Vector2(112, 75);
        whDict["strelka"] = new Vector2(124, 78);
        whDict["scrollBar"] = new Vector2(54, 66);
        whDict["scrollArrow"] = new Vector2(53, 42);

        // Three windows each get a scroll bar with top and bottom buttons in one column, all at z
        // 3. The fractions depend on the pack in force: under pack 2, 982 → 982/1024 ≈ 0.959 and
        // 542 → 542/768 ≈ 0.706. Under pack 0 the same 982 becomes ≈ 0.479.
        imagesDict["scroll_bar"] = new Vector3(XToPercent(982), YToPercent(542), 3);
        imagesDict["scroll_btn_top"] = new Vector3(XToPercent(982), YToPercent(592), 3);
        imagesDict["scroll_btn_bot"] = new Vector3(XToPercent(982), YToPercent(302), 3);

        // Same arrangement for the achievements list: bar at 512, buttons at 562 and 214 in column
        // 865.
        imagesDict["ach_bar"] = new Vector3(XToPercent(865), YToPercent(512), 3);
        imagesDict["ach_btn_top"] = new Vector3(XToPercent(865), YToPercent(562), 3);
        imagesDict["ach_btn_bot"] = new Vector3(XToPercent(865), YToPercent(214), 3);

        // Collections list column at 895; its buttons sit farther apart (568 and 170) than the
        // other two windows.
        imagesDict["coll_btn_top"] = new Vector3(XToPercent(895), YToPercent(568), 3);
        imagesDict["coll_btn_bot"] = new Vector3(XToPercent(895), YToPercent(170), 3);
        imagesDict["coll_bar"] = new Vector3(XToPercent(895), YToPercent(518), 3);

        // Everything from here to the end of Awake is written only for pack 2. Under another pack
        // these keys are absent, and reading one through the Dictionary indexer throws
        // KeyNotFoundException.
        if (currentGraphicPack == 2)
        {
            // The origin is written as raw 0, and the 1024x64 size spans the whole width of its
            // texture.
            textureDict["col4"] = new Rect(000, 000, 1024, 64);

            // Whole-texture entries: zero origin and size equal to the full image (512x256,
            // 1024x256 or 1024x512), not a cell cut from a shared atlas. achMid and creTop hold
            // identical rectangles.
            textureDict["inner_mask"] = new Rect(ToPercent(000, 512f), 0000, 512f, 256f);
            textureDict["achTop"] = new Rect(ToPercent(000, 1024f), 0000, 1024f, 256f);
            textureDict["achMid"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 1024f, 512f);
            textureDict["creTop"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 1024f, 512f);
            textureDict["plashka_extraz"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 246, 134);

            // ToPercent takes floats, so an int divisor like 1024 converts implicitly and gives
            // the same fraction as 1024f.
            textureDict["shopSide"] = new Rect(ToPercent(000, 1024), ToPercent(000, 512f), 256f, 512f);
            textureDict["shopMid"] = new Rect(ToPercent(000, 512f), ToPercent(000, 512f), 512, 512);
            textureDict["shop_bot"] = new Rect(ToPercent(000, 1024f), 0000, 1024, 256);
            textureDict["shop_top"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 1024, 512);
            textureDict["shop_left"] = new Rect(ToPercent(000, 512f), ToPercent(000, 512f), 512, 512);
            textureDict["shop_rigth"] = new Rect(ToPercent(000, 256f), ToPercent(000, 512f), 256, 512);

            // An x of 1/2 = 0.5 samples the middle of a two-pixel-wide texture. sky2 samples at
            // 63/64 ≈ 0.984, the start of the last column of a 64-wide one. Both cells are one
            // pixel wide.
            textureDict["sky1"] = new Rect(ToPercent(1, 2f), 000, 1, 256);
            textureDict["sky2"] = new Rect(ToPercent(63, 64f), ToPercent(000, 512f), 1, 512);
            textureDict["towTop"] = new Rect(ToPercent(000, 128f), ToPercent(000, 512f), 128, 512);
            textureDict["skylvlsect"] = new Rect(ToPercent(127, 128f), ToPercent(000, 512f), 1, 512);

            textureDict["sky_2"] = new Rect(ToPercent(469, 512f), ToPercent(000, 512f), 1, 512);
            textureDict["tower_1_1"] = new Rect(ToPercent(014, 512f), ToPercent(045, 512f), 370, 213);
            textureDict["tower_1_2"] = new Rect(ToPercent(014, 512f), ToPercent(261, 512f), 380, 196);
            textureDict["sky_3"] = new Rect(ToPercent(474, 512f), ToPercent(000, 512f), 1, 512);

            // Fractional origins and sizes such as 104.8 and 51.5 are kept as written; 104.8 / 512
            // ≈ 0.2047 with no rounding.
            textureDict["button_not_active_centr"] = new Rect(ToPercent(462, 512f), ToPercent(104.8f, 512f), 1f, 82f);
            textureDict["button_not_active_corner"] = new Rect(ToPercent(401, 512f), ToPercent(105f, 512f), 51.5f, 82f);

            textureDict["options_img"] = new Rect(ToPercent(402, 512f), ToPercent(000, 512f), 57, 58);
            textureDict["options_mid"] = new Rect(ToPercent(831, 1024f), ToPercent(000, 512f), 1, 102);
            // A negative origin is allowed: −2 / 512 ≈ −0.0039 starts the cell two pixels below
            // the atlas's zero edge.
            textureDict["options_corner"] = new Rect(ToPercent(839, 1024f), ToPercent(-2, 512f), 50, 102);

            textureDict["yellow_energy"] = new Rect(ToPercent(334, 512f), ToPercent(468, 512f), 44f, 42f);
            textureDict["element_sbora"] = new Rect(ToPercent(410, 512f), ToPercent(062, 512f), 44f, 44f);
            textureDict["library_achievement_1"] = new Rect(ToPercent(478, 512f), ToPercent(275, 512f), 34f, 35f);

            // Each panel here pairs a wide corner piece (54 or 51 pixels) with a one-pixel-wide
            // middle strip of the same height, 103 or 77.
            textureDict["ach_plashka_mid"] = new Rect(ToPercent(464, 512f), ToPercent(409, 512f), 1, 103);
            // One-by-one cells sample a single atlas pixel; dark_screen and sky_1 sit five pixels
            // apart vertically.
            textureDict["dark_screen"] = new Rect(ToPercent(496, 512f), ToPercent(320, 512f), 1, 1);
            textureDict["button_close"] = new Rect(ToPercent(413, 512f), ToPercent(275, 512f), 54, 54);
            textureDict["button_close_2"] = new Rect(ToPercent(394, 512f), ToPercent(007, 512f), 54, 54);
            textureDict["ach_plashka_corner"] = new Rect(ToPercent(406, 512f), ToPercent(409, 512f), 54f, 103f);

            textureDict["library_base_1"] = new Rect(ToPercent(464, 512f), ToPercent(330.2f, 512f), 1, 77);
            textureDict["library_base_corner"] = new Rect(ToPercent(408, 512f), ToPercent(330, 512f), 51, 77);
            textureDict["sky_1"] = new Rect(ToPercent(496, 512f), ToPercent(325, 512f), 1, 1);

            // Extras_Mid is one pixel tall and Extras_Bot has a half-pixel height of 49.5.
            textureDict["Extras_Mid"] = new Rect(ToPercent(787.5f, 1024f), ToPercent(174, 512f), 102, 1);
            textureDict["Extras_Bot"] = new Rect(ToPercent(788, 1024f), ToPercent(110, 512f), 102, 49.5f);

            textureDict["element_sbora_small_left"] = new Rect(ToPercent(290, 512f), ToPercent(481, 512f), 30f, 31f);
            textureDict["element_sbora_small_right"] = new Rect(ToPercent(482, 512f), ToPercent(481, 512f), 30f, 31f);
            textureDict["element_sbora_small"] = new Rect(ToPercent(000, 512f), ToPercent(483, 512f), 30f, 29f);
            textureDict["element_sbora_Big"] = new Rect(ToPercent(038, 512f), ToPercent(478, 512f), 34f, 34f);

            textureDict["col_frog"] = new Rect(ToPercent(078, 512f), ToPercent(460, 512f), 70f, 52f);
            textureDict["col_duck"] = new Rect(ToPercent(155, 512f), ToPercent(459, 512f), 53f, 53f);
            textureDict["col_unicorn"] = new Rect(ToPercent(214, 512f), ToPercent(459, 512f), 69f, 53f);

            // ОПРЕДЕЛЕНИЕ ТЕКСТУР

            textureDict["Tower_2_1"] = new Rect(ToPercent(000, 1024f), ToPercent(242, 512f), 657f, 271f);
            // Origins divided by 1024 and 512 again; Tower_2_1 spans 657x271 from y 242.
            textureDict["tower_5"] = new Rect(ToPercent(661, 1024f), ToPercent(347, 512f), 168f, 165f);
            textureDict["ramka_ygol"] = new Rect(ToPercent(453, 1024f), ToPercent(024, 512f), 207f, 206f);

            // The frame art is cut into a corner, a one-pixel-wide top edge, a one-pixel-tall side
            // edge and a 1x1 centre. Later placements reuse these names with flip suffixes in
            // their keys for the other corners and edges.
            textureDict["ramka_verx_seredina"] = new Rect(ToPercent(668, 1024f), ToPercent(020, 512f), 1f, 187f);
            textureDict["ramka_bok_seredina"] = new Rect(ToPercent(473, 1024f), ToPercent(012, 512f), 188f, 1f);
            textureDict["ramka_seredina_1x1"] = new Rect(ToPercent(810, 1024f), ToPercent(302, 512f), 1, 1);

            textureDict["plashka"] = new Rect(ToPercent(910, 1024f), ToPercent(448, 512f), 109, 44f);

            textureDict["podlojka_pod_tekst_1"] = new Rect(ToPercent(776, 1024f), ToPercent(236, 512f), 10f, 77f);
            textureDict["podlojka_pod_tekst_2"] = new Rect(ToPercent(670, 1024f), ToPercent(231, 512f), 91f, 78f);
            // A single black pixel on a 512-pixel atlas at 485/512 ≈ 0.947, 245/512 ≈ 0.479.
            textureDict["black_pixel"] = new Rect(ToPercent(485, 512f), ToPercent(245, 512f), 1, 1);

            textureDict["extras"] = new Rect(ToPercent(774, 1024f), ToPercent(145, 512f), 86f, 89f);
            textureDict["extras_click"] = new Rect(ToPercent(774, 1024f), ToPercent(234, 512f), 86f, 89f);

            textureDict["facebook"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 86, 88);
            textureDict["facebook_click"] = new Rect(ToPercent(087, 1024f), ToPercent(000, 512f), 86, 88);

            textureDict["options"] = new Rect(ToPercent(838, 1024f), ToPercent(331, 512f), 90, 90);
            textureDict["options_click"] = new Rect(ToPercent(748, 1024f), ToPercent(331, 512f), 90, 90);

            textureDict["people"] = new Rect(ToPercent(349, 1024f), ToPercent(005, 512f), 91, 73);
            textureDict["people_click"] = new Rect(ToPercent(356, 1024f), ToPercent(080, 512f), 91, 73);

            textureDict["twitter"] = new Rect(ToPercent(173, 1024f), ToPercent(000, 512f), 86, 87);
            textureDict["twitter_click"] = new Rect(ToPercent(260, 1024f), ToPercent(000, 512f), 86, 87);

            textureDict["game_center"] = new Rect(ToPercent(922, 1024f), ToPercent(000, 512f), 102f, 103f);

            textureDict["more_game"] = new Rect(ToPercent(934, 1024f), ToPercent(422, 512f), 90f, 90f);
            textureDict["more_game_click"] = new Rect(ToPercent(933, 1024f), ToPercent(331, 512f), 90f, 90f);
            textureDict["sound_on"] = new Rect(ToPercent(087, 1024f), ToPercent(168, 512f), 93f, 82f);
            textureDict["letter"] = new Rect(ToPercent(000, 1024f), ToPercent(178, 512f), 86, 70f);
            textureDict["letter_click"] = new Rect(ToPercent(001, 1024f), ToPercent(108, 512f), 86, 70f);
            textureDict["Music_of_click"] = new Rect(ToPercent(866, 1024f), ToPercent(159, 512f), 75f, 81f);
            textureDict["sound_of_click"] = new Rect(ToPercent(179, 1024f), ToPercent(168, 512f), 93f, 82f);
            textureDict["sound_of"] = new Rect(ToPercent(252.5f, 1024f), ToPercent(90.5f, 512f), 93f, 82f);
            textureDict["Music_on"] = new Rect(ToPercent(948, 1024f), ToPercent(247, 512f), 75f, 81f);
            textureDict["Music_on_click"] = new Rect(ToPercent(870, 1024f), ToPercent(240, 512f), 75f, 81f);
            textureDict["sound_on_click"] = new Rect(ToPercent(273, 1024f), ToPercent(169, 512f), 93f, 82f);
            textureDict["Music_of"] = new Rect(ToPercent(948.5f, 1024f), ToPercent(160, 512f), 75f, 81f);

            // tower_3 and tower_4 both start one pixel in (1/1024) and fill the full 512 height.
            textureDict["tower_3"] = new Rect(ToPercent(001, 1024f), ToPercent(000, 512f), 745f, 512f);
            textureDict["black_pla"] = new Rect(ToPercent(841, 1024f), ToPercent(000, 512f), 183f, 104f);
            textureDict["eztras"] = new Rect(ToPercent(777, 1024f), ToPercent(443, 512f), 69f, 69f);
            textureDict["strelka_new"] = new Rect(ToPercent(899, 1024f), ToPercent(134, 512f), 124f, 78f);
            textureDict["strelka_pressed"] = new Rect(ToPercent(900, 1024f), ToPercent(053, 512f), 124, 78);

            textureDict["branch"] = new Rect(ToPercent(876, 1024f), ToPercent(284, 512f), 148, 228);
            textureDict["oreh_close"] = new Rect(ToPercent(778, 1024f), ToPercent(223, 512f), 122, 142);
            textureDict["oreh_close_click"] = new Rect(ToPercent(902, 1024f), ToPercent(223, 512f), 122, 142);
            textureDict["oreh_open"] = new Rect(ToPercent(778, 1024f), ToPercent(370, 512f), 121, 142);
            textureDict["oreh_open_click"] = new Rect(ToPercent(902, 1024f), ToPercent(370, 512f), 121, 142);

            textureDict["tower_4"] = new Rect(ToPercent(001, 1024f), ToPercent(000, 512f), 711f, 512f);
            textureDict["buy_full_version"] = new Rect(ToPercent(724, 1024f), ToPercent(031, 512f), 300f, 481f);
            textureDict["col_syndyk"] = new Rect(ToPercent(722, 1024f), ToPercent(000, 512f), 51f, 50f);
            textureDict["col_demon"] = new Rect(ToPercent(778, 1024f), ToPercent(000, 512f), 62f, 46f);
            textureDict["col_cherepaha"] = new Rect(ToPercent(953, 1024f), ToPercent(108, 512f), 71f, 48f);

            textureDict["col_siniy"] = new Rect(ToPercent(857, 1024f), ToPercent(000, 512f), 34f, 59f);
            textureDict["col_ptica"] = new Rect(ToPercent(859, 1024f), ToPercent(088, 512f), 54f, 61f);
            textureDict["col_soska"] = new Rect(ToPercent(783, 1024f), ToPercent(053, 512f), 68f, 55f);
            textureDict["col_angel"] = new Rect(ToPercent(715, 1024f), ToPercent(061, 512f), 67f, 58f);
            // Full 1024x512 texture at origin 0.
            textureDict["Background"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 1024f, 512f);

            textureDict["shine_pink"] = new Rect(ToPercent(292, 1024f), ToPercent(114, 512f), 322f, 398f);
            textureDict["shine_green"] = new Rect(ToPercent(000, 1024f), ToPercent(131, 512f), 292f, 381f);

            // Each item has a _dark twin at a different origin, usually the same size.
            // butilka2_dark is 94 wide against 97 for butilka2.
            textureDict["butilka1"] = new Rect(ToPercent(923, 1024f), ToPercent(381, 512f), 101f, 131f);
            textureDict["butilka1_dark"] = new Rect(ToPercent(819, 1024f), ToPercent(381, 512f), 101f, 131f);
            textureDict["butilka2"] = new Rect(ToPercent(927, 1024f), ToPercent(250, 512f), 97f, 128f);
            textureDict["butilka2_dark"] = new Rect(ToPercent(833, 1024f), ToPercent(249, 512f), 94f, 128f);
            textureDict["butilka3"] = new Rect(ToPercent(948, 1024f), ToPercent(119, 512f), 74f, 128f);
            textureDict["butilka3_dark"] = new Rect(ToPercent(863, 1024f), ToPercent(119, 512f), 74f, 128f);
            textureDict["cherepaha"] = new Rect(ToPercent(896, 1024f), ToPercent(006, 512f), 128f, 86f);
            textureDict["cherepaha_dark"] = new Rect(ToPercent(754, 1024f), ToPercent(006, 512f), 128f, 86f);
            textureDict["lyagushka"] = new Rect(ToPercent(732, 1024f), ToPercent(119, 512f), 128f, 94f);
            textureDict["lyagushka_dark"] = new Rect(ToPercent(700, 1024f), ToPercent(250, 512f), 128, 94);

            textureDict["col_staff"] = new Rect(ToPercent(750, 1024f), ToPercent(451, 512f), 64, 61);
            textureDict["col_zelen"] = new Rect(ToPercent(765, 1024f), ToPercent(378, 512f), 49, 64);
            textureDict["col_pogrem"] = new Rect(ToPercent(685, 1024f), ToPercent(447, 512f), 56, 65);
            textureDict["col_druid"] = new Rect(ToPercent(692, 1024f), ToPercent(380, 512f), 58, 61);
            textureDict["col_archmage"] = new Rect(ToPercent(617, 1024f), ToPercent(374, 512f), 74f, 74f);
            textureDict["col_fiol"] = new Rect(ToPercent(698, 1024f), ToPercent(000, 512f), 54, 68);

            textureDict["shine_viol"] = new Rect(ToPercent(000, 1024f), ToPercent(138, 512f), 304, 374);
            textureDict["pogremyshka"] = new Rect(ToPercent(923, 1024f), ToPercent(394, 512f), 101f, 118f);
            textureDict["pogremyshka_dark"] = new Rect(ToPercent(923, 1024f), ToPercent(273, 512f), 101f, 118f);

            textureDict["posox2"] = new Rect(ToPercent(911, 1024f), ToPercent(154, 512f), 113, 116);
            textureDict["posox2_dark"] = new Rect(ToPercent(911, 1024f), ToPercent(035, 512f), 113, 116);
            textureDict["ptica"] = new Rect(ToPercent(807, 1024f), ToPercent(391, 512f), 113, 124);
            textureDict["ptica_dark"] = new Rect(ToPercent(804, 1024f), ToPercent(264, 512f), 113, 124);
            textureDict["soska"] = new Rect(ToPercent(780, 1024f), ToPercent(157, 512f), 128, 104);
            textureDict["soska_dark"] = new Rect(ToPercent(777, 1024f), ToPercent(041, 512f), 128, 104);
            textureDict["tapok1"] = new Rect(ToPercent(677, 1024f), ToPercent(426, 512f), 124, 86);
            textureDict["tapok1_dark"] = new Rect(ToPercent(674, 1024f), ToPercent(329, 512f), 124, 86);
            textureDict["tapok2"] = new Rect(ToPercent(646, 1024f), ToPercent(212, 512f), 128, 111);
            textureDict["tapok2_dark"] = new Rect(ToPercent(643, 1024f), ToPercent(100, 512f), 128, 111);
            textureDict["tapok3"] = new Rect(ToPercent(640, 1024f), ToPercent(000, 512f), 122, 96);
            textureDict["tapok3_dark"] = new Rect(ToPercent(515, 1024f), ToPercent(000, 512f), 122, 96);
            textureDict["utka"] = new Rect(ToPercent(514, 1024f), ToPercent(105, 512f), 109f, 109f);
            textureDict["utka_dark"] = new Rect(ToPercent(528, 1024f), ToPercent(216, 512f), 109, 109);
            textureDict["zvezda"] = new Rect(ToPercent(528, 1024f), ToPercent(336, 512f), 123, 117);

            // zvezda_dark is 118x113 against 123x117 for zvezda, so the pair is not
            // interchangeable in size.
            textureDict["zvezda_dark"] = new Rect(ToPercent(388, 1024f), ToPercent(000, 512f), 118f, 113f);

            textureDict["posox1_dark"] = new Rect(ToPercent(356, 1024f), ToPercent(240, 512f), 159, 139);
            // posox1 is 159x159 and posox1_dark is 159x139.
            textureDict["posox1"] = new Rect(ToPercent(356, 1024f), ToPercent(370, 512f), 159f, 159f);

            textureDict["Floor_1_shine"] = new Rect(ToPercent(649, 1024f), ToPercent(025, 512f), 371f, 199f);
            textureDict["Floor_2_shine"] = new Rect(ToPercent(643, 1024f), ToPercent(280, 512f), 377f, 193f);

            // These shine and tower cells mix atlases: Floor_3_shine and Floor_4_shine divide
            // their x by 512, while their neighbours use 1024.
            textureDict["tower_1_4"] = new Rect(ToPercent(000, 1024f), ToPercent(007, 512f), 381f, 259f);
            textureDict["tower_1_3"] = new Rect(ToPercent(004, 1024f), ToPercent(282, 512f), 408f, 227f);
            textureDict["tower_1_4_right"] = new Rect(ToPercent(393, 1024f), ToPercent(000, 512f), 256, 276);
            textureDict["Floor_3_shine"] = new Rect(ToPercent(039, 512f), ToPercent(011, 512f), 405f, 226f);
            textureDict["Floor_4_shine"] = new Rect(ToPercent(039, 512f), ToPercent(241, 512f), 381f, 259f);

            // Eight 160x160 cells on a 512 atlas form a grid with columns at 0, 161 and 322 and
            // rows at 352, 191 and about 30. Bright and dark cells alternate; ach_dark4 uses row
            // 31 where the later dark sets use 30.
            textureDict["ach1"] = new Rect(ToPercent(000, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach2"] = new Rect(ToPercent(322, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach3"] = new Rect(ToPercent(161, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach4"] = new Rect(ToPercent(000, 512f), ToPercent(030, 512f), 160f, 160f);
            textureDict["ach_dark1"] = new Rect(ToPercent(161, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach_dark2"] = new Rect(ToPercent(000, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark3"] = new Rect(ToPercent(322, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark4"] = new Rect(ToPercent(161, 512f), ToPercent(031, 512f), 160f, 160f);

            // ach5–ach8 and every later group repeat the exact rectangles of ach1–ach4, so the
            // rectangle alone does not tell groups apart.
            textureDict["ach5"] = new Rect(ToPercent(000, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach6"] = new Rect(ToPercent(322, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach7"] = new Rect(ToPercent(161, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach8"] = new Rect(ToPercent(000, 512f), ToPercent(030, 512f), 160f, 160f);
            textureDict["ach_dark5"] = new Rect(ToPercent(161, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach_dark6"] = new Rect(ToPercent(000, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark7"] = new Rect(ToPercent(322, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark8"] = new Rect(ToPercent(161, 512f), ToPercent(030, 512f), 160f, 160f);

            textureDict["ach9"] = new Rect(ToPercent(000, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach10"] = new Rect(ToPercent(322, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach11"] = new Rect(ToPercent(161, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach12"] = new Rect(ToPercent(000, 512f), ToPercent(030, 512f), 160f, 160f);
            textureDict["ach_dark9"] = new Rect(ToPercent(161, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach_dark10"] = new Rect(ToPercent(000, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark11"] = new Rect(ToPercent(322, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark12"] = new Rect(ToPercent(161, 512f), ToPercent(030, 512f), 160f, 160f);

            textureDict["ach13"] = new Rect(ToPercent(000, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach14"] = new Rect(ToPercent(322, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach15"] = new Rect(ToPercent(161, 512f), ToPercent(191, 512f), 160f, 160f);
            // Numbers in these keys do not follow the cell order. The fourth group holds ach13,
            // ach14, ach15 and ach18, and the fifth holds ach19, ach20, ach17 and ach16.
            textureDict["ach18"] = new Rect(ToPercent(000, 512f), ToPercent(030, 512f), 160f, 160f);

            textureDict["ach_dark13"] = new Rect(ToPercent(161, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach_dark14"] = new Rect(ToPercent(000, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark15"] = new Rect(ToPercent(322, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark18"] = new Rect(ToPercent(161, 512f), ToPercent(030, 512f), 160f, 160f);

            textureDict["ach19"] = new Rect(ToPercent(000, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach20"] = new Rect(ToPercent(322, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach17"] = new Rect(ToPercent(161, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach16"] = new Rect(ToPercent(000, 512f), ToPercent(030, 512f), 160f, 160f);
            textureDict["ach_dark19"] = new Rect(ToPercent(161, 512f), ToPercent(352, 512f), 160f, 160f);
            textureDict["ach_dark20"] = new Rect(ToPercent(000, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark17"] = new Rect(ToPercent(322, 512f), ToPercent(191, 512f), 160f, 160f);
            textureDict["ach_dark16"] = new Rect(ToPercent(161, 512f), ToPercent(030, 512f), 160f, 160f);

            // Large cells on a 2048-square atlas. page_0 is 1747x1201 starting at y 848/2048 ≈
            // 0.414.
            textureDict["page_0"] = new Rect(ToPercent(000, 2048f), ToPercent(848, 2048f), 1747, 1201);
            textureDict["page_4"] = new Rect(ToPercent(004, 2048f), ToPercent(007, 2048f), 579, 399);
            textureDict["page_7"] = new Rect(ToPercent(1465, 2048f), ToPercent(002, 2048f), 579, 845);
            textureDict["page_8"] = new Rect(ToPercent(598, 2048f), ToPercent(240, 2048f), 861, 600);
            textureDict["page_5"] = new Rect(ToPercent(000, 2048f), ToPercent(442, 2048f), 580, 400);
            // The leading zeros are decimal, not octal, in C#, so the size is 1x1.
            textureDict["black_bg"] = new Rect(ToPercent(1883, 2048f), ToPercent(1387, 2048f), 000001, 000001);

            // These four cells divide both axes by 1024, a 1024-square atlas.
            textureDict["page_2"] = new Rect(ToPercent(000, 1024), ToPercent(322, 1024), 486, 702);
            textureDict["page_3"] = new Rect(ToPercent(488, 1024), ToPercent(229, 1024), 536, 777);
            textureDict["page_6"] = new Rect(ToPercent(469, 1024), ToPercent(005, 1024), 549, 596);
            textureDict["page_1"] = new Rect(ToPercent(002, 1024), ToPercent(604, 1024), 609, 420);

            // A 64-pixel texture: innerBar starts at 39/64 ≈ 0.609 and 12/64 = 0.1875, three
            // pixels wide beside the 26-wide cornerBar.
            textureDict["innerBar"] = new Rect(ToPercent(39, 64f), ToPercent(12, 64f), 3, 35);
            textureDict["cornerBar"] = new Rect(ToPercent(005, 64f), ToPercent(12, 64f), 26, 35);

            textureDict["preloadertop"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 512f), 1024f, 512f);
            textureDict["preloaderbot"] = new Rect(ToPercent(000, 1024f), ToPercent(000, 256f), 1024f, 256f);

            // A 1024x768 cell starting a quarter of the way up a 1024-square texture (256/1024 =
            // 0.25).
            textureDict["nag_back"] = new Rect(ToPercent(0000, 1024f), ToPercent(256, 1024f), 1024f, 768f);

            // Nag pages divide x by 2048 and y by 1024, a 2048x1024 atlas. nag_page_1 starts at y
            // 579/1024 ≈ 0.565, and each page is 610x445.
            textureDict["nag_page_1"] = new Rect(ToPercent(000, 2048f), ToPercent(579, 1024f), 610, 445);
            textureDict["nag_page_2"] = new Rect(ToPercent(000, 2048f), ToPercent(129, 1024f), 610, 445);

            textureDict["nag_page_3"] = new Rect(ToPercent(612, 2048f), ToPercent(578, 1024),  610, 445);
            textureDict["nag_page_4"] = new Rect(ToPercent(612, 2048f), ToPercent(129, 1024), 610, 445);
            textureDict["nag_page_5"] = new Rect(ToPercent(1225, 2048f), ToPercent(578, 1024), 610, 445);

            // Divisors vary per entry (1024, 2048, 512), so each origin must be read against its
            // own divisor, not a shared atlas size.
            textureDict["nag_stuff_1_1"] = new Rect(ToPercent(518, 1024f), ToPercent(0, 1024f), 506, 255);
            textureDict["nag_stuff_1_2"] = new Rect(ToPercent(271, 1024f), ToPercent(0, 1024f), 246, 129);

            textureDict["nag_stuff_2_1"] = new Rect(ToPercent(1713, 2048f), ToPercent(0, 1024f), 335, 320);
            textureDict["nag_stuff_2_2"] = new Rect(ToPercent(000, 1024f), ToPercent(0, 1024f), 228, 185);
            textureDict["nag_stuff_2_3"] = new Rect(ToPercent(243, 1024f), ToPercent(158, 1024f), 166, 091);

            textureDict["nag_stuff_3_1"] = new Rect(ToPercent(1360, 2048f), ToPercent(0, 1024f), 354, 233);
            textureDict["nag_stuff_3_2"] = new Rect(ToPercent(1233, 2048f), ToPercent(263, 1024f), 253, 309);

            textureDict["nag_stuff_4_1"] = new Rect(ToPercent(1656, 2048f), ToPercent(337, 1024f), 392, 214);
            textureDict["nag_stuff_4_2"] = new Rect(ToPercent(1844, 2048f), ToPercent(936, 1024f), 204, 088);
            textureDict["nag_stuff_4_3"] = new Rect(ToPercent(1835, 2048f), ToPercent(863, 1024f), 213, 73);

            // Both divisors are 512, unlike the 2048x1024 pair on the next entry.
            textureDict["nag_stuff_5_1"] = new Rect(ToPercent(000, 512f), ToPercent(0, 512f), 368, 337);
            textureDict["nag_stuff_5_2"] = new Rect(ToPercent(000, 2048f), ToPercent(0, 1024f), 433, 114);

            // Two 64x64 indicator cells side by side: active starts at 64/1024 = 0.0625, not
            // active at 0, both at 192/1024 = 0.1875.
            textureDict["nag_indic_active"] = new Rect(ToPercent(064, 1024f), ToPercent(192, 1024f), 064, 64);
            textureDict["nag_indic_not_active"] = new Rect(ToPercent(0000, 1024f), ToPercent(192, 1024f), 064, 64);

            // ПРИВЯЗКИ ТЕКСТУР
            imagesDict["left_black"] = new Vector3(-deltaX / 2, 0.5f, 1);
            // left_black and right_black sit at −deltaX/2 and 1 + deltaX/2. With deltaX = 0.125
            // that is −0.0625 and 1.0625, symmetric about 0.5 and just outside 0..1. They rely on
            // deltaX being set at the top of Awake; deltaX is a fraction of screen width, while
            // the others are reference fractions.
            imagesDict["right_black"] = new Vector3(1f + deltaX / 2, 0.5f, 1);

            // z 25; y 96/768 = 0.125.
            imagesDict["col4"] = new Vector3(XToPercent(512), YToPercent(096), 25);

            // Four top/bottom pairs step up by about 200 reference pixels (442, 642, 841, 1038),
            // each bottom about 508–512 below its top. The highest top is 1038/768 ≈ 1.352, above
            // the reference area.
            imagesDict["inner_top"] = new Vector3(XToPercent(662), YToPercent(442), 15);
            imagesDict["inner_bot"] = new Vector3(XToPercent(662), YToPercent(-070), 15);

            imagesDict["inner_top2"] = new Vector3(XToPercent(662), YToPercent(642), 15);
            imagesDict["inner_bot2"] = new Vector3(XToPercent(662), YToPercent(130), 15);

            imagesDict["inner_top3"] = new Vector3(XToPercent(662), YToPercent(841), 15);
            imagesDict["inner_bot3"] = new Vector3(XToPercent(662), YToPercent(330), 15);

            imagesDict["inner_top4"] = new Vector3(XToPercent(662), YToPercent(1038), 15);
            imagesDict["inner_bot4"] = new Vector3(XToPercent(662), YToPercent(530), 15);

            // Top, middle and bottom are 256 apart, with the middle at 384/768 = 0.5, the centre.
            // The middle uses z 30 where the ends use 15.
            imagesDict["achTop"] = new Vector3(XToPercent(512), YToPercent(640), 15);
            imagesDict["achMid"] = new Vector3(XToPercent(512), YToPercent(384), 30);
            imagesDict["achBot"] = new Vector3(XToPercent(512), YToPercent(128), 15);
            imagesDict["creTop"] = new Vector3(XToPercent(512), YToPercent(512), 30);
            imagesDict["ach_dark"] = new Vector3(XToPercent(510), YToPercent(384), 25);

            //SHOP LEFT RIGHT
            imagesDict["shopR"] = new Vector3(XToPercent(896), YToPercent(512), 30);
            // shopR and shopR_A share a position and differ only in z (30 and 15). shopL_A is 68
            // pixels right of shopL.
            imagesDict["shopR_A"] = new Vector3(XToPercent(896), YToPercent(512), 15);
            imagesDict["shopL"] = new Vector3(XToPercent(128), YToPercent(512), 20);
            imagesDict["shopL_A"] = new Vector3(XToPercent(196), YToPercent(512), 15);
            imagesDict["shop_rigth"] = new Vector3(XToPercent(896), YToPercent(384), 20);
            imagesDict["shop_left"] = new Vector3(XToPercent(256), YToPercent(384), 20);

            imagesDict["shop_bot"] = new Vector3(XToPercent(512), YToPercent(128), 30);
            imagesDict["shop_top"] = new Vector3(XToPercent(512), YToPercent(512), 30);

            // sel1 sits at y 1/768 ≈ 0.0013, at the bottom edge.
            imagesDict["sel1"] = new Vector3(XToPercent(512), YToPercent(001), 25);
            imagesDict["sel2"] = new Vector3(XToPercent(512), YToPercent(384), 25);
            imagesDict["sel3"] = new Vector3(XToPercent(512), YToPercent(640), 25);

            // sel4–sel7 all sit at 1024/768 ≈ 1.333, above the reference area. sel5 uses z 28
            // where the others use 25.
            imagesDict["sel4"] = new Vector3(XToPercent(512), YToPercent(1024), 25);
            imagesDict["sel5"] = new Vector3(XToPercent(256), YToPercent(1024), 28);
            imagesDict["sel6"] = new Vector3(XToPercent(576), YToPercent(1024), 25);
            imagesDict["sel7"] = new Vector3(XToPercent(832), YToPercent(1024), 25);

            // Placed near the top-left: 186/1024 ≈ 0.182, 964/768 ≈ 1.255.
            textsDict["coming"] = new Vector3(XToPercent(186), YToPercent(964), 25);

            //ACHIVMENTS
            imagesDict["achievments_name_up"] = new Vector3(XToPercent(508), YToPercent(642), 1);
            // Description rows step down by 197–198 pixels, except 193 after row 1 and 208 then
            // 187 around row 13. They run to −3273 for row 20, a y of about −4.26, far outside
            // 0..1.
            textsDict["ach1Desc"] = new Vector3(XToPercent(600), YToPercent(473), 20);
            textsDict["ach2Desc"] = new Vector3(XToPercent(600), YToPercent(280), 20);
            textsDict["ach3Desc"] = new Vector3(XToPercent(600), YToPercent(082), 20);
            textsDict["ach4Desc"] = new Vector3(XToPercent(600), YToPercent(-115), 20);
            textsDict["ach5Desc"] = new Vector3(XToPercent(600), YToPercent(-312), 20);
            textsDict["ach6Desc"] = new Vector3(XToPercent(600), YToPercent(-510), 20);
            textsDict["ach7Desc"] = new Vector3(XToPercent(600), YToPercent(-708), 20);
            textsDict["ach8Desc"] = new Vector3(XToPercent(600), YToPercent(-905), 20);
            textsDict["ach9Desc"] = new Vector3(XToPercent(600), YToPercent(-1103), 20);
            textsDict["ach10Desc"] = new Vector3(XToPercent(600), YToPercent(-1300), 20);
            textsDict["ach11Desc"] = new Vector3(XToPercent(600), YToPercent(-1498), 20);
            textsDict["ach12Desc"] = new Vector3(XToPercent(600), YToPercent(-1695), 20);
            textsDict["ach13Desc"] = new Vector3(XToPercent(600), YToPercent(-1903), 20);
            textsDict["ach14Desc"] = new Vector3(XToPercent(600), YToPercent(-2090), 20);
            textsDict["ach15Desc"] = new Vector3(XToPercent(600), YToPercent(-2288), 20);
            textsDict["ach16Desc"] = new Vector3(XToPercent(600), YToPercent(-2485), 20);
            textsDict["ach17Desc"] = new Vector3(XToPercent(600), YToPercent(-2682), 20);
            textsDict["ach18Desc"] = new Vector3(XToPercent(600), YToPercent(-2879), 20);
            textsDict["ach19Desc"] = new Vector3(XToPercent(600), YToPercent(-3076), 20);
            textsDict["ach20Desc"] = new Vector3(XToPercent(600), YToPercent(-3273), 20);

            // Each name sits 50 pixels above its description (54 for row 1) at z 21 instead of 20.
            textsDict["ach1Name"] = new Vector3(XToPercent(600), YToPercent(527), 21);
            textsDict["ach2Name"] = new Vector3(XToPercent(600), YToPercent(330), 21);
            textsDict["ach3Name"] = new Vector3(XToPercent(600), YToPercent(132), 21);
            textsDict["ach4Name"] = new Vector3(XToPercent(600), YToPercent(-065), 21);
            textsDict["ach5Name"] = new Vector3(XToPercent(600), YToPercent(-263), 21);
            textsDict["ach6Name"] = new Vector3(XToPercent(600), YToPercent(-460), 21);
            textsDict["ach7Name"] = new Vector3(XToPercent(600), YToPercent(-658), 21);
            textsDict["ach8Name"] = new Vector3(XToPercent(600), YToPercent(-855), 21);
            textsDict["ach9Name"] = new Vector3(XToPercent(600), YToPercent(-1053), 21);
            textsDict["ach10Name"] = new Vector3(XToPercent(600), YToPercent(-1250), 21);
            textsDict["ach11Name"] = new Vector3(XToPercent(600), YToPercent(-1448), 21);
            textsDict["ach12Name"] = new Vector3(XToPercent(600), YToPercent(-1645), 21);
            textsDict["ach13Name"] = new Vector3(XToPercent(600), YToPercent(-1853), 21);
            textsDict["ach14Name"] = new Vector3(XToPercent(600), YToPercent(-2040), 21);
            textsDict["ach15Name"] = new Vector3(XToPercent(600), YToPercent(-2238), 21);
            textsDict["ach16Name"] = new Vector3(XToPercent(600), YToPercent(-2435), 21);
            textsDict["ach17Name"] = new Vector3(XToPercent(600), YToPercent(-2632), 21);
            textsDict["ach18Name"] = new Vector3(XToPercent(600), YToPercent(-2829), 21);
            textsDict["ach19Name"] = new Vector3(XToPercent(600), YToPercent(-3026), 21);
            textsDict["ach20Name"] = new Vector3(XToPercent(600), YToPercent(-3223), 21);

            // Shine rows sit 20 pixels below each name, but only rows 1–16 exist. Reading
            // ach17Shine through ach20Shine would throw KeyNotFoundException.
            imagesDict["ach1Shine"] = new Vector3(XToPercent(600), YToPercent(507), 22);
            imagesDict["ach2Shine"] = new Vector3(XToPercent(600), YToPercent(310), 22);
            imagesDict["ach3Shine"] = new Vector3(XToPercent(600), YToPercent(112), 22);
            imagesDict["ach4Shine"] = new Vector3(XToPercent(600), YToPercent(-085), 22);
            imagesDict["ach5Shine"] = new Vector3(XToPercent(600), YToPercent(-283), 22);
            imagesDict["ach6Shine"] = new Vector3(XToPercent(600), YToPercent(-480), 22);
            imagesDict["ach7Shine"] = new Vector3(XToPercent(600), YToPercent(-678), 22);
            imagesDict["ach8Shine"] = new Vector3(XToPercent(600), YToPercent(-875), 22);
            imagesDict["ach9Shine"] = new Vector3(XToPercent(600), YToPercent(-1073), 22);
            imagesDict["ach10Shine"] = new Vector3(XToPercent(600), YToPercent(-1270), 22);
            imagesDict["ach11Shine"] = new Vector3(XToPercent(600), YToPercent(-1468), 22);
            imagesDict["ach12Shine"] = new Vector3(XToPercent(600), YToPercent(-1665), 22);
            imagesDict["ach13Shine"] = new Vector3(XToPercent(600), YToPercent(-1873), 22);
            imagesDict["ach14Shine"] = new Vector3(XToPercent(600), YToPercent(-2060), 22);
            imagesDict["ach15Shine"] = new Vector3(XToPercent(600), YToPercent(-2258), 22);
            imagesDict["ach16Shine"] = new Vector3(XToPercent(600), YToPercent(-2455), 22);

            // Icons sit in column 293, within 5 pixels vertically of each row's shine, for all 20
            // rows.
            imagesDict["ach1"] = new Vector3(XToPercent(293), YToPercent(502), 21);
            imagesDict["ach2"] = new Vector3(XToPercent(293), YToPercent(305), 21);
            imagesDict["ach3"] = new Vector3(XToPercent(293), YToPercent(107), 21);
            imagesDict["ach4"] = new Vector3(XToPercent(293), YToPercent(-090), 21);
            imagesDict["ach5"] = new Vector3(XToPercent(293), YToPercent(-288), 21);
            imagesDict["ach6"] = new Vector3(XToPercent(293), YToPercent(-485), 21);
            imagesDict["ach7"] = new Vector3(XToPercent(293), YToPercent(-683), 21);
            imagesDict["ach8"] = new Vector3(XToPercent(293), YToPercent(-880), 21);
            imagesDict["ach9"] = new Vector3(XToPercent(293), YToPercent(-1078), 21);
            imagesDict["ach10"] = new Vector3(XToPercent(293), YToPercent(-1275), 21);
            imagesDict["ach11"] = new Vector3(XToPercent(293), YToPercent(-1473), 21);
            imagesDict["ach12"] = new Vector3(XToPercent(293), YToPercent(-1670), 21);
            imagesDict["ach13"] = new Vector3(XToPercent(293), YToPercent(-1868), 21);
            imagesDict["ach14"] = new Vector3(XToPercent(293), YToPercent(-2065), 21);
            imagesDict["ach15"] = new Vector3(XToPercent(293), YToPercent(-2263), 21);
            imagesDict["ach16"] = new Vector3(XToPercent(293), YToPercent(-2460), 21);
            imagesDict["ach17"] = new Vector3(XToPercent(293), YToPercent(-2657), 21);
            imagesDict["ach18"] = new Vector3(XToPercent(293), YToPercent(-2854), 21);
            imagesDict["ach19"] = new Vector3(XToPercent(293), YToPercent(-3051), 21);
            imagesDict["ach20"] = new Vector3(XToPercent(293), YToPercent(-3248), 21);

            // LANGUEGE

            imagesDict["bg_languege"] = new Vector3(XToPercent(512), YToPercent(384), 40);

            // СБОКУ ПЛАШКИ
            imagesDict["language_side_T"] = new Vector3(XToPercent(514), YToPercent(522), 21);
            // Side pieces of the language panel: top and bottom at 522 and 317, left and right at
            // 217.5 and 809.5, around a centre background at (513.5, 420).
            imagesDict["language_side_B"] = new Vector3(XToPercent(514), YToPercent(317), 21);
            imagesDict["language_side_L"] = new Vector3(XToPercent(217.5f), YToPercent(419.5f), 21);
            imagesDict["language_side_R"] = new Vector3(XToPercent(809.5f), YToPercent(419.5f), 21);
            imagesDict["language_rubber_bg"] = new Vector3(XToPercent(513.5f), YToPercent(420), 21);

            //УГЛЫ
            imagesDict["language_corner_LT"] = new Vector3(XToPercent(207), YToPercent(533), 21);
            // Corner pieces sit about 10 pixels outside the side pieces (207 and 820 across, 533
            // and 306 up), all at z 21.
            imagesDict["language_corner_LB"] = new Vector3(XToPercent(207), YToPercent(306), 21);
            imagesDict["language_corner_RB"] = new Vector3(XToPercent(820), YToPercent(306), 21);
            imagesDict["language_corner_RT"] = new Vector3(XToPercent(820), YToPercent(533), 21);

            // верхние

            buttonsDict["it"] = new Vector3(XToPercent(227), YToPercent(485), 31);
            // Language buttons form two rows of five, columns 142–143 pixels apart (227, 370, 513,
            // 655, 798) at z 31. The last two in this row sit one pixel higher, at 486.
            buttonsDict["fr"] = new Vector3(XToPercent(370), YToPercent(485), 31);
            buttonsDict["de"] = new Vector3(XToPercent(513), YToPercent(485), 31);
            buttonsDict["gol"] = new Vector3(XToPercent(655), YToPercent(486), 31);
            buttonsDict["kp"] = new Vector3(XToPercent(798), YToPercent(486), 31);
            // средние
            buttonsDict["en"] = new Vector3(XToPercent(227), YToPercent(358), 31);
            // Second row at y 358, in the same columns as the first.
            buttonsDict["ru"] = new Vector3(XToPercent(370), YToPercent(358), 31);
            buttonsDict["jp"] = new Vector3(XToPercent(513), YToPercent(358), 31);
            buttonsDict["es"] = new Vector3(XToPercent(655), YToPercent(358), 31);
            buttonsDict["cn"] = new Vector3(XToPercent(798), YToPercent(358), 31);
            //close
            buttonsDict["language_close"] = new Vector3(XToPercent(887), YToPercent(600), 1);

            // CREDITS

            imagesDict["sky_credits"] = new Vector3(XToPercent(512), YToPercent(512f), 50);
            // Credits backdrop layers take descending z values 50, 49 and 48 from sky to grass.
            imagesDict["mountain_credits"] = new Vector3(XToPercent(512), YToPercent(341), 49);
            imagesDict["grass_credits"] = new Vector3(XToPercent(512), YToPercent(052f), 48);
            imagesDict["library_base_credits"] = new Vector3(XToPercent(549), YToPercent(673), 10);
            // The first three credits towers share the positions used by selectlvl_1–selectlvl_3;
            // the fourth differs.
            imagesDict["tower_credits1"] = new Vector3(XToPercent(186), YToPercent(188), 35);
            imagesDict["tower_credits2"] = new Vector3(XToPercent(183), YToPercent(352), 35);
            imagesDict["tower_credits3"] = new Vector3(XToPercent(175), YToPercent(536), 35);
            imagesDict["tower_credits4"] = new Vector3(XToPercent(258), YToPercent(753), 35);

            //MONEY
            textsDict["shop_energy"] = new Vector3(XToPercent(781), YToPercent(95), 4);

            // Chooses positions for screens whose width/height lies strictly between 1.48 and
            // 1.52, a band around 3:2. A 960x640 screen (1.5) takes this branch, while 1024x768
            // (1.333) and 1920x1080 (1.778) take the else branch. The float casts matter: int
            // division would give 960/640 = 1 and never pass. Both branches write the same keys,
            // except the three scroll_bg entries that only the else branch adds.
            if ((float) Screen.width / (float) Screen.height > 1.48f && (float) Screen.width/ (float)Screen.height < 1.52f)
            {
                // COMMON

                buttonsDict["twitter"] = new Vector3(XToPercent(112), YToPercent(337), 4f);
                buttonsDict["facebook"] = new Vector3(XToPercent(112), YToPercent(247), 4f);
                buttonsDict["more_game"] = new Vector3(XToPercent(112), YToPercent(431), 4f);
                buttonsDict["people"] = new Vector3(XToPercent(112), YToPercent(516), 4f);
                buttonsDict["letter"] = new Vector3(XToPercent(112), YToPercent(601), 4f);

                // The extraz pieces are likewise 40 higher (129, 177, 153). game_center and
                // plashka_extraz move both right and up compared with the other branch.
                imagesDict["extraz_bot"] = new Vector3(XToPercent(112), YToPercent(129f), 5f);
                imagesDict["extraz_top"] = new Vector3(XToPercent(112), YToPercent(177f), 5f);
                imagesDict["extraz_img"] = new Vector3(XToPercent(112), YToPercent(153f), 5f);
                imagesDict["extraz_mid"] = new Vector3(XToPercent(111.5f), YToPercent(153), 5f);
                // z 6 and 8 here against 5 for the extraz pieces.
                buttonsDict["game_center"] = new Vector3(XToPercent(225.5f), YToPercent(148.5f), 6f);
                imagesDict["plashka_extraz"] = new Vector3(XToPercent(170.5f), YToPercent(148.5f), 8f);

                // The options strip sits at y 650, 40 below the other branch, and 30 pixels
                // further left (906 against 937).
                imagesDict["options_img"] = new Vector3(XToPercent(906), YToPercent(650), 4f);
                imagesDict["options_bg"] = new Vector3(XToPercent(907), YToPercent(650), 7f);
                imagesDict["options_left"] = new Vector3(XToPercent(882), YToPercent(650), 7f);
                imagesDict["options_right"] = new Vector3(XToPercent(932), YToPercent(650), 7f);

                // Four buttons in a row at y 650, each 30 pixels left of its position in the other
                // branch (517 against 547, and so on).
                buttonsDict["sound"] = new Vector3(XToPercent(517), YToPercent(650), 4f);
                buttonsDict["music"] = new Vector3(XToPercent(608), YToPercent(650), 4f);
                buttonsDict["credits"] = new Vector3(XToPercent(709), YToPercent(650), 4f);
                buttonsDict["language"] = new Vector3(XToPercent(808), YToPercent(650), 4f);
                // The level-select frame values are identical in both branches. The sides sit at
                // 452.4 and 897.7 across and 586 and 307.5 up, with corners about 10 pixels
                // outside those.
                imagesDict["lvlselectinner_L"] = new Vector3(XToPercent(452.4f), YToPercent(447), 5);
                imagesDict["lvlselectinner_R"] = new Vector3(XToPercent(897.7f), YToPercent(447), 5);
                imagesDict["lvlselectinner_T"] = new Vector3(XToPercent(675), YToPercent(586), 5);
                imagesDict["lvlselectinner_B"] = new Vector3(XToPercent(675), YToPercent(307.5f), 5);

                imagesDict["lvlselectinner_LT"] = new Vector3(XToPercent(442), YToPercent(597), 5);
                imagesDict["lvlselectinner_LB"] = new Vector3(XToPercent(442), YToPercent(297), 5);
                imagesDict["lvlselectinner_RT"] = new Vector3(XToPercent(908), YToPercent(297), 5);
                imagesDict["lvlselectinner_RB"] = new Vector3(XToPercent(908), YToPercent(597), 5);

                imagesDict["lvlselectinner_C"] = new Vector3(XToPercent(675), YToPercent(447), 5);
                imagesDict["name_stage"] = new Vector3(XToPercent(673), YToPercent(672), 4);
                imagesDict["counter_bg"] = new Vector3(XToPercent(673), YToPercent(222), 4);

                // Bottom buttons at y 113–115 here, against 62–74 in the other branch.
                buttonsDict["back"] = new Vector3(XToPercent(090), YToPercent(115), 4f);
                buttonsDict["achievments"] = new Vector3(XToPercent(492), YToPercent(113), 4f);
                buttonsDict["shop"] = new Vector3(XToPercent(586), YToPercent(113), 4f);
                buttonsDict["collections"] = new Vector3(XToPercent(850), YToPercent(113), 4f);

                //SECOND LEVELSELECT
                buttonsDict["strelka_new"] = new Vector3(XToPercent(90), YToPercent(115), 4f);
                // Built from two components, so z is 0.
                textsDict["floor"] = new Vector3(XToPercent(679), YToPercent(718));
                imagesDict["energy_count"] = new Vector3(XToPercent(590), YToPercent(222), 4f);

                //GAMEPAGE 
                imagesDict["levelinner_name"] = new Vector3(XToPercent(673), YToPercent(672), 4);
                // Same values as in the other branch.
                imagesDict["levelinner_count"] = new Vector3(XToPercent(673), YToPercent(222), 4);
            }
            else
            {
                // Used for every ratio outside the 1.48–1.52 band, including 4:3 and 16:9.
                buttonsDict["twitter"] = new Vector3(XToPercent(112), YToPercent(297), 4f);
                buttonsDict["facebook"] = new Vector3(XToPercent(112), YToPercent(207), 4f);
                buttonsDict["more_game"] = new Vector3(XToPercent(112), YToPercent(391), 4f);
                buttonsDict["people"] = new Vector3(XToPercent(112), YToPercent(476), 4f);
                buttonsDict["letter"] = new Vector3(XToPercent(112), YToPercent(561), 4f);

                imagesDict["extraz_bot"] = new Vector3(XToPercent(112), YToPercent(089), 5f);
                imagesDict["extraz_top"] = new Vector3(XToPercent(112), YToPercent(137), 5f);
                // extraz_img moves to (99, 78) here instead of following the 40-pixel shift of its
                // neighbours.
                imagesDict["extraz_img"] = new Vector3(XToPercent(099), YToPercent(078), 5f);
                imagesDict["extraz_mid"] = new Vector3(XToPercent(111.5f), YToPercent(113), 5f);
                buttonsDict["game_center"] = new Vector3(XToPercent(180.5f), YToPercent(078.5f), 6f);
                imagesDict["plashka_extraz"] = new Vector3(XToPercent(140.5f), YToPercent(078.5f), 8f);

                imagesDict["options_img"] = new Vector3(XToPercent(937), YToPercent(690), 4f);
                imagesDict["options_bg"] = new Vector3(XToPercent(937), YToPercent(690), 7f);
                imagesDict["options_left"] = new Vector3(XToPercent(912), YToPercent(690), 7f);
                imagesDict["options_right"] = new Vector3(XToPercent(962), YToPercent(690), 7f);

                buttonsDict["sound"] = new Vector3(XToPercent(547), YToPercent(690), 4f);
                buttonsDict["music"] = new Vector3(XToPercent(638), YToPercent(690), 4f);
                buttonsDict["credits"] = new Vector3(XToPercent(739), YToPercent(690), 4f);
                buttonsDict["language"] = new Vector3(XToPercent(838), YToPercent(690), 4f);

                imagesDict["lvlselectinner_L"] = new Vector3(XToPercent(452.4f), YToPercent(447), 5);
                imagesDict["lvlselectinner_R"] = new Vector3(XToPercent(897.7f), YToPercent(447), 5);
                imagesDict["lvlselectinner_T"] = new Vector3(XToPercent(675), YToPercent(586), 5);
                imagesDict["lvlselectinner_B"] = new Vector3(XToPercent(675), YToPercent(307.5f), 5);

                imagesDict["lvlselectinner_LT"] = new Vector3(XToPercent(442), YToPercent(597), 5);
                imagesDict["lvlselectinner_LB"] = new Vector3(XToPercent(442), YToPercent(297), 5);
                imagesDict["lvlselectinner_RT"] = new Vector3(XToPercent(908), YToPercent(297), 5);
                imagesDict["lvlselectinner_RB"] = new Vector3(XToPercent(908), YToPercent(597), 5);

                imagesDict["lvlselectinner_C"] = new Vector3(XToPercent(675), YToPercent(447), 5);
                imagesDict["name_stage"] = new Vector3(XToPercent(673), YToPercent(672), 4);
                imagesDict["counter_bg"] = new Vector3(XToPercent(673), YToPercent(222), 4);

                // These three keys exist only in this branch. On a near-3:2 screen they are absent
                // and reading them through the indexer throws.
                imagesDict["scroll_bg_coll"] = new Vector3(XToPercent(894), YToPercent(369), 4);
                imagesDict["scroll_bg_ach"] = new Vector3(XToPercent(864), YToPercent(396), 4);
                imagesDict["scroll_bg"] = new Vector3(XToPercent(981), YToPercent(446), 4);

                // Some z values here are int 4 and others 4f; both store 4.0.
                buttonsDict["back"] = new Vector3(XToPercent(090), YToPercent(062), 4f);
                buttonsDict["achievments"] = new Vector3(XToPercent(492), YToPercent(074), 4);
                buttonsDict["shop"] = new Vector3(XToPercent(586), YToPercent(074), 4f);
                buttonsDict["collections"] = new Vector3(XToPercent(850), YToPercent(074), 4);

                //SECOND LEVELSELECT
                buttonsDict["strelka_new"] = new Vector3(XToPercent(090), YToPercent(076), 4f);
                // Two-component Vector3 again, so z is 0; y is 698 here against 718 in the other
                // branch.
                textsDict["floor"] = new Vector3(XToPercent(679), YToPercent(698));
                imagesDict["energy_count"] = new Vector3(XToPercent(590), YToPercent(222), 4f);

                //GAMEPAGE 
                imagesDict["levelinner_name"] = new Vector3(XToPercent(673), YToPercent(672), 4);
                imagesDict["levelinner_count"] = new Vector3(XToPercent(673), YToPercent(222), 4);
            }

            // Stored in textsDict; imagesDict gets its own open_stage_progress further down at x
            // 150 instead of 200, and the two do not collide.
            textsDict["open_stage_progress"] = new Vector3(XToPercent(200), YToPercent(549), 4);

            // main_options and options_1 end up at the same (958, 709) but with z 4 and 1.
            buttonsDict["main_options"] = new Vector3(XToPercent(958), YToPercent(709), 4);
            buttonsDict["main_extraz"] = new Vector3(XToPercent(080), YToPercent(078), 6);

            // OPTIONS
            buttonsDict["full"] = new Vector3(XToPercent(209), YToPercent(303), 5);
            // full and window share row 303, at 209 and 859 across.
            buttonsDict["window"] = new Vector3(XToPercent(859), YToPercent(303), 5);

            // Three main buttons stacked 117 apart (387, 270, 153).
            buttonsDict["main_btn_t"] = new Vector3(XToPercent(509), YToPercent(270), 5);
            buttonsDict["main_btn_b"] = new Vector3(XToPercent(509), YToPercent(153), 5);
            buttonsDict["main_btn_n"] = new Vector3(XToPercent(509), YToPercent(387), 5);

            // The _text keys repeat the button positions. The t and b texts use z 4 against 5 for
            // their buttons, while n keeps 5.
            buttonsDict["main_btn_n_text"] = new Vector3(XToPercent(509), YToPercent(387), 5);
            buttonsDict["main_btn_t_text"] = new Vector3(XToPercent(509), YToPercent(270), 4);
            buttonsDict["main_btn_b_text"] = new Vector3(XToPercent(509), YToPercent(153), 4);
            // Placed at 546/1024 ≈ 0.533, 642/768 ≈ 0.836.
            imagesDict["collections_nametxt"] = new Vector3(XToPercent(546), YToPercent(642), 10);

            // Four points per group: _1 at 765 and _3 at 824.5 across, _2 above and _4 below at
            // 793.5. Groups step down 185–194 pixels (474, 280, 86, −99, −287), mirroring the list
            // rows.
            imagesDict["element_sbora_1_1"] = new Vector3(XToPercent(765), YToPercent(474), 21);
            imagesDict["element_sbora_1_3"] = new Vector3(XToPercent(824.5f), YToPercent(474), 21);
            imagesDict["element_sbora_1_2"] = new Vector3(XToPercent(793.5f), YToPercent(485.5f), 21);
            imagesDict["element_sbora_1_4"] = new Vector3(XToPercent(793.5f), YToPercent(459), 21);
            imagesDict["element_sbora_2_1"] = new Vector3(XToPercent(765), YToPercent(280), 21);
            imagesDict["element_sbora_2_3"] = new Vector3(XToPercent(824.5f), YToPercent(280.5f), 21);
            imagesDict["element_sbora_2_2"] = new Vector3(XToPercent(793.5f), YToPercent(291.5f), 21);
            imagesDict["element_sbora_2_4"] = new Vector3(XToPercent(793.5f), YToPercent(265), 21);
            imagesDict["element_sbora_3_1"] = new Vector3(XToPercent(765), YToPercent(086), 21);
            imagesDict["element_sbora_3_3"] = new Vector3(XToPercent(824.5f), YToPercent(086), 21);
            imagesDict["element_sbora_3_2"] = new Vector3(XToPercent(793.5f), YToPercent(097.5f), 21);
            imagesDict["element_sbora_3_4"] = new Vector3(XToPercent(793.5f), YToPercent(071), 21);
            imagesDict["element_sbora_4_1"] = new Vector3(XToPercent(765), YToPercent(-099), 21);
            imagesDict["element_sbora_4_3"] = new Vector3(XToPercent(824.5f), YToPercent(-099), 21);
            imagesDict["element_sbora_4_2"] = new Vector3(XToPercent(793.5f), YToPercent(-087.5f), 21);
            imagesDict["element_sbora_4_4"] = new Vector3(XToPercent(793.5f), YToPercent(-114), 21);
            imagesDict["element_sbora_5_1"] = new Vector3(XToPercent(765), YToPercent(-287), 21);
            imagesDict["element_sbora_5_3"] = new Vector3(XToPercent(824.5f), YToPercent(-287), 21);
            imagesDict["element_sbora_5_2"] = new Vector3(XToPercent(793.5f), YToPercent(-275.5f), 21);
            imagesDict["element_sbora_5_4"] = new Vector3(XToPercent(793.5f), YToPercent(-301.5f), 21);

            // Collection items form a three-column grid (about 301, 467 and 632) with rows near
            // 511, 320, 122, −50 and −251, all at z 22.
            imagesDict["tapok_1"] = new Vector3(XToPercent(301), YToPercent(511), 22);
            imagesDict["tapok_2"] = new Vector3(XToPercent(467), YToPercent(510), 22);
            imagesDict["tapok_3"] = new Vector3(XToPercent(632), YToPercent(510), 22);
            imagesDict["ptica"] = new Vector3(XToPercent(303), YToPercent(319), 22);
            imagesDict["cherepaha"] = new Vector3(XToPercent(474), YToPercent(328), 22);
            imagesDict["lyagushka"] = new Vector3(XToPercent(631), YToPercent(317), 22);
            imagesDict["zvezda"] = new Vector3(XToPercent(303), YToPercent(-043), 22);
            imagesDict["posox1"] = new Vector3(XToPercent(466), YToPercent(-050), 22);
            imagesDict["posox2"] = new Vector3(XToPercent(632), YToPercent(-058), 22);
            imagesDict["butilka2"] = new Vector3(XToPercent(301), YToPercent(-250), 22);
            imagesDict["butilka1"] = new Vector3(XToPercent(467), YToPercent(-250), 22);
            imagesDict["butilka3"] = new Vector3(XToPercent(632), YToPercent(-253), 22);
            imagesDict["soska"] = new Vector3(XToPercent(302), YToPercent(122), 22);
            imagesDict["pogremyshka"] = new Vector3(XToPercent(467), YToPercent(122), 22);
            imagesDict["utka"] = new Vector3(XToPercent(631), YToPercent(123), 22);

            // One column at x 796. Each _txt entry sits 24–25 pixels above its item at z 20
            // instead of 22.
            imagesDict["oreh_1"] = new Vector3(XToPercent(796), YToPercent(510), 22);
            imagesDict["oreh_2"] = new Vector3(XToPercent(796), YToPercent(316), 22);
            imagesDict["oreh_3"] = new Vector3(XToPercent(796), YToPercent(122), 22);
            imagesDict["oreh_4"] = new Vector3(XToPercent(796), YToPercent(-063), 22);
            imagesDict["oreh_5"] = new Vector3(XToPercent(796), YToPercent(-251), 22);
            imagesDict["oreh_1_txt"] = new Vector3(XToPercent(796), YToPercent(535), 20);
            imagesDict["oreh_2_txt"] = new Vector3(XToPercent(796), YToPercent(340), 20);
            imagesDict["oreh_3_txt"] = new Vector3(XToPercent(796), YToPercent(147), 20);
            imagesDict["oreh_4_txt"] = new Vector3(XToPercent(796), YToPercent(-038), 20);
            imagesDict["oreh_5_txt"] = new Vector3(XToPercent(796), YToPercent(-226), 20);

            // A small frame: corners at 300.5 and 755 across and 281 and 487 up, edges at x 528,
            // and a 1x1 centre at (513, 369), all at z 3.
            imagesDict["sure_ramka_ygol_flip_X_Y"] = new Vector3(XToPercent(755), YToPercent(281), 3);
            imagesDict["sure_ramka_verx_seredina_flip"] = new Vector3(XToPercent(528), YToPercent(292), 3);
            imagesDict["sure_ramka_ygol_flip_Y"] = new Vector3(XToPercent(755), YToPercent(487), 3);
            imagesDict["sure_ramka_verx_seredina"] = new Vector3(XToPercent(528), YToPercent(476), 3);
            imagesDict["sure_ramka_ygol_flip_X"] = new Vector3(XToPercent(300.5f), YToPercent(281), 3);
            imagesDict["sure_ramka_ygol"] = new Vector3(XToPercent(300.5f), YToPercent(487), 3);
            imagesDict["sure_ramka_seredina_1x1"] = new Vector3(XToPercent(513), YToPercent(369), 3);

            // ok and cancel share row 297, 250 apart.
            buttonsDict["btn_ok"] = new Vector3(XToPercent(390), YToPercent(297), 2);
            buttonsDict["btn_cancel"] = new Vector3(XToPercent(640), YToPercent(297), 2);
            buttonsDict["Really"] = new Vector3(XToPercent(528), YToPercent(440), 2);
            buttonsDict["sure"] = new Vector3(XToPercent(528), YToPercent(411), 2);

            // bg_screen is written again further down with the same value. The indexer keeps only
            // the last write, so editing this line alone has no effect.
            imagesDict["bg_screen"] = new Vector3(XToPercent(512), YToPercent(384), 4f);
            // Options frame, built from the same pieces as the other frames: corners at 325 and
            // 732, edge midpoints at 529 and 378.5, z 3.
            imagesDict["opt_ramka_ygol_flip_X_Y"] = new Vector3(XToPercent(732), YToPercent(231), 3);
            imagesDict["opt_ramka_bok_seredina_flip"] = new Vector3(XToPercent(722), YToPercent(378.5f), 3);
            imagesDict["opt_ramka_ygol_flip_Y"] = new Vector3(XToPercent(732), YToPercent(522), 3);
            imagesDict["opt_ramka_bok_seredina"] = new Vector3(XToPercent(336), YToPercent(378.5f), 3);
            imagesDict["opt_ramka_verx_seredina"] = new Vector3(XToPercent(529), YToPercent(511), 3);
            imagesDict["opt_ramka_verx_seredina_flip"] = new Vector3(XToPercent(529), YToPercent(242), 3);
            imagesDict["opt_ramka_ygol_flip_X"] = new Vector3(XToPercent(325), YToPercent(231), 3);
            imagesDict["opt_ramka_ygol"] = new Vector3(XToPercent(325), YToPercent(522), 3);
            imagesDict["opt_ramka_seredina_1x1"] = new Vector3(XToPercent(513), YToPercent(369), 3);
            // z 2 for the title and the two label images.
            imagesDict["name_options"] = new Vector3(XToPercent(529), YToPercent(598), 2);
            imagesDict["opt_sound"] = new Vector3(XToPercent(322), YToPercent(510), 2);
            imagesDict["opt_music"] = new Vector3(XToPercent(322), YToPercent(440), 2);

            // This write replaces the earlier bg_screen. bg_screenAre shares the position with z 3
            // instead of 4.
            imagesDict["bg_screen"] = new Vector3(XToPercent(512), YToPercent(384), 4f);
            imagesDict["bg_screenAre"] = new Vector3(XToPercent(512), YToPercent(384), 3f);
            buttonsDict["opt_close"] = new Vector3(XToPercent(800), YToPercent(590), 1);

            // Three label rows 50 pixels apart (343, 293, 243).
            imagesDict["winModeTxt"] = new Vector3(XToPercent(285), YToPercent(343), 2);
            imagesDict["fullModeTxt"] = new Vector3(XToPercent(285), YToPercent(293), 2);
            imagesDict["cursorTxt"] = new Vector3(XToPercent(285), YToPercent(243), 2);

            // Matching toggle buttons on the same rows at x 735, offset 18 pixels above each
            // label.
            buttonsDict["winMode"] = new Vector3(XToPercent(735), YToPercent(325), 2);
            buttonsDict["fullMode"] = new Vector3(XToPercent(735), YToPercent(275), 2);
            buttonsDict["cursor"] = new Vector3(XToPercent(735), YToPercent(225), 2);


            // Bar pieces for two sliders on rows 510 and 440. Both slider handles start at x 460
            // with z 1.
            buttonsDict["sound_bar_red"] = new Vector3(XToPercent(585), YToPercent(510), 2);
            buttonsDict["sound_bar_green"] = new Vector3(XToPercent(560), YToPercent(510), 2);
            buttonsDict["polzynok1"] = new Vector3(XToPercent(460), YToPercent(510), 1);
            buttonsDict["music_bar_red"] = new Vector3(XToPercent(555), YToPercent(440), 2);
            buttonsDict["music_bar_green"] = new Vector3(XToPercent(560), YToPercent(440), 2);
            buttonsDict["polzynok2"] = new Vector3(XToPercent(460), YToPercent(440), 1);

            // TOWERS
            imagesDict["sky_1"] = new Vector3(XToPercent(512), YToPercent(427), 31);
            // Towers backdrop layers use z 31 down to 29.
            imagesDict["mount1"] = new Vector3(XToPercent(512), YToPercent(121), 30);
            // tower_3 sits at −16/1024 ≈ −0.016, slightly left of the reference area.
            imagesDict["tower_3"] = new Vector3(XToPercent(-16), YToPercent(174), 29);
            imagesDict["tower_4"] = new Vector3(XToPercent(53), YToPercent(686), 29);

            // Three shine and three bottle placements at z 27 and 26.
            imagesDict["shine_viol"] = new Vector3(XToPercent(800), YToPercent(363), 27);
            imagesDict["shine_pink"] = new Vector3(XToPercent(555), YToPercent(395), 27);
            imagesDict["shine_green"] = new Vector3(XToPercent(296), YToPercent(387), 27);
            imagesDict["bytilka_rozov"] = new Vector3(XToPercent(550), YToPercent(425), 26);
            imagesDict["bytilka_zel"] = new Vector3(XToPercent(310), YToPercent(408), 26);
            imagesDict["bytilka_fioletovaya"] = new Vector3(XToPercent(792), YToPercent(388), 26);

            imagesDict["podlojka_pod_tekst_1_1"] = new Vector3(XToPercent(559), YToPercent(569), 25);
            imagesDict["podlojka_pod_tekst_1_2"] = new Vector3(XToPercent(558), YToPercent(242), 25);
            imagesDict["zvezdochki"] = new Vector3(XToPercent(522), YToPercent(391), 24);
            // Three labels 246 pixels apart (296, 542, 788). The txtplashka keys below repeat
            // these positions at z 24.
            imagesDict["plashka_3"] = new Vector3(XToPercent(788), YToPercent(297), 25);
            imagesDict["plashka_2"] = new Vector3(XToPercent(542), YToPercent(297), 25);
            imagesDict["plashka_1"] = new Vector3(XToPercent(296), YToPercent(297), 25);


            // Frame with flip suffixes: corners at 272 and 821 across and 171 and 567 up, edges at
            // 547/548 and 282/812, centre at (548, 369), all at z 21.
            imagesDict["ramka_ygol_flip_X_Y"] = new Vector3(XToPercent(821), YToPercent(171), 21);
            imagesDict["ramka_verx_seredina_flip"] = new Vector3(XToPercent(547), YToPercent(182), 21);
            imagesDict["ramka_bok_seredina"] = new Vector3(XToPercent(282), YToPercent(369), 21);
            imagesDict["ramka_ygol_flip_Y"] = new Vector3(XToPercent(821), YToPercent(567), 21);
            imagesDict["ramka_verx_seredina"] = new Vector3(XToPercent(547), YToPercent(557), 21);
            imagesDict["ramka_bok_seredina_flip"] = new Vector3(XToPercent(812), YToPercent(369), 21);
            imagesDict["ramka_ygol_flip_X"] = new Vector3(XToPercent(272), YToPercent(171), 21);
            imagesDict["ramka_ygol"] = new Vector3(XToPercent(272), YToPercent(567), 21);
            imagesDict["ramka_seredina_1x1"] = new Vector3(XToPercent(548), YToPercent(369), 21);

            imagesDict["library_base_1"] = new Vector3(XToPercent(545), YToPercent(642), 20);

            // cloud2 sits at −24/1024 ≈ −0.023, off the left edge. The three clouds use unrelated
            // z values: 28, 10 and 30.
            imagesDict["cloud1"] = new Vector3(XToPercent(796), YToPercent(234), 28);
            imagesDict["cloud2"] = new Vector3(XToPercent(-024), YToPercent(088), 10);
            imagesDict["cloud2_flip"] = new Vector3(XToPercent(086), YToPercent(600), 30);

            //SHOP NEW

            buttonsDict["button_active_centr"] = new Vector3(XToPercent(543), YToPercent(161), 1);
            // Same position as button_active_centr above, and as buy below (543, 161).
            buttonsDict["options_1"] = new Vector3(XToPercent(958), YToPercent(709), 1);

            imagesDict["txtplashka_3"] = new Vector3(XToPercent(788), YToPercent(297), 24);
            imagesDict["txtplashka_2"] = new Vector3(XToPercent(542), YToPercent(297), 24);
            imagesDict["txtplashka_1"] = new Vector3(XToPercent(296), YToPercent(297), 24);

            // Shop title and two text rows at z 18 and 22.
            imagesDict["shop_name"] = new Vector3(XToPercent(545), YToPercent(642), 18);
            imagesDict["shop_text1"] = new Vector3(XToPercent(559), YToPercent(570), 22);
            imagesDict["shop_text2"] = new Vector3(XToPercent(559), YToPercent(242), 22);

            // Identical to button_active_centr.
            buttonsDict["buy"] = new Vector3(XToPercent(543), YToPercent(161), 1);
            // Two-component text position, so z is 0.
            textsDict["purch"] = new Vector3(XToPercent(513), YToPercent(350));

            // LEVELSELECT
            buttonsDict["options_levelselect"] = new Vector3(XToPercent(972), YToPercent(717), 4);

            // Level-select backdrop with grass, mountains and sky at z 35, 38 and 40.
            imagesDict["lvlselectgrass"] = new Vector3(XToPercent(512), YToPercent(057), 35);
            imagesDict["skylvlselect"] = new Vector3(XToPercent(512), YToPercent(512), 40);
            imagesDict["mount_lvlselect"] = new Vector3(XToPercent(512), YToPercent(341), 38);

            // Tower floors climb from y 188 to 1360; 1360/768 ≈ 1.771, well above the reference
            // area. The z values are not monotonic (7, 8, 22, 25, then 22).
            imagesDict["selectlvl_1"] = new Vector3(XToPercent(186), YToPercent(188), 7);
            imagesDict["selectlvl_2"] = new Vector3(XToPercent(183), YToPercent(352), 8);
            imagesDict["selectlvl_3"] = new Vector3(XToPercent(175), YToPercent(536), 22);
            imagesDict["selectlvl_4"] = new Vector3(XToPercent(170), YToPercent(761), 25);

            imagesDict["selectlvl_4_right"] = new Vector3(XToPercent(408), YToPercent(718), 22);
            imagesDict["selectlvl_5"] = new Vector3(XToPercent(244), YToPercent(970), 22);
            imagesDict["selectlvl_6"] = new Vector3(XToPercent(259), YToPercent(1360), 22);

            // Glow positions lie within a few pixels of selectlvl_1–selectlvl_3, all at z 6;
            // shine_4 is 40 pixels right of selectlvl_4.
            imagesDict["shine_4"] = new Vector3(XToPercent(210), YToPercent(764), 6);
            imagesDict["shine_3"] = new Vector3(XToPercent(176), YToPercent(538), 6);
            imagesDict["shine_2"] = new Vector3(XToPercent(183), YToPercent(354), 6);
            imagesDict["shine_1"] = new Vector3(XToPercent(186), YToPercent(193), 6);

            // MENU

            imagesDict["logo"] = new Vector3(XToPercent(507), YToPercent(540), 18);
            // Main menu side panels at 210 and 930 across, z 18 like the logo.
            imagesDict["mainmenu_left"] = new Vector3(XToPercent(210), YToPercent(384), 18);
            imagesDict["mainmenu_right"] = new Vector3(XToPercent(930), YToPercent(384), 18);

            // Main-menu layers take z from 30 (sky) down to 17 (black_main).
            imagesDict["sky_main"] = new Vector3(XToPercent(512), YToPercent(518), 30);
            imagesDict["mount2_main"] = new Vector3(XToPercent(512), YToPercent(388), 24);
            imagesDict["mount1_main"] = new Vector3(XToPercent(510), YToPercent(340), 23);
            imagesDict["forest_main"] = new Vector3(XToPercent(512), YToPercent(212), 22);
            imagesDict["river_main"] = new Vector3(XToPercent(512), YToPercent(112), 21);
            imagesDict["grass_main"] = new Vector3(XToPercent(515), YToPercent(189), 20);
            imagesDict["black_main"] = new Vector3(XToPercent(120), YToPercent(078), 17);
            // sky sits at 1141/768 ≈ 1.486, above the reference area.
            imagesDict["sky"] = new Vector3(XToPercent(512), YToPercent(1141), 30);
            imagesDict["sky_levelselect"] = new Vector3(XToPercent(512), YToPercent(512), 30);
            imagesDict["mount_levelselect"] = new Vector3(XToPercent(512), YToPercent(341), 29);
            imagesDict["forest_levelselect"] = new Vector3(XToPercent(512), YToPercent(208), 28);
            imagesDict["river_levelselect"] = new Vector3(XToPercent(512), YToPercent(105), 27);
            imagesDict["grass_levelselect"] = new Vector3(XToPercent(512), YToPercent(052), 26);

            // Frame pieces around a box from 447 to 911 across and 248 to 556 up, all at z 20.
            imagesDict["tower"] = new Vector3(XToPercent(241), YToPercent(451), 25);
            imagesDict["frame_lt"] = new Vector3(XToPercent(447), YToPercent(556), 20);
            imagesDict["frame_rt"] = new Vector3(XToPercent(911), YToPercent(556), 20);
            imagesDict["frame_rb"] = new Vector3(XToPercent(911), YToPercent(248), 20);
            imagesDict["frame_lb"] = new Vector3(XToPercent(447), YToPercent(248), 20);
            imagesDict["frame_down"] = new Vector3(XToPercent(679), YToPercent(259), 20);
            imagesDict["frame_left"] = new Vector3(XToPercent(456), YToPercent(402), 20);
            imagesDict["frame_up"] = new Vector3(XToPercent(679), YToPercent(546), 20);
            imagesDict["frame_right"] = new Vector3(XToPercent(902), YToPercent(402), 20);
            imagesDict["frame_mid"] = new Vector3(XToPercent(679), YToPercent(402), 20);

            // Stage markers near the tower floors at z 24.
            imagesDict["stage4"] = new Vector3(XToPercent(262), YToPercent(760), 24);
            imagesDict["stage3"] = new Vector3(XToPercent(179), YToPercent(535), 24);
            imagesDict["stage2"] = new Vector3(XToPercent(185), YToPercent(345), 24);
            imagesDict["stage1"] = new Vector3(XToPercent(193), YToPercent(188), 24);
            imagesDict["collect_shine"] = new Vector3(XToPercent(123), YToPercent(489), 23);

            // Image version of open_stage_progress, 50 pixels left of the text version.
            imagesDict["open_stage_progress"] = new Vector3(XToPercent(150), YToPercent(549), 4);
            // Previous and next stage names share x 175, at 590 and 200 up.
            textsDict["name_stage_prev"] = new Vector3(XToPercent(175), YToPercent(590), 4);
            textsDict["name_stage_next"] = new Vector3(XToPercent(175), YToPercent(200), 4);

            // 609/1024 ≈ 0.595, 171/768 ≈ 0.223.
            imagesDict["collect_gold"] = new Vector3(XToPercent(609), YToPercent(171), 18);

            // 1183/768 ≈ 1.540, above the reference area.
            imagesDict["tower_mid"] = new Vector3(XToPercent(258), YToPercent(1183), 29);

            // LEVELINER
            imagesDict["levelinner_back"] = new Vector3(XToPercent(682), YToPercent(435), 4);


            // CREDITS
            buttonsDict["options_credits"] = new Vector3(XToPercent(972), YToPercent(717), 1);
            // Credits buttons at z 1.
            buttonsDict["back_credits"] = new Vector3(XToPercent(100), YToPercent(070), 1);

            // INGAME

            //УГЛЫ
            imagesDict["ingame_corner_LT"] = new Vector3(XToPercent(289) / 129f - XToPercent(512) / 4.15f, YToPercent(533) / 129f + XToPercent(384) / 48.7f, 20);
            // In-game overlay positions use another formula: fraction / 129 − XToPercent(512) /
            // 4.15 for x, and fraction / 129 + XToPercent(384) / 48.7 for y. Under pack 2, this
            // corner gets x = 0.708984/129 − 0.5/4.15 ≈ 0.005496 − 0.120482 ≈ −0.11499, and y =
            // 0.694010/129 + 0.375/48.7 ≈ 0.005380 + 0.007700 ≈ 0.01308. These results are not
            // comparable with the 0..1 fractions used elsewhere. The divisor 129 matches
            // inGameOrtoCamSize.
            imagesDict["ingame_corner_RT"] = new Vector3(XToPercent(726) / 129f - XToPercent(512) / 4.15f, YToPercent(533) / 129f + XToPercent(384) / 48.7f, 20);
            imagesDict["ingame_corner_RB"] = new Vector3(XToPercent(726) / 129f - XToPercent(512) / 4.15f, YToPercent(247) / 129f + XToPercent(384) / 48.7f, 20);
            imagesDict["ingame_corner_LB"] = new Vector3(XToPercent(289) / 129f - XToPercent(512) / 4.15f, YToPercent(247) / 129f + XToPercent(384) / 48.7f, 20);
            // СБОКУ ПЛАШКИ
            imagesDict["ingame_side_T"] = new Vector3(XToPercent(508) / 129f - XToPercent(512) / 4.15f, YToPercent(523) / 129f + XToPercent(384) / 48.7f, 20);
            // Side pieces use the same formula; they differ only in the first fraction, so T and B
            // share x, and L and R share y.
            imagesDict["ingame_side_B"] = new Vector3(XToPercent(508) / 129f - XToPercent(512) / 4.15f, YToPercent(258) / 129f + XToPercent(384) / 48.7f, 20);
            imagesDict["ingame_side_L"] = new Vector3(XToPercent(299) / 129f - XToPercent(512) / 4.15f, YToPercent(390) / 129f + XToPercent(384) / 48.7f, 20);
            imagesDict["ingame_side_R"] = new Vector3(XToPercent(717) / 129f - XToPercent(512) / 4.15f, YToPercent(390) / 129f + XToPercent(384) / 48.7f, 20);

            // Same point as ingame_side_T in x and ingame_side_L in y.
            imagesDict["ingame_rubber_bg"] = new Vector3(XToPercent(508) / 129f - XToPercent(512) / 4.15f, YToPercent(390) / 129f + XToPercent(384) / 48.7f, 20);

            // z 1, close to main_options but at (947, 704).
            buttonsDict["options"] = new Vector3(XToPercent(947), YToPercent(704), 1);

            // Three menu buttons 90 pixels apart (303, 213, 123). The in-game buttons below reuse
            // these rows.
            buttonsDict["button_newgame"] = new Vector3(XToPercent(516), YToPercent(303), 1);
            buttonsDict["button_continue"] = new Vector3(XToPercent(516), YToPercent(213), 1);
            buttonsDict["button_shop"] = new Vector3(XToPercent(516), YToPercent(123), 1);

            // Shares (80, 78) with main_extraz, but with z 1 instead of 6.
            buttonsDict["openfeint"] = new Vector3(XToPercent(080), YToPercent(078), 1);
            buttonsDict["extras"] = new Vector3(XToPercent(163), YToPercent(078), 1);


            // INGAME
            buttonsDict["ingame1"] = new Vector3(XToPercent(516) / 129f - XToPercent(512) / 4.15f, YToPercent(303) / 129f + XToPercent(384) / 48.7f, 19.9f);
            // The same three rows as the menu buttons, put through the in-game formula at z 19.9,
            // just under the overlay frame's 20.
            buttonsDict["ingame2"] = new Vector3(XToPercent(516) / 129f - XToPercent(512) / 4.15f, YToPercent(213) / 129f + XToPercent(384) / 48.7f, 19.9f);
            buttonsDict["ingame3"] = new Vector3(XToPercent(516) / 129f - XToPercent(512) / 4.15f, YToPercent(123) / 129f + XToPercent(384) / 48.7f, 19.9f);
            // 792 across and 600 up before conversion, near the top-right corner of the overlay
            // frame.
            buttonsDict["ingame_close"] = new Vector3(XToPercent(792) / 129f - XToPercent(512) / 4.15f, YToPercent(600) / 129f + XToPercent(384) / 48.7f, 19.9f);

            // LEVELSELECT
            //1 ROW

            buttonsDict["level1"] = new Vector3(XToPercent(512), YToPercent(539), 20);
            // Level buttons form a 3x4 grid with columns 169–170 apart (512, 682, 851) and rows
            // 160 apart (539, 379, 219, 59). Keys are numbered row by row.
            buttonsDict["level2"] = new Vector3(XToPercent(682), YToPercent(539), 20);
            buttonsDict["level3"] = new Vector3(XToPercent(851), YToPercent(539), 20);
            //2 ROW

            buttonsDict["level4"] = new Vector3(XToPercent(512), YToPercent(379), 20);
            buttonsDict["level5"] = new Vector3(XToPercent(682), YToPercent(379), 20);
            buttonsDict["level6"] = new Vector3(XToPercent(851), YToPercent(379), 20);
            //3 ROW

            buttonsDict["level7"] = new Vector3(XToPercent(512), YToPercent(219), 20);
            buttonsDict["level8"] = new Vector3(XToPercent(682), YToPercent(219), 20);
            buttonsDict["level9"] = new Vector3(XToPercent(851), YToPercent(219), 20);
            //4 ROW

            buttonsDict["level10"] = new Vector3(XToPercent(512), YToPercent(059), 20);
            buttonsDict["level11"] = new Vector3(XToPercent(682), YToPercent(059), 20);
            buttonsDict["level12"] = new Vector3(XToPercent(851), YToPercent(059), 20);

            //TEXT

            buttonsDict["level1_txt"] = new Vector3(XToPercent(512), YToPercent(565), 18);
            // Each label sits 26 pixels above its button at z 18.
            buttonsDict["level2_txt"] = new Vector3(XToPercent(682), YToPercent(565), 18);
            buttonsDict["level3_txt"] = new Vector3(XToPercent(851), YToPercent(565), 18);
            //2 ROW

            buttonsDict["level4_txt"] = new Vector3(XToPercent(512), YToPercent(405), 18);
            buttonsDict["level5_txt"] = new Vector3(XToPercent(682), YToPercent(405), 18);
            buttonsDict["level6_txt"] = new Vector3(XToPercent(851), YToPercent(405), 18);
            //3 ROW

            buttonsDict["level7_txt"] = new Vector3(XToPercent(512), YToPercent(245), 18);
            buttonsDict["level8_txt"] = new Vector3(XToPercent(682), YToPercent(245), 18);
            buttonsDict["level9_txt"] = new Vector3(XToPercent(851), YToPercent(245), 18);
            //4 ROW

            buttonsDict["level10_txt"] = new Vector3(XToPercent(512), YToPercent(085), 18);
            buttonsDict["level11_txt"] = new Vector3(XToPercent(682), YToPercent(085), 18);
            buttonsDict["level12_txt"] = new Vector3(XToPercent(851), YToPercent(085), 18);

            //ENERGY

            imagesDict["energy1_1"] = new Vector3((XToPercent(480.5f)), YToPercent(503.5f), 19);
            // Four points per level cell around a centre about 35 below the button: left, top,
            // right and bottom. For cell 1 these are (480.5, 503.5), (510, 516), (541, 503.5) and
            // (509.5, 488). The rows repeat every 160 and the columns every 169–170, matching the
            // level grid.
            imagesDict["energy1_2"] = new Vector3((XToPercent(510)), YToPercent(516), 19);
            imagesDict["energy1_3"] = new Vector3((XToPercent(541)), YToPercent(503.5f), 19);
            imagesDict["energy1_4"] = new Vector3((XToPercent(509.5f)), YToPercent(488), 19);

            imagesDict["energy2_1"] = new Vector3((XToPercent(650.5f)), YToPercent(503.5f), 19);
            imagesDict["energy2_2"] = new Vector3((XToPercent(681)), YToPercent(516), 19);
            imagesDict["energy2_3"] = new Vector3((XToPercent(711)), YToPercent(503.5f), 19);
            imagesDict["energy2_4"] = new Vector3((XToPercent(679.5f)), YToPercent(488), 19);

            imagesDict["energy3_1"] = new Vector3((XToPercent(819.5f)), YToPercent(503.5f), 19);
            imagesDict["energy3_2"] = new Vector3((XToPercent(849)), YToPercent(516), 19);
            imagesDict["energy3_3"] = new Vector3((XToPercent(880)), YToPercent(503.5f), 19);
            imagesDict["energy3_4"] = new Vector3((XToPercent(848.5f)), YToPercent(488), 19);

            imagesDict["energy4_1"] = new Vector3((XToPercent(480.5f)), YToPercent(343.5f), 19);
            imagesDict["energy4_2"] = new Vector3((XToPercent(510)), YToPercent(356), 19);
            imagesDict["energy4_3"] = new Vector3((XToPercent(541)), YToPercent(343.5f), 19);
            imagesDict["energy4_4"] = new Vector3((XToPercent(509.5f)), YToPercent(328), 19);

            imagesDict["energy5_1"] = new Vector3((XToPercent(650.5f)), YToPercent(343.5f), 19);
            imagesDict["energy5_2"] = new Vector3((XToPercent(681)), YToPercent(356), 19);
            imagesDict["energy5_3"] = new Vector3((XToPercent(711)), YToPercent(343.5f), 19);
            imagesDict["energy5_4"] = new Vector3((XToPercent(679.5f)), YToPercent(328), 19);

            imagesDict["energy6_1"] = new Vector3((XToPercent(819.5f)), YToPercent(343.5f), 19);
            imagesDict["energy6_2"] = new Vector3((XToPercent(849)), YToPercent(356), 19);
            imagesDict["energy6_3"] = new Vector3((XToPercent(880)), YToPercent(343.5f), 19);
            imagesDict["energy6_4"] = new Vector3((XToPercent(848.5f)), YToPercent(328), 19);

            imagesDict["energy7_1"] = new Vector3((XToPercent(480.5f)), YToPercent(183.5f), 19);
            imagesDict["energy7_2"] = new Vector3((XToPercent(510)), YToPercent(196), 19);
            imagesDict["energy7_3"] = new Vector3((XToPercent(541)), YToPercent(183.5f), 19);
            imagesDict["energy7_4"] = new Vector3((XToPercent(509.5f)), YToPercent(168), 19);

            imagesDict["energy8_1"] = new Vector3((XToPercent(650.5f)), YToPercent(183.5f), 19);
            imagesDict["energy8_2"] = new Vector3((XToPercent(681)), YToPercent(196), 19);
            imagesDict["energy8_3"] = new Vector3((XToPercent(711)), YToPercent(183.5f), 19);
            imagesDict["energy8_4"] = new Vector3((XToPercent(679.5f)), YToPercent(168), 19);

            imagesDict["energy9_1"] = new Vector3((XToPercent(819.5f)), YToPercent(183.5f), 19);
            imagesDict["energy9_2"] = new Vector3((XToPercent(849)), YToPercent(196), 19);
            imagesDict["energy9_3"] = new Vector3((XToPercent(880)), YToPercent(183.5f), 19);
            imagesDict["energy9_4"] = new Vector3((XToPercent(848.5f)), YToPercent(168), 19);

            imagesDict["energy10_1"] = new Vector3((XToPercent(480.5f)), YToPercent(023.5f), 19);
            imagesDict["energy10_2"] = new Vector3((XToPercent(510)), YToPercent(036), 19);
            imagesDict["energy10_3"] = new Vector3((XToPercent(541)), YToPercent(023.5f), 19);
            imagesDict["energy10_4"] = new Vector3((XToPercent(509.5f)), YToPercent(008), 19);

            imagesDict["energy11_1"] = new Vector3((XToPercent(650.5f)), YToPercent(023.5f), 19);
            imagesDict["energy11_2"] = new Vector3((XToPercent(681)), YToPercent(036), 19);
            imagesDict["energy11_3"] = new Vector3((XToPercent(711)), YToPercent(023.5f), 19);
            imagesDict["energy11_4"] = new Vector3((XToPercent(679.5f)), YToPercent(008), 19);

            imagesDict["energy12_1"] = new Vector3((XToPercent(819.5f)), YToPercent(023.5f), 19);
            imagesDict["energy12_2"] = new Vector3((XToPercent(849)), YToPercent(036), 19);
            imagesDict["energy12_3"] = new Vector3((XToPercent(880)), YToPercent(023.5f), 19);
            imagesDict["energy12_4"] = new Vector3((XToPercent(848.5f)), YToPercent(008), 19);

            // СОЗДАНИЕ ЯЧЕЕК НА ВЫБОР УРОВНЕЙ m
            imagesDict["col_exist_1"] = new Vector3(XToPercent(451.5f), YToPercent(586), 19);
            imagesDict["col_exist_2"] = new Vector3(XToPercent(621.5f), YToPercent(586), 19);
            imagesDict["col_exist_3"] = new Vector3(XToPercent(790.5f), YToPercent(586), 19);

            imagesDict["col_exist_4"] = new Vector3(XToPercent(451.5f), YToPercent(426), 19);
            imagesDict["col_exist_5"] = new Vector3(XToPercent(621.5f), YToPercent(426), 19);
            imagesDict["col_exist_6"] = new Vector3(XToPercent(790.5f), YToPercent(426), 19);

            imagesDict["col_exist_7"] = new Vector3(XToPercent(451.5f), YToPercent(266), 19);
            imagesDict["col_exist_8"] = new Vector3(XToPercent(621.5f), YToPercent(266), 19);
            imagesDict["col_exist_9"] = new Vector3(XToPercent(790.5f), YToPercent(266), 19);

            imagesDict["col_exist_10"] = new Vector3(XToPercent(451.5f), YToPercent(106), 19);
            imagesDict["col_exist_11"] = new Vector3(XToPercent(621.5f), YToPercent(106), 19);
            imagesDict["col_exist_12"] = new Vector3(XToPercent(790.5f), YToPercent(106), 19);

            // НЕКСТ ПРЕЙВ ИГРОКИ
            imagesDict["col_staff"] = new Vector3(XToPercent(-61), YToPercent(45.5f), -1);
            // These entries hold small negative x and y of 41–50 pixels at z −1: −61/1024 ≈ −0.060
            // and 45.5/768 ≈ 0.059. That is close to the (−60.5, +47) gap between a level button
            // and its col_exist slot.
            imagesDict["col_zelen"] = new Vector3(XToPercent(-60), YToPercent(46), -1);
            imagesDict["col_pogrem"] = new Vector3(XToPercent(-60), YToPercent(45.5f), -1);
            imagesDict["col_druid"] = new Vector3(XToPercent(-60.5f), YToPercent(45.5f), -1);
            imagesDict["col_archmage"] = new Vector3(XToPercent(-53.5f), YToPercent(47), -1);
            imagesDict["col_fiol"] = new Vector3(XToPercent(-60), YToPercent(46), -1);
            imagesDict["col_demon"] = new Vector3(XToPercent(-60.5f), YToPercent(50), -1);
            imagesDict["col_cherepaha"] = new Vector3(XToPercent(-60.5f), YToPercent(50), -1);
            imagesDict["col_siniy"] = new Vector3(XToPercent(-61), YToPercent(46.5f), -1);
            imagesDict["col_ptica"] = new Vector3(XToPercent(-61.5f), YToPercent(41), -1);
            imagesDict["col_soska"] = new Vector3(XToPercent(-59), YToPercent(43), -1);
            imagesDict["col_angel"] = new Vector3(XToPercent(-60), YToPercent(49.5f), -1);
            imagesDict["col_frog"] = new Vector3(XToPercent(-60), YToPercent(45.5f), -1);
            imagesDict["col_duck"] = new Vector3(XToPercent(-62), YToPercent(46.5f), -1);
            imagesDict["col_unicorn"] = new Vector3(XToPercent(-61), YToPercent(49), -1);


            // NAG SCREEN
            imagesDict["nag_back"] = new Vector3(ToPercent(1024, 2048), ToPercent(768, 1536), 20);

            // Nag-screen placements call ToPercent against 2048 and 1536 directly, so unlike
            // everything else they do not depend on currentGraphicPack. nag_back lands at exactly
            // (0.5, 0.5).
            imagesDict["nag_stuff_1_1"] = new Vector3(ToPercent(1542, 2048), ToPercent(255, 1536), 18);
            imagesDict["nag_stuff_1_2"] = new Vector3(ToPercent(1802, 2048), ToPercent(1407, 1536), 18);

            imagesDict["nag_stuff_2_1"] = new Vector3(ToPercent(1713, 2048), ToPercent(317, 1536), 18);
            imagesDict["nag_stuff_2_2"] = new Vector3(ToPercent(1821, 2048), ToPercent(1531, 1536), 18);
            imagesDict["nag_stuff_2_3"] = new Vector3(ToPercent(1321, 2048), ToPercent(1445, 1536), 18);

            imagesDict["nag_stuff_3_1"] = new Vector3(ToPercent(1694, 2048), ToPercent(213, 1536), 18);
            imagesDict["nag_stuff_3_2"] = new Vector3(ToPercent(1795, 2048), ToPercent(1227, 1536), 18);

            imagesDict["nag_stuff_4_1"] = new Vector3(ToPercent(1656, 2048), ToPercent(213, 1536), 18);
            imagesDict["nag_stuff_4_2"] = new Vector3(ToPercent(1804, 2048), ToPercent(1448, 1536), 18);
            imagesDict["nag_stuff_4_3"] = new Vector3(ToPercent(1129, 2048), ToPercent(1462, 1536), 18);

            imagesDict["nag_stuff_5_1"] = new Vector3(ToPercent(1680, 2048), ToPercent(338, 1536), 18);
            imagesDict["nag_stuff_5_2"] = new Vector3(ToPercent(1615, 2048), ToPercent(1421, 1536), 18);

            // Two buttons on row 195/1536 ≈ 0.127, at 625/2048 ≈ 0.305 and 1105/2048 ≈ 0.540.
            buttonsDict["buy_full"] = new Vector3(ToPercent(625, 2048), ToPercent(195, 1536), 10);
            buttonsDict["earn"] = new Vector3(ToPercent(1105, 2048), ToPercent(195, 1536), 10);

            // Pages lie in a horizontal row 1220 pixels apart: x ≈ 0.650, 1.246, 1.841, 2.437 and
            // 3.033. Only page_1 falls inside 0..1, and all five share y 895/1536 ≈ 0.583.
            imagesDict["page_1"] = new Vector3(ToPercent(1331, 2048), ToPercent(895, 1536), 22);
            imagesDict["page_2"] = new Vector3(ToPercent(2551, 2048), ToPercent(895, 1536), 22);
            imagesDict["page_3"] = new Vector3(ToPercent(3771, 2048), ToPercent(895, 1536), 22);
            imagesDict["page_4"] = new Vector3(ToPercent(4991, 2048), ToPercent(895, 1536), 22);
            imagesDict["page_5"] = new Vector3(ToPercent(6211, 2048), ToPercent(895, 1536), 22);

            // Five indicators 110 pixels apart, from 1110/2048 ≈ 0.542 to 1550/2048 ≈ 0.757, on y
            // 366/1536 ≈ 0.238.
            imagesDict["indic_1"] = new Vector3(ToPercent(1110, 2048), ToPercent(366, 1536), 12);
            imagesDict["indic_2"] = new Vector3(ToPercent(1220, 2048), ToPercent(366, 1536), 12);
            imagesDict["indic_3"] = new Vector3(ToPercent(1330, 2048), ToPercent(366, 1536), 12);
            imagesDict["indic_4"] = new Vector3(ToPercent(1440, 2048), ToPercent(366, 1536), 12);
            imagesDict["indic_5"] = new Vector3(ToPercent(1550, 2048), ToPercent(366, 1536), 12);
        }
    }

    public void ClearMemory()
    {
    }

    /// <summary>
    /// Divides a coordinate by a size, with no clamping or rounding. Negative or oversized inputs
    /// give values outside 0..1, and a size of 0 gives infinity or NaN under float rules rather
    /// than an exception.
    /// </summary>
    public static float ToPercent(float x, float number)
    {
        return x / number;
    }

    /// <summary>
    /// Fraction of the selected pack's width, independent of screen size: 512 gives 0.5 under pack
    /// 2 and 0.25 under pack 0.
    /// </summary>
    public static float XToPercent(float x)
    {
        return ToPercent(x, graphicPacks[currentGraphicPack].x);
    }

    /// <summary>
    /// Fraction of the selected pack's height: 384 gives 0.5 under pack 2.
    /// </summary>
    public static float YToPercent(float y)
    {
        return ToPercent(y, graphicPacks[currentGraphicPack].y);
    }

    /// <summary>
    /// Inverse of ToPercent: multiplies a fraction back by a size.
    /// </summary>
    public static float ToPixel(float percent, float number)
    {
        return percent * number;
    }

    /// <summary>
    /// Maps a width fraction onto the scaled reference width. With pack 2 and scale 1.40625, 0.5 ×
    /// 1440 = 720. The side margin is not added, so the result is measured from the left edge of
    /// the scaled area, not the screen. Before Awake, scale is 0 and every result is 0.
    /// </summary>
    public static float ToPixelX(float percent)
    {
        return ToPixel(percent, graphicPacks[currentGraphicPack].x * scale);
    }

    /// <summary>
    /// Height counterpart of ToPixelX: with the same scale, 0.5 × 1080 = 540; it also returns 0
    /// before Awake.
    /// </summary>
    public static float ToPixelY(float percent)
    {
        return ToPixel(percent, graphicPacks[currentGraphicPack].y * scale);
    }
}
