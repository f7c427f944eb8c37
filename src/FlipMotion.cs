/*
 * Flips an object by stepping its rotation through a table of eleven Euler angles, one entry per
 * frame. Update walks the index forward while flipFlag is set and backward otherwise, and clamps
 * it at both ends. ChangeTime toggles flipFlag each time the current delay entry, read cyclically,
 * runs out.
 */
using UnityEngine;

public class FlipMotion : MonoBehaviour 
{
	public startEnum startType;
	public bool flipFlag;
	public float[] delay;
	public int currentIndex;
	
	private float _delay;
	
	private Vector3[] _angle;
	private int lenght = 10; 
	private int _counter;
	
	public enum startEnum
	{
		Work = 0,
		Delay
	}
	
	public FlipMotion()
	{
		
	}
	
	private void Start () 
	{
		_angle = new Vector3[lenght+1];
		
		int middle = lenght/2;
		
		_angle[0] = transform.rotation.eulerAngles;
		
		_angle[middle] = Vector3.zero;
		
		if(Mathf.Round(_angle[0].y) == 180f)
		{
			_angle[middle].x = 90f-transform.rotation.eulerAngles.z;
			
			_angle[middle].y = 270f;
		} else {
		
			_angle[middle].x = -90f+transform.rotation.eulerAngles.z;
		
			_angle[middle].y = -90f;
		}
		
		_angle[middle].z = 90f;
		
		_angle[lenght] = Vector3.zero;
		
		if(Mathf.Round(_angle[0].y) == 180f)
		{
			_angle[lenght].x = 360f;
			_angle[lenght].y = 0f;
		} else {
			_angle[lenght].y = -180f;
		}
		
		_angle[lenght].z = 180f-transform.rotation.eulerAngles.z;
		
		for (int i=1; i<lenght; i++)
		{
			// With lenght 10 and middle 5, entries 1–4 lie 1/5 to 4/5 of the way from the start
			// pose to the midpoint, and entries 6–9 do the same from the midpoint to the end pose;
			// entry 5 is already set and skipped.
			if(i < middle)
			{
				_angle[i] = _angle[i-1]+(_angle[middle]-_angle[0])/middle;
			} else if(i > middle) {
				_angle[i] = _angle[middle]+(_angle[lenght]-_angle[middle])/middle*(i-middle);
			}
		}
		
		// A Delay start toggles flipFlag and begins the delay[0] wait here; otherwise _delay is 0
		// and the first Update does it.
		if(startType == startEnum.Delay)
		{
			ChangeTime();
		}
	}
	
	private void Update () 
	{
		print(_angle[_counter]+" !!! "+_counter);
		transform.rotation = Quaternion.Euler(_angle[_counter]);
		
		if(flipFlag)
		{
			if(_counter < lenght)
			{
				_counter++;
			}
		} else {
			if(_counter > 0)
			{
				_counter--;
			}
		}
		
		if(_delay > Time.time)
		{
			return;
		}
		
		ChangeTime();
	}
	
	private void ChangeTime()
	{
		flipFlag = !flipFlag;
		_delay = Time.time + delay[currentIndex];
		currentIndex++;
		
		if(currentIndex == delay.Length)
		{
			currentIndex = 0;
		}
	}
}
