/*
 * Runs a paused, step-by-step tutorial that starts when an object named "hero" enters this
 * trigger. Setting state to On locks the buttons, creates a text field and starts the ambient
 * color step. While Time.timeScale is 0, Update counts frames down and calls NextItem. NextItem
 * highlights each item on a separate layer, shows its translated text, points the camera follow
 * target at it and sets which hero buttons are enabled. Setting state to Off, after the last item
 * or through Skip, undoes these steps.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public enum State { Off, On }
	
	// public variables
	
	public Transform[] items;
	public string[] texts;
	public Texture cursorTexture;
	
	/// <summary>
	/// Button codes per item: 0 clears all four tutorial flags and 1 to 4 each enable one. Codes
	/// run in order, so {0, 2} leaves only liquid enabled.
	/// </summary>
	public ButtonName[] buttons;
	/// <summary>
	/// Frames each item stays on screen while time is frozen: item k is shown for times[k] + 1
	/// frames before the next one.
	/// </summary>
	public int[] times;
	
	public Color white;
	public Color grey;
			
	// private 
	private string fontName;
	private State _state = State.Off;
	private ChangeColorStep _ambientColor;
	
	private Transform _back;
	
	/// <summary>
	/// The highlighted item and its children are moved to this layer; _saveLaer holds the item's
	/// own layer so it can be restored.
	/// </summary>
	private int _tutorialLaer = 10;
	private int _saveLaer;
	
	public GUISkin mySkin;
	
	private int _counter;
	private int _iterator;
	
	private GameObject _textField;	
	private GameObject _skipField;
	private Delay _delay;
	
	static public bool fromTutorial;
	
	private Rect tRect;
	private GUIStyle tStyle = new GUIStyle();
	
	private Vector3 _textPosition = new Vector3(0.5f, 0.22f, 0);
	private Vector3 _skipPosition = new Vector3(0.5f, 0.99f, 0);
	
	private SelectTypeOfHero _allButtons;
	private Transform _tempLight;
		
	public bool buttonTutorial;
	
	private bool _work;
	
	void Awake() {
		// set font for tutorial
		if(LanguageController.language == LanguageController.langEnum.Japanese)
			fontName = "JAP";
		else if(LanguageController.language == LanguageController.langEnum.Korean)
			fontName = "KOR";		
		else if(LanguageController.language == LanguageController.langEnum.SimplifiedChinese)
			fontName = "CHI";
		else if(LanguageController.language == LanguageController.langEnum.Russian)
			fontName = "RUS";
		else 
			fontName = "VOGUB";
		
		
		tRect = new Rect((Screen.width - 120*CommonInterface.scale)/2, Screen.height/60, 333*CommonInterface.scale/2, 168*CommonInterface.scale/2);
				
		// find background
		_back = GameObject.Find("back").transform;
		
		if (GameObject.Find("tempLight")) _tempLight = GameObject.Find("tempLight").transform;
			
		// blocked all buttons
		_allButtons = Camera.main.GetComponent<SelectTypeOfHero>();
		
		// for night effect
		_ambientColor = new ChangeColorStep(
			new Color[] {white, grey},
			new int[] { 
				0, // white
				1, // grey
		}, 20);
		
		// disable light
		if (_tempLight != null)
			_tempLight.gameObject.active = false;
	}
	
	// activate tutorial
	void OnTriggerEnter(Collider collider) {
		if(collider.gameObject.name == "hero")
			state = State.On;
	}
	
	void Update() {
		// _work becomes true on the first On and is never cleared, so Update keeps running after
		// Off and can finish the color fade.
		if (!_work) return;
		
		//Next night step
		if (_ambientColor.time > 0) {
			RenderSettings.ambientLight = _ambientColor.Update();
				
			// The object destroys itself when the color step reports no time left and a next index
			// of 0.
			if (_ambientColor.time == 0 && _ambientColor.next == 0) {
				Destroy(this.gameObject);	
			}
		}
		
		// when time stop
		if(Time.timeScale == 0) {
			// Trace: _iterator starts at 0, so the first frozen frame sets it to times[0] and
			// shows item 0. After times.Length items, _iterator stays negative and NextItem is
			// called on every frozen frame.
			_iterator--;
			if(_iterator < 0) {
				if(_counter < times.Length) _iterator = times[_counter];
				NextItem();
			}
		}
	}
	
	// show skip
	void OnGUI() {
		
		GUI.skin = mySkin;
	
		if(state == State.On) {
			// Both buttons share one rect, the styled "skip" image and the translated label, and a
			// click on either one skips. Skip works only once an item has been shown, and it
			// restores that item's layer.
			if(GUI.Button(tRect, string.Empty, "skip") || GUI.Button(tRect, LanguageController.Translate("Skip"))) {// skip
				if(_counter > 0) {
					SetLaer(items[_counter - 1].gameObject, _saveLaer);
					state = State.Off;
				}
			}
		}
		
		if(GlobalDataKeeper.isCursor) {
			Screen.showCursor = false;
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 11, 18), cursorTexture);
		}
		else{
			Screen.showCursor = true;	
		}
	}
	
	// show tutorial
	public State state {
		get { return _state; }
		set {
			// This guard runs each transition only once, so NextColor advances only on a real
			// change.
			if(_state == value) return;
			
			_state = value;
			
			// night step
			_ambientColor.NextColor();
			
			if(_state == State.On) {
				fromTutorial = true;
				SelectTypeOfHero.fromGame = false;
				_work = true;
				
				ScaleWorld.work = false;

				_allButtons.LockButtons();

				// time when activate hero object for time and dont freeze camera
                if (items[_counter]!= null && items[_counter].name == "tutorialCollider")
                {
					// When the first item is the "tutorialCollider" placeholder, the pause is set
					// 0.5 s later, so the camera can keep following the hero.
					_delay = gameObject.AddComponent<Delay>();
					_delay.addOperation(0.5f, new Delay.Function(TimeScale));
				}
				else TimeScale();
			
				// add text field
				_textField = Instantiate(Resources.Load("Prefabs/Interface/Text2D"), _textPosition, Quaternion.identity) as GameObject;
				FontSize();
				
				// on light
				if (_tempLight != null) 
					_tempLight.gameObject.active = true;
			}
			else {
				fromTutorial = false;
				SelectTypeOfHero.fromGame = true;
				// Drops the pending delayed TimeScale call when Skip comes before it fires.
				if (_delay != null) // if you must just skip
					_delay.Dell();
				Pause.IsPaused = false;
				
				ScaleWorld.work = true;
				
				_allButtons.UnlockButtons();
				
				// delete text field
				Destroy(_textField);
				
				// Resets the counters so a later On starts again at item 0.
				_counter = _iterator = 0;
				
				SmoothFollow2D.tempTarget = GameObject.Find("hero").transform;
				
				
				// remove light
				if (_tempLight != null) 
					Destroy(_tempLight.gameObject);
			}
		}
	}
	
	private void TimeScale() {
		Pause.IsPaused = true;
	}
	
	
	private void FontSize() {
		mySkin.button.font = mySkin.FindStyle(MenuWindow.style).font;
		// For these languages the button font is loaded from a language-specific asset; style
		// "1536" selects the _768 variant and any other style selects _320.
		if(LanguageController.language == LanguageController.langEnum.Russian ||
		   LanguageController.language == LanguageController.langEnum.Dutch ||
		   LanguageController.language == LanguageController.langEnum.German ||
		   LanguageController.language == LanguageController.langEnum.Korean ||
		   LanguageController.language == LanguageController.langEnum.Japanese ||
		   LanguageController.language == LanguageController.langEnum.French 
		) 
		{
			if(MenuWindow.style == "1536")
				mySkin.button.font = (Font)Instantiate(Resources.Load("Fonts/"+fontName+"_768"));
			else																	  
				mySkin.button.font = (Font)Instantiate(Resources.Load("Fonts/"+fontName+"_320"));
		}
		
		_textField.guiText.font = MenuWindow.styleFont;
		_textField.guiText.material = MenuWindow.styleFont.material;
		_textField.guiText.material.color = new Color(0.9254902f, 0.79607844f, 0.33333334f, 1); // eccb55	
	}
	
	private void NextItem() {
		if(_counter > 0) {
			SetLaer(items[_counter - 1].gameObject, _saveLaer);
		}
		
		// The sequence ends after the last item, at a null entry, or when the text field no longer
		// exists.
		if(_counter == items.Length || items[_counter] == null || _textField == null) {
			state = State.Off;
			return;
		}
		
		// The placeholder is replaced in the array by the hero's transform, so the hero is
		// highlighted and followed.
		if(items[_counter].name == "tutorialCollider") {
			items[_counter] = GameObject.Find("hero").transform;
		}
		
		_saveLaer = items[_counter].gameObject.layer;
		SetLaer(items[_counter].gameObject, _tutorialLaer);
	
		_textField.guiText.text = LanguageController.Translate(texts[_counter]);
		
		SmoothFollow2D.tempTarget = items[_counter];
		
		// If buttons is shorter than items, later items leave the flags as they were.
		if(_counter < buttons.Length) {
			for(int i = 0; i < buttons[_counter].buttons.Length; i++) {
				switch(buttons[_counter].buttons[i]) {
					case 0: // none
						_allButtons.tutorialSolid = _allButtons.tutorialLiquid = _allButtons.tutorialAir = _allButtons.tutorialMinimize = false;
						break;
					case 1: // solid
						_allButtons.tutorialSolid = true;
						break;
					case 2: // liquid
						_allButtons.tutorialLiquid = true;
						break;
					case 3: // air
						_allButtons.tutorialAir = true;
						break;
					case 4: // minimize
						_allButtons.tutorialMinimize = true;
						break;
				}
			}
		}
		
		_counter++;
	}
	
	private void SetLaer(GameObject item, int laer) {
		// GetComponentsInChildren includes the item itself, and every child gets the same layer,
		// including when it is restored to the root's saved layer.
		Transform[] childs = item.GetComponentsInChildren<Transform>();
		item.layer = laer;
		foreach(Transform child in childs) {
			child.gameObject.layer = laer;
		}
	}
}
