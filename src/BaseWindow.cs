/*
 * Groups texts, images, buttons, rubber buttons, rubber images and inner windows so they can be
 * shown, hidden, moved and re-translated together. Hide and Show switch the renderers and
 * colliders of the listed elements, handling inner windows first. Show respects each element's
 * rendering flag, so pieces switched off elsewhere stay hidden. The Position setter shifts the
 * direct elements by the change in position, and Move and MoveTo clamp the target to minPos and
 * maxPos before assigning it. Inner windows are not moved by Position.
 */
using System;
using UnityEngine;

public class BaseWindow
{
    public BaseWindow[] _innerWindow;
  public BaseText[] texts;
  public BaseImage[] images;
  public static Vector3 invisiblePositionMove = new Vector3(0.0f, 0.0f, -1000f);
  public BaseButton[] buttons;
  public RubberButton[] rubberButtons;
  public RubberImage[] rubberImages;
  public static Vector3 visiblePositionMove = new Vector3(0.0f, 0.0f, 0.0f);
  public Vector3 currentPosition;  public Vector2[] cluePoints;
  public BaseImage[] clueImages;

  public Scroll scroll;

  public OneElementScroll oneElementScroll;

  public bool visible;
  
  public int currentPoint;
  
  /// <summary>
  /// maxPos and minPos bound X and Y for Move and MoveTo. Nothing here sets them, so unless a
  /// subclass does, both stay zero and every move is clamped to zero in X and Y.
  /// </summary>
  protected Vector2 maxPos;
  
   protected Vector2 minPos;

  public BaseWindow()
  {
  }

  /// <summary>
  /// Hide leaves the rendering flags alone, so a later Show brings back the same pieces that were
  /// visible before.
  /// </summary>
  public void Hide()
  {
      if (this._innerWindow != null)
      {
          foreach (BaseWindow win in this._innerWindow)
          {
              win.Hide();
          }
      }
    if (this.texts != null && this.texts.Length > 0)
    {
      foreach (BaseText text in this.texts)
      {
          // Entries of texts and buttons are dereferenced without a check, so they must not be
          // null; only images entries may be null.
          text._textObj.renderer.enabled = false;
      }
    }
    if (this.images != null && this.images.Length > 0)
    {
      foreach (BaseImage image in this.images)
      {
          if (image != null)
          {
              image.planeObj.renderer.enabled = false;
          }
      }
    }
    if (this.buttons != null && this.buttons.Length > 0)
    {
      foreach (BaseButton button in this.buttons)
      {
        button.planeObj.renderer.enabled = false;
          // A locked BaseButton has no collider, which this check covers.
          if (button.planeObj.collider != null)
          {
             button.planeObj.collider.enabled = false; 
          }
      }
    }
    if (this.rubberButtons != null && this.rubberButtons.Length > 0)
    {
      foreach (RubberButton rubberButton in this.rubberButtons)
      {
        // Every piece of all four looks of a rubber button is hidden, whichever look is current.
        foreach (RubberImage rubberImage in rubberButton.images)
        {
          foreach (BaseImage baseImage in rubberImage.images)
          {
            baseImage.planeObj.renderer.enabled = false;
            if (baseImage.planeObj.collider != null)
            {
              baseImage.planeObj.collider.enabled = false;
            }
          }
        }
      }
    }
    if (this.rubberImages != null && this.rubberImages.Length > 0)
    {
      foreach (RubberImage rubberImage in this.rubberImages)
      {
        foreach (BaseImage baseImage in rubberImage.images)
        {
          baseImage.planeObj.renderer.enabled = false;
        }
      }
    }
    this.visible = false;
  }

  public virtual void Show()
  {        
      if (this._innerWindow != null)
      {
          foreach (BaseWindow win in this._innerWindow)
          {
              win.Show();
          }
      }
    if (this.texts != null && this.texts.Length > 0)
    {
      foreach (BaseText text in this.texts)
      {
        // Elements whose rendering flag is false stay hidden. RubberButton.ChangeState sets these
        // flags for the looks of its current state.
        if (text.rendering)
        {
            text._textObj.renderer.enabled = true;
        }
      }
    }
    if (this.images != null && this.images.Length > 0)
    {
      foreach (BaseImage image in this.images)
      {
          if (image != null && image.rendering)
          {
              image.planeObj.renderer.enabled = true;
          }
      }
    }
    if (this.buttons != null && this.buttons.Length > 0)
    {
      foreach (BaseButton button in this.buttons)
      {
          // A button with rendering off also keeps its collider disabled.
          if (button.rendering)
          {
              if (button.planeObj.collider != null)
              {
                  button.planeObj.collider.enabled = true;
              }
              button.planeObj.renderer.enabled = true;
          }
      }
    }
    if (this.rubberButtons != null && this.rubberButtons.Length > 0)
    {
      foreach (RubberButton rubberButton in this.rubberButtons)
      {
        foreach (RubberImage rubberImage in rubberButton.images)
        {
          foreach (BaseImage baseImage in rubberImage.images)
          {
              if (baseImage.rendering)
              {
            baseImage.planeObj.renderer.enabled = true;
              }
            // The collider is re-enabled even when this piece's rendering flag is false.
            // RubberButton puts its collider on the centre piece of the first look, which is
            // hidden in every state but Normal.
            if (baseImage.planeObj.collider != null)
            {
                baseImage.planeObj.collider.enabled = true;
            }
          }
        }
      }
    }
    if (this.rubberImages != null && this.rubberImages.Length > 0)
    {
      foreach (RubberImage rubberImage in this.rubberImages)
      {
        foreach (BaseImage baseImage in rubberImage.images)
        {
            if (baseImage.rendering)
            {
          baseImage.planeObj.renderer.enabled = true;
            }
        }
      }
    }
    this.visible = true;
  }

