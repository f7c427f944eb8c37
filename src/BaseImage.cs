/*
 * Draws one rectangular region of a texture atlas on a plane instantiated from
 * CommonInterface.image. Each constructor takes its material either from CommonInterface.materials
 * by index or as given. It points the material's texture scale and offset at the rectangle, picks
 * a transparent or opaque diffuse shader, turns the plane 180 degrees about Y and sizes it from
 * the rectangle's pixel size. The conversion from caller coordinates comes from the inherited
 * Position setter. SetPosition and Move are overridden so they drive planeObj instead of a text
 * object.
 */
using System;
using UnityEngine;

public class BaseImage : BaseText
{
  protected UnityEngine.Material material;
  
  /// <summary>
  /// Main texture of the material. BaseButton divides its per-state rectangles by this texture's
  /// size.
  /// </summary>
  public UnityEngine.Texture texture;

  private UnityEngine.Rect texturePosition;

  /// <summary>
  /// BaseWindow switches this plane's renderer and collider on and off to show or hide the image.
  /// </summary>
  public GameObject planeObj;


  public BaseImage()
  {
  }

  /// <summary>
  /// alpha defaults to true, which selects the Transparent/Diffuse shader below.
  /// </summary>
  public BaseImage(int textureNo, UnityEngine.Rect textureRect, UnityEngine.Vector3 pos, bool alpha = true)
  {
    this.material = CommonInterface.materials[textureNo];
    this.texture = this.material.mainTexture;
    this.texturePosition = textureRect;
    // Position must be set first: it fills _position, which is where the plane is instantiated on
    // the next line. Before this, _position is still the zero vector.
    this.Position = pos;
    this.planeObj = (UnityEngine.Object.Instantiate(CommonInterface.image, this._position, CommonInterface.image.rotation) as Transform).gameObject;
    this.planeObj.renderer.material = this.material;
    // Texture scale is the rectangle's size divided by the texture's size; a 128x64 region of a
    // 512x512 texture gives (0.25, 0.125). The offset takes the rectangle's x and y as they are.
    this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(textureRect.width / this.texture.width, textureRect.height / this.texture.height));
    this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureRect.x, textureRect.y));
    if (alpha)
    {
      this.planeObj.renderer.material.shader = Shader.Find("Transparent/Diffuse");
    }
    else
    {
      this.planeObj.renderer.material.shader = Shader.Find("Diffuse");
    }
    this.planeObj.transform.Rotate(new Vector3(0.0f, 180f, 0.0f));
    // X and Z are one tenth of the rectangle's pixel size times CommonInterface.scale, with Y left
    // at 1. For example, a 200x100 rectangle at scale 1 gives (20, 1, 10).
    this.planeObj.transform.localScale = new Vector3(textureRect.width * 0.1f * CommonInterface.scale, 1f, textureRect.height * 0.1f * CommonInterface.scale);
  }

  /// <summary>
  /// Same steps as the first constructor, except that scale multiplies the plane's X and Z size;
  /// (2, 1) doubles only the width.
  /// </summary>
  public BaseImage(int textureNo, UnityEngine.Rect textureRect, UnityEngine.Vector3 pos, bool alpha, UnityEngine.Vector2 scale)
  {
    this.material = CommonInterface.materials[textureNo];
    this.texture = this.material.mainTexture;
    this.texturePosition = textureRect;
    this.Position = pos;
    this.planeObj = (UnityEngine.Object.Instantiate(CommonInterface.image, this._position, CommonInterface.image.rotation) as Transform).gameObject;
    this.planeObj.renderer.material = this.material;
    this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(textureRect.width / this.texture.width, textureRect.height / this.texture.height));
    this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureRect.x, textureRect.y));
    if (alpha)
    {
      this.planeObj.renderer.material.shader = Shader.Find("Transparent/Diffuse");
    }
    else
    {
      this.planeObj.renderer.material.shader = Shader.Find("Diffuse");
    }
    this.planeObj.transform.Rotate(new Vector3(0.0f, 180f, 0.0f));
    this.planeObj.transform.localScale = new Vector3(textureRect.width * 0.1f * CommonInterface.scale * scale.x, 1f, textureRect.height * 0.1f * CommonInterface.scale * scale.y);
  }

  /// <summary>
  /// Uses the given material directly instead of looking one up in CommonInterface.materials;
  /// otherwise it matches the scaled index constructor.
  /// </summary>
  public BaseImage(Material mat, UnityEngine.Rect textureRect, UnityEngine.Vector3 pos, bool alpha, UnityEngine.Vector2 scale)
  {
    this.material = mat;
    this.texture = this.material.mainTexture;
    this.texturePosition = textureRect;
    this.Position = pos;
    this.planeObj = (UnityEngine.Object.Instantiate(CommonInterface.image, this._position, CommonInterface.image.rotation) as Transform).gameObject;
    this.planeObj.renderer.material = this.material;
    this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(textureRect.width / this.texture.width, textureRect.height / this.texture.height));
    this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureRect.x, textureRect.y));
    if (alpha)
    {
      this.planeObj.renderer.material.shader = Shader.Find("Transparent/Diffuse");
    }
    else
    {
      this.planeObj.renderer.material.shader = Shader.Find("Diffuse");
    }
    this.planeObj.transform.Rotate(new Vector3(0.0f, 180f, 0.0f));
    this.planeObj.transform.localScale = new Vector3(textureRect.width * 0.1f * CommonInterface.scale * scale.x, 1f, textureRect.height * 0.1f * CommonInterface.scale * scale.y);
  }

  /// <summary>
  /// Material-based counterpart of the first constructor, with no extra scale.
  /// </summary>
  public BaseImage(Material mat, UnityEngine.Rect textureRect, UnityEngine.Vector3 pos, bool alpha)
  {
    this.material = mat;
    this.texture = this.material.mainTexture;
    this.texturePosition = textureRect;
    this.Position = pos;
    this.planeObj = (UnityEngine.Object.Instantiate(CommonInterface.image, this._position, CommonInterface.image.rotation) as Transform).gameObject;
    this.planeObj.renderer.material = this.material;
    this.planeObj.renderer.material.SetTextureScale("_MainTex", new Vector2(textureRect.width / this.texture.width, textureRect.height / this.texture.height));
    this.planeObj.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureRect.x, textureRect.y));
    if (alpha)
    {
      this.planeObj.renderer.material.shader = Shader.Find("Transparent/Diffuse");
    }
    else
    {
      this.planeObj.renderer.material.shader = Shader.Find("Diffuse");
    }
    this.planeObj.transform.Rotate(new Vector3(0.0f, 180f, 0.0f));
    this.planeObj.transform.localScale = new Vector3(textureRect.width * 0.1f * CommonInterface.scale, 1f, textureRect.height * 0.1f * CommonInterface.scale);
  }

  /// <summary>
  /// Assigning Position recomputes _position from the caller's coordinates, and the plane is then
  /// placed at the result.
  /// </summary>
  public override void SetPosition(UnityEngine.Vector3 position)
  {
    this.Position = position;
    this.planeObj.transform.position = this._position;
  }

  /// <summary>
  /// moveValue is converted with ToPixelX and ToPixelY and added straight to _position.
  /// basePosition is not touched, so afterwards the Position getter still returns the last value
  /// assigned through it.
  /// </summary>
  public override void Move(UnityEngine.Vector3 moveValue)
  {
    this._position += new Vector3(CommonInterface.ToPixelX(moveValue.x), CommonInterface.ToPixelY(moveValue.y), moveValue.z);
    this.planeObj.transform.position = this._position;
  }
}
