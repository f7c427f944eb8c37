/*
 * Builds one stage's page of the level-select map: twelve level buttons with number labels, energy
 * markers, chest markers and collection pictures, all inside a vertical scroll with three snap
 * points. The constructor decides stageOpened by comparing total energy with
 * LevelSelect.energyLevel for the parent's current point. It then creates every marker hidden and
 * turns the right ones on through Refresh and a second pass of its own, indexing GlobalDataKeeper
 * arrays by slot + 12 × stage. Each frame, Update advances the scroll, reloads the energy statuses
 * and sets hover states by hit-testing the mouse. It also hides buttons that leave a band around
 * the scroll rectangle, removing their colliders, and restores both when they return. LevelClick
 * either starts loading a level or offers the shop.
 */
using System.Xml.XPath;
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;


public class LevelSelectStage : BaseWindow
{
    /// <summary>
    /// The LevelSelect window that owns this page; its curPoint, prevPoint and curStage choose the
    /// stage and the level to load.
    /// </summary>
    LevelSelect _parent;
    public int prevPoint;
    public int curPoint;
    /// <summary>
    /// Set only in the constructor; LevelClick and OpenShop branch on it.
    /// </summary>
    public  bool stageOpened;
    /// <summary>
    /// Holds one entry per button slot. Values above -1 mark a playable level and also give how
    /// many of the first markers to show.
    /// </summary>
    public int[] energyStatus;
    /// <summary>
    /// Indexed by button slot and piece: pieces 0 to 2 are the small markers and piece 3 is the big
    /// one, shown when inTime is set.
    /// </summary>
    public BaseImage[,] energyCollectedOnLevel;
    /// <summary>
    /// Chest marker per button slot, shown while a collection exists on that level but has not been
    /// gathered.
    /// </summary>
    public BaseImage[] collectionExist;
    public BaseImage[] collectionGathered;
    /// <summary>
    /// Keys are global level indices from 0 to 47; the value names both the texture and the layout
    /// entry of that level's collection picture.
    /// </summary>
    public Dictionary<int, string> collectionDict = new Dictionary<int, string>();
    public Dictionary<int, int> collectionMaps = new Dictionary<int, int>();
    public Dictionary<int, BaseImage> collectionObjs = new Dictionary<int, BaseImage>();
    
