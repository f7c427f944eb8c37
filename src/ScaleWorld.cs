/*
 * Zooms the camera out to show the level, then back again. A two-finger touch left of 80% of the
 * screen width, or the minimize flag, freezes the hero's rigidbody, locks the buttons and
 * schedules FinishScale after 2 seconds through a Delay component. One touch or the maximize flag
 * ends the zoom early through Now. While scaling, _scalecounter steps down from 20 to 0 and
 * afterwards back up. WorkScale places the camera and background at that step of the paths
 * StartScale builds.
 */
using UnityEngine;

public class ScaleWorld : MonoBehaviour {
	public Transform back;
	public static bool work;
	/// <summary>
	/// Each array holds 21 steps of a path: index 0 is fully zoomed out, and index 20 is the
	/// position before the zoom.
	/// </summary>
	Vector3[] _backArr = new Vector3[21];
	Vector3[] _camArr = new Vector3[21];
	Vector3 _saveVelosity;
	Vector3 _backPosition;
	Vector3 _backPositionScale;
	Vector3 _cameraPosition;
	Vector3 _cameraPositionScale;
	float _defRatio = 0.6f;
	float _defZ = 14.95f;
	float _unitZ = 18.5f;
	float _minZ_IOS = 13.7f;
	float _minZ;
	Delay delay;
	int _scalecounter;
	bool _scale;
	public bool minimize;
	public bool buttoned;
	public bool maximize;
	SelectTypeOfHero _allButtons;
	
	Color backgroundDark = new Color(90f/255,90f/255,90f/255,1);
	Material background;
	Color deltaColor;
	
	void Start () {
		background = GameObject.Find("back").renderer.material;
		// Change per step for each channel is (1 - 90/255)/21, about 0.031. Counting down darkens
		// the background towards grey, and counting back up lightens it.
		deltaColor = new Color((1f-backgroundDark.r)/_backArr.Length,(1f-backgroundDark.g)/_backArr.Length,(1f-backgroundDark.b)/_backArr.Length,0);
		Debug.Log(deltaColor);
		
		
		_allButtons = Camera.main.GetComponent<SelectTypeOfHero>();
		
		// Camera z when zoomed out depends on the aspect ratio. For 16:9 landscape, 0.5625 gives
		// 14.95 + (0.6 - 0.5625) * 18.5 = 15.644.
		_minZ = _defZ + (_defRatio - (float)Screen.height/(float)Screen.width)*_unitZ;
		
		// Only a 4:3 screen (a ratio within 0.01 of 0.75) takes the fixed value.
		if(Mathf.Abs((float)Screen.height/(float)Screen.width-0.75f)<0.01f)
		{
			_minZ =_minZ_IOS; 
		}
		// When zoomed out, the background keeps its own z but takes the camera's x and y, which
		// centres it behind the camera.
		_backPositionScale = _cameraPositionScale = _cameraPosition = transform.position;
		_cameraPositionScale.z = _minZ;
		_backPosition = back.transform.position;
		_backPositionScale.z = _backPosition.z;
		
		int draw = 0;
		buttoned = false;
		maximize = false;
		minimize = false;
		for (float i = 0; i < 1f; i+= 0.05f) {
			_backArr[draw] = back.transform.position;
			_camArr[draw] = transform.position;
			draw++;
		}
		work=true;
	}
	
	void Update () {
		if(!work)return;
		if((Input.touches.Length>1 && !_scale)||(minimize&&!_scale))
		{
			if(minimize||((Input.touches.Length>0 && Input.touches[1].phase == TouchPhase.Began) && (Input.touches[0].position.x<(Screen.width*0.8f)) && (Input.touches[1].position.x<(Screen.width*0.8f))))
			{
				_allButtons.buttonsLocked=true;
				_allButtons.optionsLocked=true;
				_allButtons.minimizing=true;
				Hero.isDeath=true;
				_scale=true;
				delay = gameObject.AddComponent<Delay>();
				delay.addOperation(2.0f,FinishScale);
				SmoothFollow2D.target.rigidbody.useGravity=false;
				_saveVelosity=SmoothFollow2D.target.rigidbody.velocity;
				SmoothFollow2D.target.rigidbody.velocity = Vector3.zero;
				minimize=false;
			}
		}
		else if((Input.touches.Length==1 && _scale && !buttoned)||(maximize&&_scale))
		{
			if((Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Began)||maximize)
			{
				delay.Now();
				maximize=false;
			}
		}
		if(_scale)
		{
			// The counter is at 20 on the first frame of a zoom, so StartScale captures positions
			// from wherever the camera is at that moment.
			if(_scalecounter==(_backArr.Length-1))
			{
				StartScale();
			}
			if(_scalecounter>0)
			{
				_scalecounter--;
				background.color-=deltaColor;
			}
		}
		else if(_scalecounter<(_backArr.Length-1))
		{
			_scalecounter++;
			if(_allButtons.minimizing)
			{background.color+=deltaColor;}
		}
		else
		{
			// Reached only when the counter is back at 20 and no zoom is running. isLock shows
			// that a zoom has just ended, so gravity and the saved velocity are restored only
			// once.
			if(SmoothFollow2D.isLock)
			{
				Hero.isDeath=false;
				SmoothFollow2D.target.rigidbody.useGravity=true;
				SmoothFollow2D.target.rigidbody.velocity = _saveVelosity;
				
			}
			SmoothFollow2D.isLock=false;
			_allButtons.minimizing=false;
		}
		if(Hero.isDead)
		{
			_scalecounter=_backArr.Length-1;
			background.color = new Color(1,1,1,1);
		}
		
		if(SmoothFollow2D.isLock)
		{
			WorkScale(_scalecounter);
		}
	}
	void StartScale()
	{
		SmoothFollow2D.isLock=true;
		_backPosition = back.transform.position;
		_backPositionScale = _cameraPositionScale = _cameraPosition = transform.position;
		_cameraPositionScale.z = _minZ;
		_backPosition = back.transform.position;
		_backPositionScale.z = _backPosition.z;
		int draw = 0;
		for (int i = 0; i <= 100; i+= 5) {
			_backArr[draw] = _backPositionScale-(_backPositionScale-_backPosition)*((float)i/100);
			_camArr[draw] = _cameraPositionScale-(_cameraPositionScale-_cameraPosition)*((float)i/100);
			draw++;
		}
	}
	void WorkScale(int index)
	{
		back.transform.position = _backArr[index];
		transform.position = _camArr[index];	
	}
	void FinishScale()
	{
		_scale=false;
		gameObject.GetComponent<SelectTypeOfHero>().buttonsLocked = false;
		gameObject.GetComponent<SelectTypeOfHero>().optionsLocked=false;
	}
}
