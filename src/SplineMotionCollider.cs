using UnityEngine;

/// <summary>
/// Sits on the "boxCollider" child of a SplineMotion platform; whatever rides on it is carried
/// along by the platform's move of each frame, in that frame, so that it keeps its footing when
/// the platform goes down as well.
/// </summary>
public class SplineMotionCollider : MonoBehaviour 
{
	public SplineMotion splineMotion;
	
	private Transform _rider;
	private Vector3 _last;
	
	private void Start()
	{
		_last = splineMotion.transform.position;
	}
	
	private void Update()
	{
		if(_rider != null)
		{
			_rider.position += splineMotion.transform.position - _last;
		}
		_last = splineMotion.transform.position;
	}
	
	private void OnCollisionStay(Collision collision)
	{
		_rider = collision.transform;
	}
	
	private void OnCollisionExit(Collision collision)
	{
		if(collision.transform == _rider)
		{
			_rider = null;
		}
	}
}