    public LevelSelectStage(LevelSelect parent)
    {
        // For a global index, i % 12 gives the button slot and i / 12 the stage; 17 is slot 5 on
        // stage 1.
        collectionDict[2] = "col_angel";
        collectionDict[6] = "col_demon";
        collectionDict[11] = "col_unicorn";
        collectionDict[14] = "col_ptica";
        collectionDict[16] = "col_soska";
        collectionDict[17] = "col_zelen";
        collectionDict[22] = "col_cherepaha";
        collectionDict[27] = "col_frog";
        collectionDict[29] = "col_staff";
        collectionDict[32] = "col_pogrem";
        collectionDict[34] = "col_fiol";
        collectionDict[38] = "col_druid";
        collectionDict[41] = "col_duck";
        collectionDict[45] = "col_siniy";
        collectionDict[47] = "col_archmage";
        
        // This must hold exactly the keys of collectionDict, because the picture loop reads
        // collectionDict[i] for every key found here; the value is the material number.
        collectionMaps[2] = 3;
        collectionMaps[6] = 3;
        collectionMaps[11] = 0;
        collectionMaps[14] = 3;
        collectionMaps[16] = 3;
        collectionMaps[17] = 6;
        collectionMaps[22] = 3;
        collectionMaps[27] = 0;
        collectionMaps[29] = 6;
        collectionMaps[32] = 6;
        collectionMaps[34] = 6;
        collectionMaps[38] = 6;
        collectionMaps[41] = 0;
        collectionMaps[45] = 3;
        collectionMaps[47] = 6;
        
        Application.LoadLevelAdditive(55);
         
        Preloader.material1=4;
        Preloader.material2=5;
        // Three snap positions at 0, 326 and 652 pixels, scaled by the graphic pack and converted
        // to screen fractions; maxPos allows scrolling to 700.
        cluePoints = new Vector2[3];
        cluePoints[0] = new Vector2(0f, CommonInterface.YToPercent(0f));
        cluePoints[1] = new Vector2(0f, CommonInterface.YToPercent(326 / CommonInterface.currentGraphicPack));
        cluePoints[2] = new Vector2(0f, CommonInterface.YToPercent(652 / CommonInterface.currentGraphicPack));
        _parent = parent;
        minPos = new Vector2(0f, 0f);
        maxPos = new Vector2(0f, CommonInterface.YToPercent(700 / CommonInterface.currentGraphicPack));

        // Only points 0 to 3 are kept; any larger value falls back to 0, matching four stages of
        // 12 levels.
        if (parent.curPoint > 3)
            parent.curPoint = 0;
        
        // The stage is opened when total energy reaches its threshold; until then LevelClick
        // offers the shop instead.
        if (GlobalDataKeeper.energyAmount >= LevelSelect.energyLevel[parent.curPoint])
            stageOpened = true;
        
        // Each slot gets the active textures and LevelClick when its status is above -1, and
        // otherwise the inactive textures and the empty Void handler.
        buttons = new BaseButton[12];
        for (int i = 0; i < 12; i++)              
        {
            if (GlobalDataKeeper.levelStatus[curPoint * 12 + i] > -1)
                buttons[i] = new BaseButton(48, new Rect[] { CommonInterface.textureDict["orex_active"], CommonInterface.textureDict["orex_active_klick"], CommonInterface.textureDict["orex_active_glow"] }, CommonInterface.buttonsDict["level" + (i + 1).ToString()], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(LevelClick));
            else
                buttons[i] = new BaseButton(48, new Rect[] { CommonInterface.textureDict["orex_not_active"], CommonInterface.textureDict["orex_not_active_glow"], CommonInterface.textureDict["orex_not_active_glow"] }, CommonInterface.buttonsDict["level" + (i + 1).ToString()], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(Void));
        }
        
        // Holds 12 × (4 markers + 1 chest) = 60 entries plus one for each of the 15 collection
        // keys, 75 in all.
        images = new BaseImage[75];
        energyCollectedOnLevel = new BaseImage[12, 4];
        collectionExist = new BaseImage[12];
        collectionGathered = new BaseImage[12];
        
        int imageIndex = 0;
        // For levels 1 to 12, creates four markers keyed "energy{i}_{j}" and then the chest
        // "col_exist_{i}", all with rendering off.
        for (int i = 1; i < 13; i++)
        {
            for (int j = 1; j <= 4; j++)
            {           
                Rect t = new Rect();
                if (j == 1)
                 t = CommonInterface.textureDict["element_sbora_small_left"];
                if (j == 2)
                 t = CommonInterface.textureDict["element_sbora_small"];
                if (j == 3)
                    t = CommonInterface.textureDict["element_sbora_small_right"];
                if (j == 4)
                    t = CommonInterface.textureDict["element_sbora_Big"];
                images[imageIndex] = new BaseImage(0, t, CommonInterface.imagesDict["energy" + i.ToString() + "_" + (j).ToString()], true);
                energyCollectedOnLevel[i-1, j-1] = images[imageIndex];
                images[imageIndex].rendering = false;
                imageIndex++;
            }
            images[imageIndex] = new BaseImage(3, CommonInterface.textureDict["col_syndyk"], CommonInterface.imagesDict["col_exist_" + i.ToString()], true);
            images[imageIndex].rendering = false;
            collectionExist[i-1] = images[imageIndex];
            imageIndex++;
        }

        // Walks all 48 global indices and makes a picture only for keys in collectionMaps. Its
        // position is the level button's entry plus the picture's own entry; key 29 uses "level" +
        // (29 % 12 + 1) = "level6".
        for (int i = 0; i < 48; i++ )//collection map    
        {
            if (collectionMaps.ContainsKey(i))
            {
                images[imageIndex] = new BaseImage(collectionMaps[i], CommonInterface.textureDict[collectionDict[i]], CommonInterface.buttonsDict["level" + ((i % 12) + 1).ToString()] + CommonInterface.imagesDict[collectionDict[i]], true);
                collectionObjs[i] = images[imageIndex];
                images[imageIndex].rendering = false;
                imageIndex++;
            }
        }
        
        // Refresh runs first, and the loops below then set the markers again from the parent's
        // curPoint.
        Refresh();
        energyStatus = new int[12];
        for (int i = 0; i < 12; i++)
        {
            // While lastLevel is at most 48, statuses come from the current stage's block of 12;
            // otherwise the first block is read.
            if (GlobalDataKeeper.lastLevel <= 48)
                energyStatus[i] = GlobalDataKeeper.levelStatus[i + _parent.curPoint * 12];
            else
                energyStatus[i] = GlobalDataKeeper.levelStatus[i];
        }
        for (int i = 0; i < 12; i++)
        {
            // A status of 2 turns on small markers 0 and 1; nothing here turns markers off.
            if (energyStatus[i] > -1)
                for (int j = 0; j < energyStatus[i]; j++)
                    energyCollectedOnLevel[i, j].rendering = true;
      
            if (GlobalDataKeeper.inTime[i + _parent.curPoint * 12])
                energyCollectedOnLevel[i, 3].rendering = true;
            // A gathered collection shows its picture and hides the chest, and an ungathered one
            // does the reverse; the collectionObjs lookup relies on a key existing wherever
            // isCollectionExist is true.
            if (GlobalDataKeeper.isCollectionExist[i + _parent.curPoint * 12])
                if (GlobalDataKeeper.isCollectionGathered[i + _parent.curPoint * 12])
                {
                    collectionObjs[i + _parent.curPoint * 12].rendering = true;
                    collectionExist[i].rendering = false;
                }
                else
                {
                    collectionObjs[i + _parent.curPoint * 12].rendering = false;
                    collectionExist[i].rendering = true;
                }
        }

        texts = new BaseText[12];
        texts[0] = new BaseText("1", CommonInterface.buttonsDict["level1_txt"], 1);
        texts[1] = new BaseText("2", CommonInterface.buttonsDict["level2_txt"], 1);
        texts[2] = new BaseText("3", CommonInterface.buttonsDict["level3_txt"], 1);
        texts[3] = new BaseText("4", CommonInterface.buttonsDict["level4_txt"], 1);
        texts[4] = new BaseText("5", CommonInterface.buttonsDict["level5_txt"], 1);
        texts[5] = new BaseText("6", CommonInterface.buttonsDict["level6_txt"], 1);
        texts[6] = new BaseText("7", CommonInterface.buttonsDict["level7_txt"], 1);
        texts[7] = new BaseText("8", CommonInterface.buttonsDict["level8_txt"], 1);
        texts[8] = new BaseText("9", CommonInterface.buttonsDict["level9_txt"], 1);
        texts[9] = new BaseText("10", CommonInterface.buttonsDict["level10_txt"], 1);
        texts[10] = new BaseText("11", CommonInterface.buttonsDict["level11_txt"], 1);
        texts[11] = new BaseText("12", CommonInterface.buttonsDict["level12_txt"], 1);
        
        // The scroll area is given in screen fractions and scrolls along Y only, snapping to
        // cluePoints.
        scroll = new Scroll(new Rect(0.40f, 0.30f, 0.55f, 0.45f), CommonInterface.ScollType.Y, cluePoints, this);
    }
    
