/*
 * A textured plane that works as a button. texturesPosition holds one atlas rectangle per button
 * state, and ChangeState moves the material's texture window onto the rectangle for a given state.
 * A Click state first resets the look to Normal and then runs the stored delegate. Lock removes
 * the plane's BoxCollider, and every other state adds one back if none is present.
 */
using System;
using UnityEngine;

public class BaseButton : BaseImage
{
  /// <summary>
  /// Indexed by the integer value of CommonInterface.ButtonState. Element 0 is also the rectangle
  /// the base image is first drawn with, and the Over state always reads element 2.
  /// </summary>
  public UnityEngine.Rect[] texturesPosition;
  
  public CommonInterface.ButtonState _state;
  private BaseButton.ClickFunction clickFunction;
  
  public BoxCollider collider;

  public float w;

  public float h;
  
  public bool isMouseDown;

  public bool isMouseOver;
  
  public bool isTappable = true;
  
  public bool onRelease = true;
  
  public bool showFlag = true;

  public BaseButton()
  {
  }

  public BaseButton(int textureNo, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, bool alpha, CommonInterface.ButtonState state, BaseButton.ClickFunction func)
    : base(textureNo, textureRect[0], pos, alpha)
  {
    this.texturesPosition = textureRect;
    this.ChangeState(state);
    this.clickFunction = func;
    // ChangeState has added the collider unless the state is Lock, so each constructor adds one
    // only when none exists yet.
    if (this.planeObj.GetComponent<BoxCollider>() == null)
      this.collider = this.planeObj.AddComponent<BoxCollider>();
  }

  public BaseButton(Material mat, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, bool alpha, CommonInterface.ButtonState state, BaseButton.ClickFunction func)
    : base(mat, textureRect[0], pos, alpha)
  {
    this.texturesPosition = textureRect;
    this.ChangeState(state);
    this.clickFunction = func;
    if (this.planeObj.GetComponent<BoxCollider>() == null)
      this.collider = this.planeObj.AddComponent<BoxCollider>();
  }
  
  public BaseButton(int textureNo, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, bool alpha, CommonInterface.ButtonState state, BaseButton.ClickFunction func, bool tappable)
    : base(textureNo, textureRect[0], pos, alpha)
  {
    this.texturesPosition = textureRect;
    this.ChangeState(state);
    this.clickFunction = func;
    this.isTappable = tappable;
    if (this.planeObj.GetComponent<BoxCollider>() == null)
      this.collider = this.planeObj.AddComponent<BoxCollider>();
  }
  
  public BaseButton(int textureNo, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, bool alpha, CommonInterface.ButtonState state, BaseButton.ClickFunction func, bool tappable, bool onrelease)
    : base(textureNo, textureRect[0], pos, alpha)
  {
    this.texturesPosition = textureRect;
    this.ChangeState(state);
    this.clickFunction = func;
    this.isTappable = tappable;
    this.onRelease = onrelease;
    if (this.planeObj.GetComponent<BoxCollider>() == null)
      this.collider = this.planeObj.AddComponent<BoxCollider>();
  }

  /// <summary>
  /// Replaces the per-state rectangles and redraws in Normal, so the new set shows at once.
  /// </summary>
  public void SetTextures(UnityEngine.Rect[] textureRect)
  {
    this.texturesPosition = textureRect;
    this.ChangeState(CommonInterface.ButtonState.Normal);
  }

  public void SetDelegate(BaseButton.ClickFunction function)
  {
    this.clickFunction = function;
  }

  public void ChangeState(CommonInterface.ButtonState state)
  {
    this._state = state;
    if (state == CommonInterface.ButtonState.Click)
    {
      // The Normal look is applied before the delegate runs. This recursive call also overwrites
      // _state with Normal, so the button never stays in Click.
      this.ChangeState(CommonInterface.ButtonState.Normal);
      this.clickFunction();
    }
    else if (state == CommonInterface.ButtonState.Over)
    {
      // Scale is the rectangle's size as a fraction of the whole texture, and the rectangle's x
      // and y are passed unchanged as the offset. For example, a 64x32 rectangle on a 256x256
      // texture gives a scale of (0.25, 0.125).
      this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(this.texturesPosition[2].width / this.texture.width, this.texturesPosition[2].height / this.texture.height));
      this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(this.texturesPosition[2].x, this.texturesPosition[2].y));
    }
    else
    {
      // Any other state is used directly as an index into texturesPosition, so the array must
      // reach that state's integer value.
      this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(this.texturesPosition[(int) state].width / this.texture.width, this.texturesPosition[(int) state].height / this.texture.height));
      this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(this.texturesPosition[(int) state].x, this.texturesPosition[(int) state].y));
    }
    if (state == CommonInterface.ButtonState.Lock)
    {
      // Removing the collider leaves nothing on the plane for physics raycasts to hit while the
      // button is locked.
      UnityEngine.Object.Destroy(this.planeObj.GetComponent<BoxCollider>());
    }
    // Any non-Lock state restores a collider, so leaving Lock makes the plane hittable again.
    if (state != CommonInterface.ButtonState.Lock && this.planeObj.GetComponent<BoxCollider>() == null)
    {
      this.collider = this.planeObj.AddComponent<BoxCollider>();
    }
  }
 
  public delegate void ClickFunction();
}
