/*
 * Builds a stretchable button from four RubberImage looks, which ChangeState treats as Normal,
 * Active, Lock and Over in that order. Each look is made of two caps and a stretched centre.
 * ChangeState enables the renderers and rendering flags of one look and disables the other three,
 * so BaseWindow.Show later restores only the current look. Click shows Normal and then calls the
 * delegate. One BoxCollider sits on the centre piece of the first look and is widened to span the
 * whole button.
 */
using UnityEngine;

public class RubberButton
{
  public CommonInterface.ButtonState _state;

  private RubberButton.ClickFunction clickFunction;

  public RubberImage[] images;
  
  public BoxCollider collider;

  /// <summary>
  /// Forces the first ChangeState call to apply even when the requested state equals the default
  /// value of _state.
  /// </summary>
  private bool isFirst;

  /// <summary>
  /// textureNo and textureRect need four entries, one per look; textureRect[i,0] is the cap
  /// rectangle and textureRect[i,1] the centre rectangle. isNeedRotate is passed to each
  /// RubberImage so its pieces are laid out along Y.
  /// </summary>
  public RubberButton(int[] textureNo, UnityEngine.Rect[,] textureRect, UnityEngine.Vector3 pos, float width, CommonInterface.ButtonState state, RubberButton.ClickFunction func, bool isNeedRotate = false)
  {
    this.isFirst = true;
    this.images = new RubberImage[4];
    for (int index = 0; index < this.images.Length; ++index)
      this.images[index] = new RubberImage(textureNo[index], new UnityEngine.Rect[2]
      {
        textureRect[index, 0],
        textureRect[index, 1]
      }, pos, width, isNeedRotate);
    // Runs only after all looks exist, since it toggles their renderers.
    this.ChangeState(state);
    this.clickFunction = func;
    this.collider = this.images[0].images[2].planeObj.AddComponent<BoxCollider>();
    // The centre plane only spans centreWidth, so its collider is stretched by width / centreWidth
    // to cover the caps too. For example, width 30 with caps of 5 percent each gives a centre of
    // 20 and a factor of 1.5.
    this.collider.size = new UnityEngine.Vector3(this.collider.size.x * width / (width - CommonInterface.XToPercent(textureRect[0, 0].width) * 2f), this.collider.size.y, this.collider.size.z);
  }

  /// <summary>
  /// Material-based variant; it keeps the new collider in a local rather than in the collider
  /// field.
  /// </summary>
  public RubberButton(Material mat, UnityEngine.Rect[,] textureRect, UnityEngine.Vector3 pos, float width, CommonInterface.ButtonState state, RubberButton.ClickFunction func)
  {
    this.isFirst = true;
    this.images = new RubberImage[4];
    for (int index = 0; index < this.images.Length; ++index)
    {
        this.images[index] = new RubberImage(mat, new UnityEngine.Rect[]
      {
        textureRect[index, 0],
        textureRect[index, 1]
      }, pos, width);
    }
    this.ChangeState(state);
    this.clickFunction = func;
    BoxCollider collider = this.images[0].images[2].planeObj.AddComponent<BoxCollider>();
    collider.size = new UnityEngine.Vector3(collider.size.x * width / (width - CommonInterface.XToPercent(textureRect[0, 0].width) * 2f), collider.size.y, collider.size.z);
    // This constructor starts with the Over look hidden, unless it starts in Over.
    for (int i = 0; i < 3 && state != CommonInterface.ButtonState.Over; i++)
    {
        images[3].images[i].planeObj.renderer.enabled = false;
        images[3].images[i].rendering = false;
    }
  }
  public void ChangeState(CommonInterface.ButtonState state)
  {
    // After the first call, a request for the current state is ignored, so the loops below run
    // only on a change.
    if (state != this._state || this.isFirst)
    {
        this.isFirst = false;
      this._state = state;
      if (state == CommonInterface.ButtonState.Normal)
      {
        // Each look has three pieces: two caps and the centre.
        for (int index = 0; index < 3; ++index)
        {
          this.images[0].images[index].planeObj.renderer.enabled = true;
            this.images[0].images[index].rendering = true;
          this.images[1].images[index].planeObj.renderer.enabled = false;
            this.images[1].images[index].rendering = false;
          this.images[2].images[index].planeObj.renderer.enabled = false;
            this.images[2].images[index].rendering = false;
          this.images[3].images[index].planeObj.renderer.enabled = false;
            this.images[3].images[index].rendering = false;
        }
      }
      if (state == CommonInterface.ButtonState.Active)
      {
        for (int index = 0; index < 3; ++index)
        {
          this.images[0].images[index].planeObj.renderer.enabled = false;
            this.images[0].images[index].rendering = false;
          this.images[1].images[index].planeObj.renderer.enabled = true;
            this.images[1].images[index].rendering = true;
          this.images[2].images[index].planeObj.renderer.enabled = false;
            this.images[2].images[index].rendering = false;
          this.images[3].images[index].planeObj.renderer.enabled = false;
            this.images[3].images[index].rendering = false;
        }
      }
      if (state == CommonInterface.ButtonState.Lock)
      {
        for (int index = 0; index < 3; ++index)
        {
          this.images[0].images[index].planeObj.renderer.enabled = false;
            this.images[0].images[index].rendering = false;
          this.images[1].images[index].planeObj.renderer.enabled = false;
            this.images[1].images[index].rendering = false;
          this.images[2].images[index].planeObj.renderer.enabled = true;
            this.images[2].images[index].rendering = true;
          this.images[3].images[index].planeObj.renderer.enabled = false;
            this.images[3].images[index].rendering = false;
        }
      }
      if (state == CommonInterface.ButtonState.Over)
      {
        for (int index = 0; index < 3; ++index)
        {
          this.images[0].images[index].planeObj.renderer.enabled = false;
            this.images[0].images[index].rendering = false;
          this.images[1].images[index].planeObj.renderer.enabled = false;
            this.images[1].images[index].rendering = false;
          this.images[2].images[index].planeObj.renderer.enabled = false;
            this.images[2].images[index].rendering = false;
          this.images[3].images[index].planeObj.renderer.enabled = true;
            this.images[3].images[index].rendering = true;
        }
      }
      // Click is not one of the four looks. It switches to Normal, which leaves _state at Normal,
      // and then invokes clickFunction. Because of this, a later Click is never filtered out as a
      // repeat.
      if (state == CommonInterface.ButtonState.Click)
      {
        this.ChangeState(CommonInterface.ButtonState.Normal);
        this.clickFunction();
      }
    }
  }

 public delegate void ClickFunction();
}
