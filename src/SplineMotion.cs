/*
 * Moves an object through the points list in x and y, each leg taking a time entry in seconds
 * after waiting a delay entry; with loop it cycles, otherwise it runs back and forth. ChangeDot
 * chooses the next point and velocity, and Update moves until one more frame would overshoot, then
 * closes the gap and calls ChangeDot again. A boxCollider child, if present, gets a
 * SplineMotionCollider linked back to this component and a kinematic Rigidbody.
 */
using UnityEngine;

public class SplineMotion : MonoBehaviour 
{
	public static bool debugFlag;
	
	public typeEnum type;
	public Vector2[] points;
	public float[] time;
	public float[] delay;
	public bool loop;	
	
	public Vector3 speed
	{
		get { return _speed;}
	}

	public bool itWorks
	{
		get { return _itWorks;}
	}
	
	private Vector2 _nextPoint;
	private float _currentDelay;
	private int _counterDot;
	private Vector3 _speed;
	private float _distance;
	private bool _itWorks;
	private SplineMotionCollider splineMotionCollider;
	
	private int _factor = 1;
	
	public enum typeEnum
	{
		Old = 0,
		New
	}
	
	public SplineMotion()
	{
		
	}
	
	private void Start()
	{
		// The static flag is set on the first Start and cleared when the application quits.
		if(!debugFlag)
		{
			debugFlag = !debugFlag;
		}
		
		_speed = new Vector3(0f, 0f, 0f);
		ChangeDot();
		
		// New skips the first delay by ending the wait now; Old waits delay[0] before moving.
		if(type == typeEnum.New)
		{
			_currentDelay = Time.time;
		}
		
		Transform colliderChild = transform.FindChild("boxCollider");
		
		if(colliderChild != null)
		{
			splineMotionCollider = colliderChild.gameObject.AddComponent<SplineMotionCollider>();
			splineMotionCollider.splineMotion = this;
			colliderChild.gameObject.AddComponent<Rigidbody>();
			splineMotionCollider.rigidbody.isKinematic = true;
		}
	}

	
	private void Update () 
	{
		if(_currentDelay > Time.time) 
		{
			_itWorks = false; 
			return;
		}
		
		// itWorks reads false during a wait and true while moving or snapping.
		_itWorks = true;
		
		_distance = Mathf.Sqrt((transform.position.x-_nextPoint.x)*(transform.position.x-_nextPoint.x)+(transform.position.y-_nextPoint.y)*(transform.position.y-_nextPoint.y)); 
		
		if(_distance > _speed.magnitude*Time.deltaTime)
		{
			transform.Translate(_speed*Time.deltaTime);
		} else {
			// Closes the remaining x and y gap to the point; z is left untouched.
			transform.Translate(new Vector3(_nextPoint.x-transform.position.x, _nextPoint.y-transform.position.y, 0f));
			ChangeDot();
		}		
	}
	
	private void ChangeDot()
	{	
		_currentDelay = Time.time + delay[_counterDot];
		_nextPoint = points[_counterDot];
		
		if(loop) 
		{
			Speed(_counterDot);
			
			_counterDot++;
			
			if(_counterDot == points.Length)
			{
				_counterDot = 0;
			}
		} else {
			if(_factor < 0 && _counterDot != points.Length-1)
			{
				// Backward moves read the time entry one below the index; the move to the last
				// point reads its own, so time and delay need one entry per point.
				Speed(_counterDot-1);
			} else {
				Speed(_counterDot);
			}
			
			_counterDot += _factor;
			
			if(_counterDot == points.Length-1 || _counterDot == 0)
			{
				_factor *= -1;
			}
		}
	}
	
	private void Speed(int index)
	{	
		// Units per second that cover the gap from the current position in time[index] seconds;
		// for example, a 6-unit gap with time 2 gives 3.
		_speed.x = (_nextPoint.x-transform.position.x)/time[index];
		_speed.y = (_nextPoint.y-transform.position.y)/time[index];		
	}

	void OnDrawGizmosSelected() 
	{
		Gizmos.color = Color.green;
		
		for(int i = 1; i<points.Length;i++)
		{
			Gizmos.DrawLine(new Vector3(points[i-1].x, points[i-1].y, 22f), new Vector3(points[i].x, points[i].y, 22f));
			
			// With loop set, every point after the first is also joined to points[0].
			if(loop)
			{
				Gizmos.DrawLine(new Vector3(points[i].x, points[i].y, 22f), new Vector3(points[0].x, points[0].y, 22f));
			}
		}
	}
	
	private void OnApplicationQuit()
	{		
		debugFlag = false;
	}
}
