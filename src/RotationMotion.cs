/*
 * Turns the object about z through the angles list, each turn taking a time entry in seconds after
 * waiting the matching delay; with loop the list repeats, otherwise it runs back and forth.
 * ChangeAngle picks the next target and speed, and Update rotates until one more frame would pass
 * the target, then snaps to it and asks for the next.
 */
using UnityEngine;

public class RotationMotion : MonoBehaviour 
{
	public int[] angles;
	public float[] time;
	public float[] delay;
	public bool loop;
	
	private int _factor = 1;
	
	private Vector3 _speed = Vector3.zero;
	 
	private int _nextAngle;
	private float _currentDelay;
	private int _counterAngle;
	private bool _itWorks;

	public RotationMotion()
	{
		
	}
	
	private void Start()
	{
		ChangeAngle();
		
		if(transform.FindChild("boxCollider") != null)
		{
			transform.FindChild("boxCollider").gameObject.AddComponent<Rigidbody>();
			transform.FindChild("boxCollider").rigidbody.isKinematic = true;
		}
		
		transform.rotation = Quaternion.Euler(0f, 0f, angles[0]);
	}

	private void Update () 
	{
		if(_currentDelay > Time.time) 
		{
			_itWorks = false; 
			return;
		}
		
		_itWorks = true;
	 
		// Targets are compared with eulerAngles.z, which Unity reports in the 0–360 range.
		if((_nextAngle-transform.rotation.eulerAngles.z > _speed.z*Time.deltaTime && _speed.z >= 0f )||(_nextAngle-transform.rotation.eulerAngles.z < _speed.z*Time.deltaTime && _speed.z < 0f))
		{
			transform.Rotate(_speed*Time.deltaTime);
		} else {
			transform.rotation = Quaternion.Euler(0f, 0f, _nextAngle);
			ChangeAngle();
		}		
	}
	
	public void ChangeAngle()
	{	
		_currentDelay = Time.time + delay[_counterAngle];
		_nextAngle = angles[_counterAngle];
		
		if(loop) 
		{
			Speed(_counterAngle);
			
			_counterAngle++;
			
			if(_counterAngle == angles.Length)
			{
				_counterAngle = 0;
			}
		} else {
			
			// With three angles and no loop, the targets run 0,1,2,1,0,1… and read time entries
			// 0,1,1,0,0,1….
			if(_factor < 0)
			{
				Speed(_counterAngle-1);
			} else {
				Speed(_counterAngle);
			}
			
			_counterAngle += _factor;
			
			if(_counterAngle == angles.Length-1 || _counterAngle == 0)
			{
				_factor *= -1;
			}
		}
	}
	
	private void Speed(int index)
	{	
		// Degrees per second needed to cover the remaining turn in time[index] seconds.
		_speed.z = (_nextAngle-transform.rotation.eulerAngles.z)/time[index];	
	}	
}
