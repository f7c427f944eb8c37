/*
 * Builds and drives a scrolling collections screen that shows fifteen collectible item buttons,
 * five bonus buttons that unlock when a group of three items is open, and a grid of progress
 * markers for five levels. The constructor reads global progress from GlobalDataKeeper, sets each
 * button and image to locked or unlocked, raises achievement progress, and creates a vertical
 * Scroll over four clue points. Update runs the scroll and a per-frame hover test for the bonus
 * buttons. Refresh rereads the same global progress and turns on newly earned markers and bonuses.
 * Each bonus click handler only sets the static fields MenuController.loadingLevel and
 * LevelSelect.levelLoading.
 */
using System;
using UnityEngine;

/// <summary>
/// Button slots 0-14 hold the items and slots 15-19 hold the bonuses, with texts[0..4] as the bonus
/// labels. The constructor and Refresh both index these arrays by those fixed ranges, so their
/// sizes and order must stay in step with the loops below.
/// </summary>
public class CollectionsScrolling : BaseWindow
{
	/// <summary>
	/// Builds every button, label and marker first, and only then applies the saved progress to
	/// them. The unlock loops near the end index into arrays that must already be filled, and the
	/// Scroll is created last so that it receives the finished window.
	/// </summary>
	public CollectionsScrolling()
	{
		// Holds one entry per marker row; the loop further down fills it from levelStatus[48..52].
		this.energyStatus = new int[5];
		// Four vertical stops for the scroll, spaced 330 units apart and divided by
		// CommonInterface.currentGraphicPack before YToPercent converts them. For example, a value
		// of 2 puts the stops at 0, 165, 330 and 495 before conversion.
		this.cluePoints = new Vector2[4];
		this.cluePoints[0] = new Vector2(0f, CommonInterface.YToPercent(0f));
		this.cluePoints[1] = new Vector2(0f, CommonInterface.YToPercent(330 / CommonInterface.currentGraphicPack));
		this.cluePoints[2] = new Vector2(0f, CommonInterface.YToPercent(660 / CommonInterface.currentGraphicPack));
		this.cluePoints[3] = new Vector2(0f, CommonInterface.YToPercent(990 / CommonInterface.currentGraphicPack));
		this.minPos = new Vector2(0f, 0f);
		// The maximum equals the last clue point, so the scroll range ends exactly at the fourth
		// stop.
		this.maxPos = new Vector2(0f, CommonInterface.YToPercent(990 / CommonInterface.currentGraphicPack));
		// Indices 0-14 are the item buttons made below and 15-19 are the bonus buttons. Every item
		// button starts in Lock state with the no-op VoidClick handler, and its third rect is the
		// "_dark" variant. The loop after the achievement checks raises the opened items to
		// Normal.
		this.buttons = new BaseButton[20];
		this.buttons[0] = new BaseButton(6, new Rect[]
		{
			CommonInterface.textureDict["butilka2"],
			CommonInterface.textureDict["butilka2"],
			CommonInterface.textureDict["butilka2_dark"],
			CommonInterface.textureDict["butilka2"]
		}, CommonInterface.imagesDict["butilka2"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[1] = new BaseButton(6, new Rect[]
		{
			CommonInterface.textureDict["butilka3"],
			CommonInterface.textureDict["butilka3"],
			CommonInterface.textureDict["butilka3_dark"],
			CommonInterface.textureDict["butilka3"]
		}, CommonInterface.imagesDict["butilka3"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[2] = new BaseButton(6, new Rect[]
		{
			CommonInterface.textureDict["butilka1"],
			CommonInterface.textureDict["butilka1"],
			CommonInterface.textureDict["butilka1_dark"],
			CommonInterface.textureDict["butilka1"]
		}, CommonInterface.imagesDict["butilka1"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[3] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["tapok2"],
			CommonInterface.textureDict["tapok2"],
			CommonInterface.textureDict["tapok2_dark"],
			CommonInterface.textureDict["tapok2"]
		}, CommonInterface.imagesDict["tapok_2"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[4] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["tapok3"],
			CommonInterface.textureDict["tapok3"],
			CommonInterface.textureDict["tapok3_dark"],
			CommonInterface.textureDict["tapok3"]
		}, CommonInterface.imagesDict["tapok_3"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[5] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["tapok1"],
			CommonInterface.textureDict["tapok1"],
			CommonInterface.textureDict["tapok1_dark"],
			CommonInterface.textureDict["tapok1"]
		}, CommonInterface.imagesDict["tapok_1"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[6] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["utka"],
			CommonInterface.textureDict["utka"],
			CommonInterface.textureDict["utka_dark"],
			CommonInterface.textureDict["utka"]
		}, CommonInterface.imagesDict["utka"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[7] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["soska"],
			CommonInterface.textureDict["soska"],
			CommonInterface.textureDict["soska_dark"],
			CommonInterface.textureDict["soska"]
		}, CommonInterface.imagesDict["soska"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[8] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["pogremyshka"],
			CommonInterface.textureDict["pogremyshka"],
			CommonInterface.textureDict["pogremyshka_dark"],
			CommonInterface.textureDict["pogremyshka"]
		}, CommonInterface.imagesDict["pogremyshka"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[9] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["ptica"],
			CommonInterface.textureDict["ptica"],
			CommonInterface.textureDict["ptica_dark"],
			CommonInterface.textureDict["ptica"]
		}, CommonInterface.imagesDict["ptica"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[10] = new BaseButton(6, new Rect[]
		{
			CommonInterface.textureDict["cherepaha"],
			CommonInterface.textureDict["cherepaha"],
			CommonInterface.textureDict["cherepaha_dark"],
			CommonInterface.textureDict["cherepaha"]
		}, CommonInterface.imagesDict["cherepaha"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[11] = new BaseButton(6, new Rect[]
		{
			CommonInterface.textureDict["lyagushka"],
			CommonInterface.textureDict["lyagushka"],
			CommonInterface.textureDict["lyagushka_dark"],
			CommonInterface.textureDict["lyagushka"]
		}, CommonInterface.imagesDict["lyagushka"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[12] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["zvezda"],
			CommonInterface.textureDict["zvezda"],
			CommonInterface.textureDict["zvezda_dark"],
			CommonInterface.textureDict["zvezda"]
		}, CommonInterface.imagesDict["zvezda"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[13] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["posox1"],
			CommonInterface.textureDict["posox1"],
			CommonInterface.textureDict["posox1_dark"],
			CommonInterface.textureDict["posox1"]
		}, CommonInterface.imagesDict["posox1"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		this.buttons[14] = new BaseButton(7, new Rect[]
		{
			CommonInterface.textureDict["posox2"],
			CommonInterface.textureDict["posox2"],
			CommonInterface.textureDict["posox2_dark"],
			CommonInterface.textureDict["posox2"]
		}, CommonInterface.imagesDict["posox2"], true, CommonInterface.ButtonState.Lock, new BaseButton.ClickFunction(this.VoidClick), false);
		// One numbered label per bonus. A label is hidden whenever its bonus is still closed, and
		// Refresh shows it again once that bonus opens.
		this.texts = new BaseText[5];
		this.texts[0] = new BaseText("1", CommonInterface.imagesDict["oreh_1_txt"], 1);
		this.texts[1] = new BaseText("2", CommonInterface.imagesDict["oreh_2_txt"], 1);
		this.texts[2] = new BaseText("3", CommonInterface.imagesDict["oreh_3_txt"], 1);
		this.texts[3] = new BaseText("4", CommonInterface.imagesDict["oreh_4_txt"], 1);
		this.texts[4] = new BaseText("5", CommonInterface.imagesDict["oreh_5_txt"], 1);
		// A bonus opens only when all three of its items are marked opened. In that case the
		// button gets the active textures and its Bonus handler, and collectionsOpened goes up by
		// one. Otherwise it gets the inactive textures and VoidClick. The same pattern repeats for
		// buttons 16-19 with item groups 9-11, 6-8, 12-14 and 0-2.
		if (GlobalDataKeeper.collectionElementOpened[3] && GlobalDataKeeper.collectionElementOpened[4] && GlobalDataKeeper.collectionElementOpened[5])
		{
			this.buttons[15] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_active"],
				CommonInterface.textureDict["orex_active_klick"],
				CommonInterface.textureDict["orex_active_glow"]
			}, CommonInterface.imagesDict["oreh_1"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus1));
			this.collectionsOpened++;
		}
		else
		{
			// The closed bonus still starts in Normal state, so hover and click visuals work, but
			// clicking it does nothing.
			this.buttons[15] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_not_active"],
				CommonInterface.textureDict["orex_not_active_glow"],
				CommonInterface.textureDict["orex_not_active_glow"]
			}, CommonInterface.imagesDict["oreh_1"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.VoidClick));
			this.texts[0].rendering = false;
		}
		if (GlobalDataKeeper.collectionElementOpened[9] && GlobalDataKeeper.collectionElementOpened[10] && GlobalDataKeeper.collectionElementOpened[11])
		{
			this.buttons[16] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_active"],
				CommonInterface.textureDict["orex_active_klick"],
				CommonInterface.textureDict["orex_active_glow"]
			}, CommonInterface.imagesDict["oreh_2"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus2));
			this.collectionsOpened++;
		}
		else
		{
			this.buttons[16] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_not_active"],
				CommonInterface.textureDict["orex_not_active_glow"],
				CommonInterface.textureDict["orex_not_active_glow"]
			}, CommonInterface.imagesDict["oreh_2"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.VoidClick));
			this.texts[1].rendering = false;
		}
		if (GlobalDataKeeper.collectionElementOpened[6] && GlobalDataKeeper.collectionElementOpened[7] && GlobalDataKeeper.collectionElementOpened[8])
		{
			this.buttons[17] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_active"],
				CommonInterface.textureDict["orex_active_klick"],
				CommonInterface.textureDict["orex_active_glow"]
			}, CommonInterface.imagesDict["oreh_3"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus3));
			this.collectionsOpened++;
		}
		else
		{
			this.buttons[17] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_not_active"],
				CommonInterface.textureDict["orex_not_active_glow"],
				CommonInterface.textureDict["orex_not_active_glow"]
			}, CommonInterface.imagesDict["oreh_3"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.VoidClick));
			this.texts[2].rendering = false;
		}
		if (GlobalDataKeeper.collectionElementOpened[12] && GlobalDataKeeper.collectionElementOpened[13] && GlobalDataKeeper.collectionElementOpened[14])
		{
			this.buttons[18] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_active"],
				CommonInterface.textureDict["orex_active_klick"],
				CommonInterface.textureDict["orex_active_glow"]
			}, CommonInterface.imagesDict["oreh_4"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus4));
			this.collectionsOpened++;
		}
		else
		{
			this.buttons[18] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_not_active"],
				CommonInterface.textureDict["orex_not_active_glow"],
				CommonInterface.textureDict["orex_not_active_glow"]
			}, CommonInterface.imagesDict["oreh_4"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.VoidClick));
			this.texts[3].rendering = false;
		}
		if (GlobalDataKeeper.collectionElementOpened[0] && GlobalDataKeeper.collectionElementOpened[1] && GlobalDataKeeper.collectionElementOpened[2])
		{
			this.buttons[19] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_active"],
				CommonInterface.textureDict["orex_active_klick"],
				CommonInterface.textureDict["orex_active_glow"]
			}, CommonInterface.imagesDict["oreh_5"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus5));
			this.collectionsOpened++;
		}
		else
		{
			this.buttons[19] = new BaseButton(48, new Rect[]
			{
				CommonInterface.textureDict["orex_not_active"],
				CommonInterface.textureDict["orex_not_active_glow"],
				CommonInterface.textureDict["orex_not_active_glow"]
			}, CommonInterface.imagesDict["oreh_5"], true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.VoidClick));
			this.texts[4].rendering = false;
		}
		// 20 images, laid out as 5 rows of 4 slots.
		this.images = new BaseImage[20];
		// The same BaseImage objects as in images, addressed as [row, slot]. Refresh uses this
		// grid to switch markers on by position.
		this.energyCollectedOnLevel = new BaseImage[5, 4];
		int imageIndex = 0;
		// i picks the row (1-5) and j picks the slot (1-4). Slots 1-3 use the small left, middle
		// and right shapes, and slot 4 uses the big shape.
		for (int i = 1; i < 6; i++)
		{
			for (int j = 1; j < 5; j++)
			{
				Rect rect = default(Rect);
				if (j == 1)
				{
					rect = CommonInterface.textureDict["element_sbora_small_left"];
				}
				if (j == 2)
				{
					rect = CommonInterface.textureDict["element_sbora_small"];
				}
				if (j == 3)
				{
					rect = CommonInterface.textureDict["element_sbora_small_right"];
				}
				if (j == 4)
				{
					rect = CommonInterface.textureDict["element_sbora_Big"];
				}
				// The image key is built from the row and slot; i = 2 and j = 3 gives
				// "element_sbora_2_3". imageIndex runs 0-19 in row-major order, matching the grid
				// entry set on the next line.
				this.images[imageIndex] = new BaseImage(0, rect, CommonInterface.imagesDict["element_sbora_" + i.ToString() + "_" + j.ToString()], true);
				this.energyCollectedOnLevel[i - 1, j - 1] = this.images[imageIndex];
				// Row i reads levelStatus[47 + i]. For example, with levelStatus[49] = 2, row 2
				// shows slots 1 and 2 and hides slot 3. A value of 4 or more also shows slot 4.
				if (GlobalDataKeeper.levelStatus[48 + (i - 1)] >= j)
				{
					this.images[imageIndex].rendering = true;
				}
				else
				{
					this.images[imageIndex].rendering = false;
				}
				// Slot 4 is shown whenever inTime is set for that level, even if levelStatus alone
				// would hide it.
				if (GlobalDataKeeper.inTime[48 + (i - 1)] && j == 4)
				{
					this.images[imageIndex].rendering = true;
				}
				imageIndex++;
			}
		}
		// The copy kept here is what Refresh reads; Refresh rereads levelStatus into it first.
		for (int k = 0; k < 5; k++)
		{
			this.energyStatus[k] = GlobalDataKeeper.levelStatus[48 + k];
		}
		// The thresholds are 1, 3 and 5 opened bonuses. Each achievement is raised only while it
		// is not yet gathered, so an achievement that is already gathered is left alone.
		if (this.collectionsOpened >= 1 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.veryDesiredBauble].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.veryDesiredBauble, 1);
		}
		if (this.collectionsOpened >= 3 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.jambalaya].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.jambalaya, 3);
		}
		if (this.collectionsOpened >= 5 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.tookAll].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.tookAll, 5);
		}
		// Raises each opened item to Normal, which replaces the Lock set when it was created.
		// Closed items keep Lock.
		for (int l = 0; l < 15; l++)
		{
			if (GlobalDataKeeper.collectionElementOpened[l])
			{
				this.buttons[l].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		// This pass groups the items as consecutive triples: m = 15 checks items 0, 1 and 2, and m
		// = 17 checks items 6, 7 and 8. It only ever moves a bonus button to Normal and never
		// lowers one.
		for (int m = 15; m < 20; m++)
		{
			bool allItemsOpen = true;
			for (int n = 0; n < 3; n++)
			{
				if (this.buttons[(m - 15) * 3 + n]._state != CommonInterface.ButtonState.Normal)
				{
					allItemsOpen = false;
				}
			}
			if (allItemsOpen)
			{
				this.buttons[m].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		// The viewport is given as screen fractions (x 0.2, y 0.25, width 0.6, height 0.5) and
		// scrolls along Y between the clue points. The window itself is passed in as well.
		this.scroll = new Scroll(new Rect(0.2f, 0.25f, 0.6f, 0.5f), CommonInterface.ScollType.Y, this.cluePoints, this);
	}

	/// <summary>
	/// Runs the scroll every frame, then builds a hover rect for each bonus button and switches the
	/// button between Over and Normal.
	/// </summary>
	public override void Update()
	{
		this.scroll.Update();
		for (int i = 15; i < 20; i++)
		{
			// Buttons whose plane has no BoxCollider are skipped, so they get no hover handling
			// here.
			if (this.buttons[i].planeObj.GetComponent<BoxCollider>() != null)
			{
				// The size comes from the "orex" entry in whDict, converted to a screen fraction
				// and scaled to pixels. For example, a fraction of 0.1 on a 1000-pixel-wide screen
				// gives a width of 100.
				float width = Screen.width * CommonInterface.XToPercent(CommonInterface.whDict["orex"].x);
				float height = Screen.height * CommonInterface.YToPercent(CommonInterface.whDict["orex"].y);
				// The collider's transform position is treated as the centre, so subtracting half
				// the width and height gives the rect's corner.
				float x = this.buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.x - width * 0.5f;
				float y = this.buttons[i].planeObj.GetComponent<BoxCollider>().transform.position.y - height * 0.5f;
				Rect rect = new Rect(x, y, width, height);
				// A button in Active state is never changed here, so it keeps that state while the
				// mouse moves. Every other button is set to Over or Normal again on every frame.
				if (rect.Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y)) && this.buttons[i]._state != CommonInterface.ButtonState.Active)
				{
					this.buttons[i].ChangeState(CommonInterface.ButtonState.Over);
				}
				else if (this.buttons[i]._state != CommonInterface.ButtonState.Active)
				{
					this.buttons[i].ChangeState(CommonInterface.ButtonState.Normal);
				}
			}
		}
	}

	/// <summary>
	/// Brings the screen up to date with the current global progress without rebuilding the window.
	/// It only switches markers, items and bonuses on and never hides any of them.
	/// </summary>
	public void Refresh()
	{
		for (int i = 0; i < 5; i++)
		{
			this.energyStatus[i] = GlobalDataKeeper.levelStatus[48 + i];
			// Shows the first energyStatus[i] slots of the row. For example, levelStatus[50] = 3
			// turns on slots 0, 1 and 2 of row 2. Slots that are already visible stay visible even
			// if the value is lower now.
			for (int j = 0; j < this.energyStatus[i]; j++)
			{
				this.energyCollectedOnLevel[i, j].rendering = true;
			}
			// Slot 3 of the row is forced on when inTime is set for that level, as the constructor
			// also does.
			if (GlobalDataKeeper.inTime[48 + i])
			{
				this.energyCollectedOnLevel[i, 3].rendering = true;
			}
		}
		// Raises each newly opened item to Normal, so the group test below can see it.
		for (int k = 0; k < 15; k++)
		{
			if (GlobalDataKeeper.collectionElementOpened[k])
			{
				this.buttons[k].ChangeState(CommonInterface.ButtonState.Normal);
			}
		}
		// Same three-item test as the constructor (bonus 1 is items 3-5, bonus 2 items 9-11, bonus
		// 3 items 6-8, bonus 4 items 12-14, bonus 5 items 0-2). A bonus that passes gets its button
		// rebuilt with the open-nut textures, and the count below starts again from zero.
		this.collectionsOpened = 0;
		for (int l = 15; l < 20; l++)
		{
			bool allItemsOpen = true;
			for (int m = 0; m < 3; m++)
			{
				// Reads the first item of the group from the inline table and adds m. For example,
				// l = 16 checks items 9, 10 and 11.
				if (this.buttons[new int[] { 3, 9, 6, 12, 0 }[l - 15] + m]._state != CommonInterface.ButtonState.Normal)
				{
					allItemsOpen = false;
					// Logs false once for each item in the group that is not Normal.
					Debug.Log(allItemsOpen);
				}
			}
			if (allItemsOpen)
			{
				// Every bonus that passes is rebuilt on every call, including one that was already
				// open. Each Refresh therefore destroys and recreates that bonus's button and its
				// plane.
				if (l == 15)
				{
					// The position is read and converted from pixels to screen fractions before
					// the old plane is destroyed, because the new button is placed from these
					// fractions.
					Vector3 position = this.buttons[l].planeObj.transform.position;
					position.x = CommonInterface.ToPercent(position.x, Screen.width);
					position.y = CommonInterface.ToPercent(position.y, Screen.height);
					// The old plane is removed so that it does not stay in the scene next to the
					// replacement.
					UnityEngine.Object.Destroy(this.buttons[l].planeObj);
					// The replacement uses the open-nut textures (four rects) and the Bonus1
					// handler, and starts in Normal state.
					this.buttons[l] = new BaseButton(2, new Rect[]
					{
						CommonInterface.textureDict["oreh_open"],
						CommonInterface.textureDict["oreh_open_click"],
						CommonInterface.textureDict["oreh_close_click"],
						CommonInterface.textureDict["oreh_open"]
					}, position, true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus1));
					this.texts[l - 15].rendering = true;
					// The Collections window is taken as the case where this screen is visible. On any
					// other window, the new button and its label are created hidden.
					if (MenuController.currentWindow != (int)MenuController.Windows.Collections)
					{
						this.buttons[l].planeObj.renderer.enabled = false;
						this.texts[l - 15]._textObj.renderer.enabled = false;
					}
					else
					{
						this.texts[l - 15]._textObj.renderer.enabled = true;
					}
					// collectionsOpened was reset to zero before the loop, so it ends up holding
					// the number of bonuses open right now.
					this.collectionsOpened++;
				}
				// Bonuses 16-19 repeat the steps of bonus 15, each with its own Bonus handler and
				// label index l - 15.
				if (l == 16)
				{
					Vector3 position = this.buttons[l].planeObj.transform.position;
					position.x = CommonInterface.ToPercent(position.x, Screen.width);
					position.y = CommonInterface.ToPercent(position.y, Screen.height);
					UnityEngine.Object.Destroy(this.buttons[l].planeObj);
					this.buttons[l] = new BaseButton(2, new Rect[]
					{
						CommonInterface.textureDict["oreh_open"],
						CommonInterface.textureDict["oreh_open_click"],
						CommonInterface.textureDict["oreh_close_click"],
						CommonInterface.textureDict["oreh_open"]
					}, position, true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus2));
					this.texts[l - 15].rendering = true;
					if (MenuController.currentWindow != (int)MenuController.Windows.Collections)
					{
						this.buttons[l].planeObj.renderer.enabled = false;
						this.texts[l - 15]._textObj.renderer.enabled = false;
					}
					else
					{
						this.texts[l - 15]._textObj.renderer.enabled = true;
					}
					this.collectionsOpened++;
				}
				if (l == 17)
				{
					Vector3 position = this.buttons[l].planeObj.transform.position;
					position.x = CommonInterface.ToPercent(position.x, Screen.width);
					position.y = CommonInterface.ToPercent(position.y, Screen.height);
					UnityEngine.Object.Destroy(this.buttons[l].planeObj);
					this.buttons[l] = new BaseButton(2, new Rect[]
					{
						CommonInterface.textureDict["oreh_open"],
						CommonInterface.textureDict["oreh_open_click"],
						CommonInterface.textureDict["oreh_close_click"],
						CommonInterface.textureDict["oreh_open"]
					}, position, true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus3));
					this.texts[l - 15].rendering = true;
					if (MenuController.currentWindow != (int)MenuController.Windows.Collections)
					{
						this.buttons[l].planeObj.renderer.enabled = false;
						this.texts[l - 15]._textObj.renderer.enabled = false;
					}
					else
					{
						this.texts[l - 15]._textObj.renderer.enabled = true;
					}
					this.collectionsOpened++;
				}
				if (l == 18)
				{
					Vector3 position = this.buttons[l].planeObj.transform.position;
					position.x = CommonInterface.ToPercent(position.x, Screen.width);
					position.y = CommonInterface.ToPercent(position.y, Screen.height);
					UnityEngine.Object.Destroy(this.buttons[l].planeObj);
					this.buttons[l] = new BaseButton(2, new Rect[]
					{
						CommonInterface.textureDict["oreh_open"],
						CommonInterface.textureDict["oreh_open_click"],
						CommonInterface.textureDict["oreh_close_click"],
						CommonInterface.textureDict["oreh_open"]
					}, position, true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus4));
					this.texts[l - 15].rendering = true;
					if (MenuController.currentWindow != (int)MenuController.Windows.Collections)
					{
						this.buttons[l].planeObj.renderer.enabled = false;
						this.texts[l - 15]._textObj.renderer.enabled = false;
					}
					else
					{
						this.texts[l - 15]._textObj.renderer.enabled = true;
					}
					this.collectionsOpened++;
				}
				if (l == 19)
				{
					Vector3 position = this.buttons[l].planeObj.transform.position;
					position.x = CommonInterface.ToPercent(position.x, Screen.width);
					position.y = CommonInterface.ToPercent(position.y, Screen.height);
					UnityEngine.Object.Destroy(this.buttons[l].planeObj);
					this.buttons[l] = new BaseButton(2, new Rect[]
					{
						CommonInterface.textureDict["oreh_open"],
						CommonInterface.textureDict["oreh_open_click"],
						CommonInterface.textureDict["oreh_close_click"],
						CommonInterface.textureDict["oreh_open"]
					}, position, true, CommonInterface.ButtonState.Normal, new BaseButton.ClickFunction(this.Bonus5));
					this.texts[l - 15].rendering = true;
					if (MenuController.currentWindow != (int)MenuController.Windows.Collections)
					{
						this.buttons[l].planeObj.renderer.enabled = false;
						this.texts[l - 15]._textObj.renderer.enabled = false;
					}
					else
					{
						this.texts[l - 15]._textObj.renderer.enabled = true;
					}
					this.collectionsOpened++;
				}
			}
		}
		// Uses the recount from this call with the same 1, 3 and 5 thresholds and the same
		// gathered checks as the constructor.
		if (this.collectionsOpened >= 1 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.veryDesiredBauble].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.veryDesiredBauble, 1);
		}
		if (this.collectionsOpened >= 3 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.jambalaya].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.jambalaya, 3);
		}
		if (this.collectionsOpened >= 5 && !GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.tookAll].gathered)
		{
			GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.tookAll, 5);
		}
	}

	/// <summary>
	/// The click handler for every locked item and every closed bonus; it does nothing.
	/// </summary>
	public void VoidClick()
	{
	}

	/// <summary>
	/// Sets loadingLevel to 49 and raises levelLoading. Nothing is loaded inside this method.
	/// </summary>
	public void Bonus1()
	{
		MenuController.loadingLevel = 49;
		LevelSelect.levelLoading = true;
	}

	/// <summary>
	/// Same as Bonus1 but with level 50; bonus n always uses 48 + n.
	/// </summary>
	public void Bonus2()
	{
		MenuController.loadingLevel = 50;
		LevelSelect.levelLoading = true;
	}

	/// <summary>
	/// Bonus 3 sets level 51 with the same two fields.
	/// </summary>
	public void Bonus3()
	{
		MenuController.loadingLevel = 51;
		LevelSelect.levelLoading = true;
	}

	/// <summary>
	/// Bonus 4 sets level 52 with the same two fields.
	/// </summary>
	public void Bonus4()
	{
		MenuController.loadingLevel = 52;
		LevelSelect.levelLoading = true;
	}

	/// <summary>
	/// Bonus 5 sets level 53 with the same two fields.
	/// </summary>
	public void Bonus5()
	{
		MenuController.loadingLevel = 53;
		LevelSelect.levelLoading = true;
	}

	/// <summary>
	/// Only writes a log line.
	/// </summary>
	public void BuyCollection()
	{
		Debug.Log("CollectionBuy");
	}

	private bool[][] opened;

	/// <summary>
	/// Grid indexed by [row 0-4, slot 0-3] that holds the same BaseImage objects as images. Slot 3
	/// is the big marker.
	/// </summary>
	private BaseImage[,] energyCollectedOnLevel;

	/// <summary>
	/// Holds levelStatus[48 + row], reread at the start of each Refresh.
	/// </summary>
	private int[] energyStatus;

	/// <summary>
	/// The number of bonuses found open: it is counted up in the constructor and reset and
	/// recounted in each Refresh.
	/// </summary>
	private int collectionsOpened;
}
