/*
 * Runs an automatic page slideshow in a Nag window and handles taps on its buttons. Start builds
 * the window and works out a per-frame shift. Each Update first updates the window, then counts
 * down delay, slides the first inner window over totalFrames frames, turns the page and reverses
 * direction at either end, and finally reads input. The first touch, or the mouse when there are
 * no touches, is raycast on press and on release: a press marks the hit button, and a release
 * clicks it only if the same object was hit both times. touchBtn, btnNum, ray and hit carry state
 * from press to release.
 */
using UnityEngine;

public class NagController : MonoBehaviour
{
    public static Nag nagWindow;
    public static int delay;
    /// <summary>
    /// Number of frames Update waits before the first slide; Start copies it into delay.
    /// </summary>
    public static int delayBase = 80;
    public static bool forward = true;
    public Material[] material;
    public static Material[] mat;
    public static bool move;
    public static bool touched;
    // Use this for initialization
    void Start()
    {
        LanguageController.language = LanguageController.langEnum.English;
        MenuController.ChangeFont();
        // Static fields keep their values across instances, so Start puts them back to their
        // starting values whenever a controller starts.
        delay = delayBase;
        forward = true;
        move = false;
        mat = material;
        nagWindow = new Nag();
        // The scrolling window's deltaX is split over totalFrames (10) frames and scaled by
        // CommonInterface.scale against the screen width, so ten moves add up to deltaX times
        // scale over width.
        deltaX = ((NagScrolling)nagWindow._innerWindow[0]).deltaX / totalFrames * CommonInterface.scale / UnityEngine.Screen.width;
        Debug.Log(deltaX);
    }

    // Update is called once per frame
    void Update()
    {
        nagWindow.Update();
        // delay drops by one each frame, and nothing here restores it. After the first countdown,
        // a new slide therefore begins on the frame after the previous one ends, unless touched is
        // true.
        if (delay > 0)
        {
            delay--;
        }
        else if (!move && !touched)
        {
            curFrame = totalFrames;
            move = true;
            nagWindow.HideCurrentStuff();
        }

        if (move)
        {
            if (curFrame>0)
            {
                // Forward slides move the window left and backward slides move it right.
                if (forward)
                {
                    nagWindow._innerWindow[0].Move(new Vector3(-deltaX, 0, 0));
                }
                else
                {
                    nagWindow._innerWindow[0].Move(new Vector3(deltaX, 0, 0));
                }
                curFrame--;
            }
            else
            {
                if (forward)
                {
                    // After the last frame the page changes and the scroll's curPos follows it, so
                    // a swipe handled by OneElementScroll starts from the shown page. With 3
                    // pages, forward runs 0→1→2 and flips at 2, then backward runs 2→1→0 and flips
                    // again.
                    nagWindow.NextPage();
                    nagWindow._innerWindow[0].oneElementScroll.curPos++;
                    if (Nag.currentPage == Nag.totalPages - 1)
                    {
                        forward = false;
                    }
                }
                else
                {
                    nagWindow.PrevPage();
                    nagWindow._innerWindow[0].oneElementScroll.curPos--;
                    if (Nag.currentPage == 0)
                    {
                        forward = true;
                    }
                }
                move = false;
            }
        }
        // Input is read after the frame's movement.
        this.TapSelect();
    }