  public virtual void Update()
  {
  }

  /// <summary>
  /// Adds delta to the current position and clamps X and Y separately; Z is never clamped. Returns
  /// false if any axis had to be clamped. For example, with maxPos.x 10, position x 8 and delta x
  /// 5, the window stops at x 10 and the call returns false.
  /// </summary>
  public bool Move(Vector3 delta)
  {
    bool withinBounds = true;
    Vector3 target = new Vector3(this.Position.x + delta.x, this.Position.y + delta.y, this.Position.z + delta.z);
    if (target.x > this.maxPos.x)
    {
      withinBounds = false;
      target.x = this.maxPos.x;
    }
    if (target.x < this.minPos.x)
    {
      withinBounds = false;
      target.x = this.minPos.x;
    }
    if (target.y > this.maxPos.y)
    {
      withinBounds = false;
      target.y = this.maxPos.y;
    }
    if (target.y < this.minPos.y)
    {
      withinBounds = false;
      target.y = this.minPos.y;
    }
    this.Position = target;
    return withinBounds;
  }

  /// <summary>
  /// Same clamping and return value as Move, but applied to an absolute target.
  /// </summary>
  public bool MoveTo(Vector3 coord)
  {
    bool withinBounds = true;
    Vector3 target = new Vector3(coord.x, coord.y, coord.z);
    if (target.x > this.maxPos.x)
    {
      withinBounds = false;
      target.x = this.maxPos.x;
    }
    if (target.x < this.minPos.x)
    {
      withinBounds = false;
      target.x = this.minPos.x;
    }
    if (target.y > this.maxPos.y)
    {
      withinBounds = false;
      target.y = this.maxPos.y;
    }
    if (target.y < this.minPos.y)
    {
      withinBounds = false;
      target.y = this.minPos.y;
    }
    this.Position = target;
    return withinBounds;
  }

  /// <summary>
  /// Only the direct texts are re-translated; inner windows are not visited.
  /// </summary>
  public void TextUpdate()
  {
    if (this.texts != null && this.texts.Length > 0)
    {
      foreach (BaseText text in this.texts)
      {
        text.TextUpdate();
      }
    }
  }

  public Vector3 Position
  {
    get
    {
      return this.currentPosition;
    }
    set
    {
      // An unchanged value returns early, so elements are not shifted again. Each element receives
      // the difference between the new and the old value.
      if (this.currentPosition != value)
      {
        if (this.texts != null && this.texts.Length > 0)
        {
          foreach (BaseText text in this.texts)
          {
            // The element converts the difference to pixels itself; going from (0,0,0) to (5,0,0)
            // shifts it by ToPixelX(5) in X.
            text.Move(value - this.currentPosition);
            }
        }
        if (this.images != null && this.images.Length > 0)
        {
          foreach (BaseImage image in this.images)
          {
              if (image != null)
                  image.Move(value - this.currentPosition);
          }
        }
        if (this.buttons != null && this.buttons.Length > 0)
        {
          foreach (BaseButton button in this.buttons)
          {
            button.Move(value - this.currentPosition);
            }
        }
        if (this.rubberButtons != null && this.rubberButtons.Length > 0)
        {
          foreach (RubberButton rubberButton in this.rubberButtons)
          {
            foreach (RubberImage rubberImage in rubberButton.images)
            {
              foreach (BaseImage baseImage in rubberImage.images)
              {
                baseImage.Move(value - this.currentPosition);
              }
            }
          }
        }
        if (this.rubberImages != null && this.rubberImages.Length > 0)
        {
          foreach (RubberImage rubberImage in this.rubberImages)
          {
            foreach (BaseImage image in rubberImage.images)
            {
              image.Move(value - this.currentPosition);
            }
          }
        }
        // Stored last, because every difference above must be taken against the old value.
        this.currentPosition = value;
      }
    }
  }
}
