/*
 * Runs the level's exit portal. It opens and loops a working animation, then catches the hero when
 * the hero stays inside its trigger. It then plays the closing animation, and once that finishes
 * it grants the level's rewards, saves progress and shows the win window. Start resets the static
 * energyCollected and collectionElementCollected, so each level counts from zero. OnTriggerStay
 * only freezes the hero and stores it in _target; Update does the rest, and the _finish and
 * winOpened flags make the closing and the reward step each run once.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour {

    /// <summary>
    /// Stars gathered in this level; the reward code treats 3 as a full set.
    /// </summary>
    public static int energyCollected;
    public static string collectionElementCollected;

    /// <summary>
    /// Read by position: 0 is the looping work clip, 1 the opening, 2 the closing.
    /// </summary>
    private string[] _animationName = new string[]{"finishPointWork", "finishPointOpen", "finishPointClose"};
    private GameObject _target; // то бишь камень
    private bool _finish;
    private bool winOpened;

    private int firstRateDelta = 240;
    private int nextRateDelta = 1200;
    void Awake() {
        // The closing clip plays at double speed, which halves the wait before rewards are given.
        animation[_animationName[2]].speed = 2f;
    }

    void Start() {
        collectionElementCollected = null;
        winOpened = false;
        energyCollected = 0;
        animation.Play(_animationName[1]);
        // Queued so the working loop begins only after the opening clip ends.
        animation.PlayQueued(_animationName[0]);
    }

    void OnTriggerStay(Collider collider) {
        // Runs every physics step while the hero stays inside; a non-null _target is what starts
        // the finishing sequence in Update.
        if (collider.gameObject.tag == "Hero") {
            ScaleWorld.work = false; //мир не управляющий
            // With isDeath set, Hero.Update returns early, so the hero's own gravity and animation
            // logic stop working against the freeze below.
            Hero.isDeath = true; // герой неактивен
            _target = collider.gameObject; //штуковина, которая управляет выходом в мир
            _target.rigidbody.useGravity = false; //гравитации не должно быть
            _target.rigidbody.velocity = Vector3.zero; // и никакого движения не должно быть
            Camera.main.GetComponent<SelectTypeOfHero>().LockButtons(); //останавливает вход в скейл режим
        }

    }

    void Update() {
        if (_target != null) {
            if (!_finish) {
                _finish = true;
                animation.Play(_animationName[2]);
                // Moves the hero to depth 100 along z, keeping its x and y.
                _target.transform.position = new Vector3(_target.transform.position.x, _target.transform.position.y, 100);
            }

            // Rewards wait until neither the opening nor the working clip is playing.
            if (animation.IsPlaying(_animationName[0]) || animation.IsPlaying(_animationName[1]))
                return;
            if (!animation.IsPlaying(_animationName[2]) && !winOpened) {

                // A fast full clear needs time left and all three stars. The score doubles on
                // every such finish, but the chapter achievement and the bonus energy come only
                // the first time.
                if (Camera.main.gameObject.GetComponent<SelectTypeOfHero>().levelTime > 0 && energyCollected == 3){
                    if(GlobalDataKeeper.inTime[Application.loadedLevel - 1] == false)
					{
						GlobalDataKeeper.inTime[Application.loadedLevel - 1] = true;
						// Twelve levels per chapter, so level 13 gives 15 + 12 / 12 = 16.
						GlobalDataKeeper.RiseAchievmentProgress(15 + (Application.loadedLevel - 1 ) / 12,1); //increase completion of achievement of completion  1/2/3/4 chapter in time - 15/16/17/18 
						GlobalDataKeeper.energyAmount++;
					}
                    // Doubling comes before the +550 below, so a score of 1000 becomes 2000, then
                    // 2550.
                    Camera.main.GetComponent<Scores>().totalScore *= 2;
                }
                winOpened = true;

                if (energyCollected == 3){
                    Camera.main.GetComponent<Scores>().totalScore += 550;
                }
                if (collectionElementCollected != null) { // open elements for future
                    // Matches the picked element by enum name across indices 0 to 14.
                    for (int i = 0; i < 15; i++)
                        if (((GlobalGameEnum.collectionElement)i).ToString() == collectionElementCollected) {
                            GlobalDataKeeper.collectionElementOpened[i] = true;
                            GlobalDataKeeper.isCollectionGathered[Application.loadedLevel - 1] = true;
                        }
                }
                //save energyAmount AND scores
                if (energyCollected > GlobalDataKeeper.levelStatus[Application.loadedLevel - 1]) {
                    // Reached only when this run beats the stored best: a best of 1 and now 3
                    // gives rate 2. That adds 2 energy and 2 progress to each energy achievement.
                    // The chapter milestones and the maximum check also sit in this branch, so
                    // they run only on an improvement.
                    int rate = energyCollected - GlobalDataKeeper.levelStatus[Application.loadedLevel - 1];
                    GlobalDataKeeper.energyAmount += rate;
                    GlobalDataKeeper.levelStatus[Application.loadedLevel - 1] = energyCollected;
                    GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.fitOfEnergy, rate); //increase completion of achievement Collector is rate
                    GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.megaPower, rate); //increase completion of achievement Body weight is rate
                    GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.overPower, rate); //increase completion of achievement The ends of a minute is step
                    GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.almighty, rate); //increase completion of achievement just a little bit is rate
                    if (Application.loadedLevel == 12) {
                        GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.onTheWayToHome, 1); //increase completion of achievement 1 chapter completed
                    }
                    else if (Application.loadedLevel == 24) {
                        GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.halfWay, 1);
                    }
                    else if (Application.loadedLevel == 48) {
                        GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.secretDisclosed, 1);
                    }
                    if (GlobalDataKeeper.achievments[(int)GlobalDataKeeper.AchievmentsNames.gatheredMaximum].gathered == false) {
                        int dola = 0;
                        // Sums the stored values of the first twelve levels; 36 is reached, for
                        // example, when each one holds 3.
                        for (int i = 0; i < 12; i++) {
                            dola += GlobalDataKeeper.levelStatus[i];
                        }
                        if (dola == 36) {
                            GlobalDataKeeper.RiseAchievmentProgress((int)GlobalDataKeeper.AchievmentsNames.gatheredMaximum, 1); //increase completion of achievement Space Golem taken
                        }
                    }
                }
                //next level unlock
                if (Application.loadedLevel < GlobalDataKeeper.levelStatus.Length)
                    if (GlobalDataKeeper.levelStatus[Application.loadedLevel] == -1) {
                        // Slot loadedLevel belongs to the next level, since this level uses
                        // loadedLevel - 1. A value of -1 marks it locked, and 0 unlocks it with no
                        // stars.
                        GlobalDataKeeper.levelStatus[Application.loadedLevel] = 0;
                    }
                // Saved only after all progress changes above are made.
                GlobalDataKeeper.SaveXML();
                GlobalDataKeeper.lastLevel = Application.loadedLevel - 1;
                // Setting win before enabling makes the window show a win; Hero.Death enables it
                // without setting win.
                Camera.main.GetComponent<WinWindow>().win = true;  // show win window
                Camera.main.GetComponent<WinWindow>().enabled = true;
                if (Camera.main.GetComponent<SelectTypeOfHero>() != null)
                    Camera.main.GetComponent<SelectTypeOfHero>().enabled = false; // stopping of controling of hero
            }
        }
    }
}
