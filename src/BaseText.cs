/*
 * Wraps a TextMesh created from the CommonInterface.text3d prefab, keeping the untranslated string
 * in _baseText and the translated one in _text. Position stores the caller's value and a converted
 * pixel position separately, and SetPosition and Move place the object from the converted one.
 * TextUpdate reapplies font, material and color and runs LanguageController.Translate again on the
 * stored base text.
 */
using UnityEngine;

public class BaseText
{
  private string _text;
  
  public string _baseText;

  private int _style;

  protected UnityEngine.Vector3 _position;

  public GameObject _textObj;

  private UnityEngine.Vector3 basePosition;
  
  private int fontNum;
  
  private Color colorBase;

/// <summary>
/// Read by BaseWindow.Show, which leaves this element's renderer off while the flag is false.
/// </summary>
public bool rendering = true;
  
  public BaseText()
  {
  }

  /// <summary>
  /// BaseImage chains to the parameterless constructor, so its instances never get a _textObj.
  /// </summary>
  public BaseText(string text, UnityEngine.Vector3 position, int fontNumber)
  {
    this.Position = position;
    this._textObj = (UnityEngine.Object.Instantiate(CommonInterface.text3d, this._position, Quaternion.identity) as Transform).gameObject;
    // Text must be assigned after _textObj exists, because its setter writes into the TextMesh.
    this.Text = text;
    this._textObj.GetComponent<TextMesh>().font = CommonInterface.font[fontNumber];
    this._textObj.renderer.material = CommonInterface.fontMaterials[fontNumber];
    this._textObj.transform.localScale *= CommonInterface.scale*1.8f;
    this.fontNum = fontNumber;
    // White is the color TextUpdate reapplies for text built without an explicit color.
    this.colorBase = new Color(1,1,1,1);
  }
  
  
  public BaseText(string text, UnityEngine.Vector3 position, int fontNumber, Color color)
  {
    this.Position = position;
    this._textObj = (UnityEngine.Object.Instantiate(CommonInterface.text3d, this._position, Quaternion.identity) as Transform).gameObject;
    this.Text = text;
    this._textObj.GetComponent<TextMesh>().font = CommonInterface.font[fontNumber];
    this._textObj.renderer.material = CommonInterface.fontMaterials[fontNumber];
    // This overload also fixes the character size at 4 and tints the font material. colorBase
    // keeps the color so that TextUpdate can restore it.
    this._textObj.GetComponent<TextMesh>().characterSize = 4.0f;
    this._textObj.renderer.material.SetColor("_Color", color);
    this._textObj.transform.localScale *= CommonInterface.scale*1.8f;
    this.colorBase = color;
    this.fontNum = fontNumber;
  }

  
    public virtual void SetPosition(UnityEngine.Vector3 position)
  {
    this.Position = position;
    this._textObj.transform.position = this._position;
  }

public virtual void Move(UnityEngine.Vector3 moveValue)
  {
    this._position += new Vector3(CommonInterface.ToPixelX(moveValue.x), CommonInterface.ToPixelY(moveValue.y), moveValue.z);
    this._textObj.transform.position = this._position;
  }


	public void TextUpdate()
	{
		_textObj.renderer.material = CommonInterface.fontMaterials[fontNum];
		_textObj.GetComponent<TextMesh>().font = CommonInterface.font[fontNum];
		_textObj.renderer.material.SetColor("_Color", colorBase);
		_textObj.GetComponent<TextMesh>().text = this._text = LanguageController.Translate(this._baseText);
	}

    public UnityEngine.Vector3 Position
    {
        get
        {
            // Returns the unconverted value last assigned, not the pixel position in _position.
            return this.basePosition;
        }
        set
        {
            // X gets an extra pixel offset derived from CommonInterface.deltaX and Screen.width, Y
            // is converted without one, and Z passes through unchanged.
            this._position = new Vector3(CommonInterface.ToPixel(CommonInterface.deltaX, Screen.width) + CommonInterface.ToPixelX(value.x), CommonInterface.ToPixelY(value.y), value.z);
            this.basePosition = value;
        }
    }

    public string Text
    {
        get
        {
            return this._text;
        }
        set
        {
            // The untranslated value is kept so that TextUpdate can translate it again later.
            _baseText = value;
            this._text = LanguageController.Translate(value);
            this._textObj.GetComponent<TextMesh>().text = this._text;
        }
    }
}