    void TapSelect()
    {
        if (Input.touches.Length > 0)
        {
            Touch endTouch = Input.touches[0];

            if (endTouch.phase == TouchPhase.Began)
            {
                ray = Camera.main.ScreenPointToRay(endTouch.position);
                this.TouchBegan();
            }

            if (endTouch.phase == TouchPhase.Ended)
            {
                ray = Camera.main.ScreenPointToRay(endTouch.position);
                this.TouchEnd();
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                this.TouchBegan();
            }
            if (Input.GetMouseButtonUp(0))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                this.TouchEnd();
            }
        }
    }

    void TouchBegan()
    {
        if (Physics.Raycast(ray, out hit))
        {
            // Only the nag window's own buttons are checked.
            CheckWin(nagWindow);
        }
    }
    
    void CheckWin(BaseWindow win)
    {
        if(win.buttons!=null)
        {
            for (int i = 0; i < win.buttons.Length; i++)
            {
                BaseButton btn = win.buttons[i];
                CheckActive(btn, i);
            }
        }

        if(win.rubberButtons!=null)
        {
            foreach(RubberButton btn in win.rubberButtons)
            {
                CheckActive(btn);
            }
        }
    }
    
    void CheckActive(BaseButton btn, int i)
    {
        if (hit.transform.gameObject == btn.planeObj && btn._state != CommonInterface.ButtonState.Lock)
        {
            touchBtn = btn.planeObj;
            btn.ChangeState(CommonInterface.ButtonState.Active);
            // Buttons that do not wait for release click at once on press, and their index goes
            // into btnNum.
            if (!btn.onRelease)
            {
                btnNum = i;
                btn.ChangeState(CommonInterface.ButtonState.Click);
            }
        }
    }
    
    void CheckActive(RubberButton btn)
    {
        // A rubber button is hit through the third image of its first image group, not through a
        // plane of its own.
        if (hit.transform.gameObject == btn.images[0].images[2].planeObj && btn._state != CommonInterface.ButtonState.Lock)
        {
            touchBtn = btn.images[0].images[2].planeObj;
            btn.ChangeState(CommonInterface.ButtonState.Active);
        }
    }

    void TouchEnd()
    {
        if (Physics.Raycast(ray, out hit))
        {
            CheckWinEnd(nagWindow);
        }
        else
        {
            // A release over nothing clears btnNum and returns pressed buttons to Normal.
            btnNum = -1;
            ResetButtons(nagWindow);
        }
        // touchBtn is cleared on every release, so each click needs its own press.
        touchBtn = null;
    }

    void CheckWinEnd(BaseWindow win)
    {
        if (win.buttons != null)
        {
            for (int i = 0; i < win.buttons.Length; i++)
            {
                BaseButton btn = win.buttons[i];
                // The loop stops at the first button that returns true. Buttons checked before it
                // are reset to Normal and write their index to btnNum, which the match then
                // overwrites; buttons after it are left alone. The rubber loop below runs either
                // way.
                if (CheckButtonEnd(btn, i))
                {
                    break;
                }
            }
        }

        if(win.rubberButtons!=null)
        {
            for(int i=0;i<win.rubberButtons.Length;i++)
            {
                RubberButton btn = win.rubberButtons[i];
                if (CheckButtonEnd(btn, i))
                {
                    break;
                }
            }
        }
    }
    
    bool CheckButtonEnd(BaseButton btn, int i)
    {
        // Only tappable buttons that act on release take part; all others return false.
        if (btn.isTappable && btn.onRelease)
        {
            // A click needs both the press and the release on this same plane, so pressing one
            // button and releasing on another sets it to Normal. A locked match still returns true
            // and ends the loop without clicking.
            if ((hit.transform.gameObject == btn.planeObj) && (btn.planeObj == touchBtn))
            {
                if (btn._state != CommonInterface.ButtonState.Lock)
                {
                    btnNum = i;
                    btn.ChangeState(CommonInterface.ButtonState.Click);
                }
                return true;
            }
            else
            {
                if (btn._state != CommonInterface.ButtonState.Lock)
                {
                    btnNum = i;
                    btn.ChangeState(CommonInterface.ButtonState.Normal);
                }
                return false;
            }
        }
        else
        {
            return false;
        }
    }
    
    bool CheckButtonEnd(RubberButton btn, int i)
    {
        if (hit.transform.gameObject == btn.images[0].images[2].planeObj &&
            btn.images[0].images[2].planeObj == touchBtn)
        {
            if (btn._state != CommonInterface.ButtonState.Lock)
            {
                btnNum = i;
                btn.ChangeState(CommonInterface.ButtonState.Click);
            }
            return true;
        }
        else
        {
            if (btn._state != CommonInterface.ButtonState.Lock)
            {
                btnNum = i;
                btn.ChangeState(CommonInterface.ButtonState.Normal);
            }
            return false;
        }
    }
    
    void ResetButtons(BaseWindow win)
    {
        if(win.buttons!=null)
        {
            foreach (BaseButton btn in win.buttons)
            {
                if (btn.isTappable && btn._state != CommonInterface.ButtonState.Lock && btn.onRelease)
                {
                    btn.ChangeState(CommonInterface.ButtonState.Normal);
                }
            }
        }
        if(win.rubberButtons!=null)
        {
            foreach (RubberButton btn in win.rubberButtons)
            {
                if (btn._state != CommonInterface.ButtonState.Lock)
                {
                    btn.ChangeState(CommonInterface.ButtonState.Normal);
                }
            }
        }
    }

    /// <summary>
    /// Plane hit on press, compared against the hit on release.
    /// </summary>
    public static GameObject touchBtn;
    public static int btnNum;
    Ray ray;
    /// <summary>
    /// Written by Physics.Raycast in TouchBegan and TouchEnd and read by the check methods they
    /// call.
    /// </summary>
    RaycastHit hit;

    int totalFrames = 10;
    int curFrame;
    float deltaX;
}
