/*
 * Lays out a stretchable image from three BaseImage planes: two copies of a cap rectangle at the
 * ends and a centre rectangle scaled to fill the width that remains. Widths are in the units
 * returned by CommonInterface.XToPercent. The second cap is mirrored by negating its X scale.
 */
using UnityEngine;

public class RubberImage
{
  protected float leftX;

  protected float rightX;

  protected float centerScale;
  
  protected float centerWidth;

  public BaseImage[] images;

  public RubberImage()
  {
  }

  public RubberImage(int textureNo, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, float width, bool isNeedRotate = false)
  {
    // The centre fills what the two caps leave. For example, width 40 with a 5 percent cap gives a
    // centerWidth of 30, and a 10 percent centre rectangle then gives a centerScale of 3.
    this.centerWidth = width - CommonInterface.XToPercent(textureRect[0].width) * 2f;
    this.centerScale = this.centerWidth / CommonInterface.XToPercent(textureRect[1].width);
    this.images = new BaseImage[3];
    // The rotated layout offsets each cap by half the centre plus a whole cap width measured with
    // YToPercent. The horizontal layout below instead uses half a cap width measured with
    // XToPercent.
    float capOffset = this.centerWidth / 2f + CommonInterface.YToPercent(textureRect[0].width);

    if (!isNeedRotate)
    {
      // Each cap's centre lies half the centre width plus half a cap width from pos.x, so the caps
      // meet the centre's edges. With the numbers above, the caps sit at pos.x - 17.5 and pos.x +
      // 17.5.
      this.leftX = pos.x - this.centerWidth / 2f - CommonInterface.XToPercent(textureRect[0].width) / 2f;
      this.rightX = pos.x + this.centerWidth / 2f + CommonInterface.XToPercent(textureRect[0].width) / 2f;
      this.images[0] = new BaseImage(textureNo, textureRect[0], new Vector3(this.leftX, pos.y, pos.z), true);
      this.images[1] = new BaseImage(textureNo, textureRect[0], new Vector3(this.rightX, pos.y, pos.z), true);
      this.images[2] = new BaseImage(textureNo, textureRect[1], pos, true);
    }
    else {
      this.leftX = pos.y - capOffset;
      this.rightX = pos.y + capOffset;
      // In the rotated layout, leftX and rightX hold Y coordinates: images[0] goes at the larger Y
      // and images[1] at the smaller.
      this.images[0] = new BaseImage(textureNo, textureRect[0], new Vector3(pos.x, this.rightX, pos.z), true);
      this.images[1] = new BaseImage(textureNo, textureRect[0], new Vector3(pos.x,  this.leftX, pos.z), true);
      this.images[2] = new BaseImage(textureNo, textureRect[1], pos, true);
    }
    // Negating the X scale of images[1] mirrors that cap.
    this.images[1].planeObj.transform.localScale = new Vector3(this.images[1].planeObj.transform.localScale.x * -1f, this.images[1].planeObj.transform.localScale.y, this.images[1].planeObj.transform.localScale.z);
    // Only the centre's X scale grows, by centerScale; the caps keep their natural size.
    this.images[2].planeObj.transform.localScale = new Vector3(this.images[2].planeObj.transform.localScale.x * this.centerScale, this.images[2].planeObj.transform.localScale.y, this.images[2].planeObj.transform.localScale.z);
  }

  /// <summary>
  /// Material-based variant of the horizontal layout, with no rotated option.
  /// </summary>
  public RubberImage(Material mat, UnityEngine.Rect[] textureRect, UnityEngine.Vector3 pos, float width)
  {
    this.centerWidth = width - CommonInterface.XToPercent(textureRect[0].width) * 2f;
    this.centerScale = this.centerWidth / CommonInterface.XToPercent(textureRect[1].width);
    this.leftX = pos.x - this.centerWidth / 2f - CommonInterface.XToPercent(textureRect[0].width) / 2f;
    this.rightX = pos.x + this.centerWidth / 2f + CommonInterface.XToPercent(textureRect[0].width) / 2f;
    this.images = new BaseImage[3];
    this.images[0] = new BaseImage(mat, textureRect[0], new Vector3(this.leftX, pos.y, pos.z), true);
    this.images[1] = new BaseImage(mat, textureRect[0], new Vector3(this.rightX, pos.y, pos.z), true);
    this.images[2] = new BaseImage(mat, textureRect[1], pos, true);
    this.images[1].planeObj.transform.localScale = new Vector3(this.images[1].planeObj.transform.localScale.x * -1f, this.images[1].planeObj.transform.localScale.y, this.images[1].planeObj.transform.localScale.z);
    this.images[2].planeObj.transform.localScale = new Vector3(this.images[2].planeObj.transform.localScale.x * this.centerScale, this.images[2].planeObj.transform.localScale.y, this.images[2].planeObj.transform.localScale.z);
  }
}
