using UnityEngine;

/// <summary>
/// One-shot timer component; it runs its action once when the time passes, then removes itself.
/// </summary>
public class Delay : MonoBehaviour {	
	public delegate void Function();
		
	private Function _deferredAction;
	private float _time;

	void Update () {
		if(_time < Time.time) Now();
	}
	
	public void addOperation(float time, Function action)
	{
		// Calling again replaces the earlier pending action and time.
		_time = Time.time + time;
		_deferredAction = action;
	}
	
	public void Now() {
		//Safe to do it this way as will be destroyed at end of frame
		_time +=100;
		if(_deferredAction != null)
			_deferredAction();
		Destroy(this);
	}
	
	public void Dell() {
		//Safe to do it this way as will be destroyed at end of frame
		_time +=100;
		_deferredAction = null;
		Destroy(this);
	}
}