    private void Void()
    {
    }
    
    /// <summary>
    /// OpenShop returns at once when the stage is open, so a closed stage shows the shop prompt and
    /// stops here. With prevPoint 1 and btnNum 4, loadingLevel becomes 12 + 1 + 4 = 17.
    /// </summary>
    public void LevelClick()
    {
        OpenShop();
        if (!stageOpened)
            return;
        MenuController.loadingLevel = 12 * _parent.prevPoint + 1 + MenuController.btnNum;
        LevelSelect.levelLoading = true;
    }
    
    /// <summary>
    /// Shows the confirmation window and sets currentWindow and prevWindow by hand so the menu
    /// treats it as the window on top. Its texts[2] receives the translated prompt, and confirming
    /// calls LevelSelectInner.ShopClick.
    /// </summary>
    public void OpenShop()
    {
        if (stageOpened)
            return;
        AreYouSure.function = new AreYouSure.Function(LevelSelectInner.ShopClick);            
        MenuController._windows[(int)MenuController.Windows.AreYouSure].Show();
        MenuController.currentWindow = (int)MenuController.Windows.AreYouSure;
        MenuController.prevWindow = (int)MenuController.Windows.LevelSelect;
        MenuController._windows[MenuController.currentWindow].texts[2].Text = LanguageController.Translate("You must gather more energy.\nDo you want to buy it?");
    }
    
    /// <summary>
    /// Rebuilds the page from the parent's curStage. It first hides every collection picture and
    /// chest, then sets for each slot its small markers, button handler and textures, big marker
    /// and collection state.
    /// </summary>
    public void Refresh()
    {
        energyStatus = new int[12];
        for (int i = 0; i < 12; i++)
        {
            energyStatus[i] = GlobalDataKeeper.levelStatus[i + _parent.curStage * 12];
        }

        // For each collection key, i % 12 finds the chest that shares its button slot, so every
        // chest that could belong to a collection is hidden first.
        for (int i = 0; i < 48; i++)
            if (collectionObjs.ContainsKey(i))
            {
            collectionObjs[i].rendering = false;
                collectionExist[i % 12].rendering = false;
            }
        
        for (int i = 0; i < 12; i++)
        {
            if (energyStatus[i] > -1)
            {
                // Only the three small markers are set here; the big marker, piece 3, follows
                // inTime below.
                for (int j = 0; j < 3; j++)

                    if (j < energyStatus[i])
                        energyCollectedOnLevel[i, j].planeObj.renderer.enabled = true;
                    else
                        energyCollectedOnLevel[i, j].rendering = false;
                buttons[i].SetDelegate(new BaseButton.ClickFunction(LevelClick));
                buttons[i].SetTextures(new Rect[] { CommonInterface.textureDict["orex_active"], CommonInterface.textureDict["orex_active_klick"], CommonInterface.textureDict["orex_active_glow"] });
            }
            else
            {
                for (int j = 0; j < 3; j++)
                    energyCollectedOnLevel[i, j].rendering = false;
                buttons[i].SetDelegate(new BaseButton.ClickFunction(Void));
                buttons[i].SetTextures(new Rect[] { CommonInterface.textureDict["orex_not_active"], CommonInterface.textureDict["orex_not_active_glow"], CommonInterface.textureDict["orex_not_active_glow"] });
            }
            
            if (GlobalDataKeeper.inTime[i + _parent.curStage * 12])
                energyCollectedOnLevel[i, 3].rendering = true;
            else
                energyCollectedOnLevel[i, 3].rendering = false;
            
            if (GlobalDataKeeper.isCollectionExist[i + _parent.curStage * 12])
                if (GlobalDataKeeper.isCollectionGathered[i + _parent.curStage * 12])
                {
                    collectionObjs[i + _parent.curStage * 12].rendering = true;
                    collectionExist[i % 12].rendering = false;
                }
                else
                {
                    collectionObjs[i + _parent.curStage * 12].rendering = false;
                    collectionExist[i % 12].rendering = true;
                }
        }
    }
    
    /// <summary>
    /// A non-negative return from scroll.Update is kept as the current position; -1 leaves it as it
    /// is.
    /// </summary>
    public override void Update()
    {
        int t = scroll.Update();
        if (t > -1)
            scroll.curPos = t;
        
        for (int i = 0; i < 12; i++)
        {
            if (GlobalDataKeeper.lastLevel <= 48)
                energyStatus[i] = GlobalDataKeeper.levelStatus[i + _parent.curPoint * 12];
            else
                energyStatus[i] = GlobalDataKeeper.levelStatus[i];
        }
        
        // Counts button slots alongside the foreach, so the same index reaches texts, energyStatus
        // and the marker rows.
        int indexer = 0;
        if (visible)
        {
            for (int i = 0; i < 12; i++)
            {
                // Only buttons that still have a collector are hit-tested; buttons scrolled out of
                // the band have none.
                if (buttons[i].planeObj.GetComponent<BoxCollider>() != null)  
                {
                    // The hit rect is the orex size turned into screen fractions and then pixels,
                    // centered on the button's position by subtracting half the width and height.
                    float wClick = Screen.width * CommonInterface.XToPercent(CommonInterface.whDict["orex"].x);
                    float hClick = Screen.height * CommonInterface.YToPercent(CommonInterface.whDict["orex"].y);
                    float xClick = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - wClick * 0.5f;
                    float yClick = buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - hClick * 0.5f;
                    Rect rClick = new Rect(xClick, yClick, wClick, hClick); 
        
                    // Hover is applied only when the button is not Active, and a button in the
                    // Active state is never reset to Normal here.
                    if (rClick.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && buttons[i]._state != CommonInterface.ButtonState.Active)
                    {
                        buttons[i].ChangeState(CommonInterface.ButtonState.Over);
                    }
                    else
                        if (buttons[i]._state != CommonInterface.ButtonState.Active)
                            buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
                }
            }
            foreach (BaseButton b in buttons)
            {
                // A button is hidden once its y reaches rectangle.y + 1.5 × height or drops to
                // rectangle.y − 0.3 × height.
                if (b.planeObj.transform.position.y >= scroll._rectangle.y + scroll._rectangle.height * 1.5f
                    || b.planeObj.transform.position.y <= scroll._rectangle.y - scroll._rectangle.height * 0.3f)
                {
                    b.planeObj.renderer.enabled = false;
                    b.showFlag = false;
                    texts[indexer]._textObj.renderer.enabled = false;
                    
                    for (int i = 0; i < 4; i++)
                        energyCollectedOnLevel[indexer, i].planeObj.renderer.enabled = false;
                    
                    // Removing the collider drops the button from the hover test above; the else
                    // branch adds a new one when the button comes back into the band.
                    UnityEngine.Object.Destroy(b.planeObj.GetComponent<BoxCollider>());
                }
                else
                { 
                    b.planeObj.renderer.enabled = true;
                    b.showFlag = true;
                    texts[indexer]._textObj.renderer.enabled = true;
                    
                    // Shows as many small markers as the status counts, using the same rule as the
                    // constructor.
                    if (energyStatus[indexer] > -1)
                    for (int i = 0; i < energyStatus[indexer]; i++)
                            energyCollectedOnLevel[indexer, i].planeObj.renderer.enabled = true;
                    
                    // The big marker here reads inTime through curStage, like Refresh.
                    if (GlobalDataKeeper.inTime[indexer + 12 * _parent.curStage])
                        energyCollectedOnLevel[indexer, 3].planeObj.renderer.enabled = true;
                if (b.planeObj.GetComponent<BoxCollider>() == null)
                    b.planeObj.AddComponent<BoxCollider>();
                }
                indexer++;
            }
        }
    }
}
