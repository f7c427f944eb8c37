using UnityEngine;

/// <summary>
/// Sits on the "boxCollider" child of a SplineMotion platform; while the platform moves, whatever
/// rides on it is carried along at the platform's speed.
/// </summary>
public class SplineMotionCollider : MonoBehaviour 
{
	public SplineMotion splineMotion;
	
	private void OnCollisionStay(Collision collision)
	{
		if(splineMotion != null && splineMotion.itWorks)
		{
			collision.transform.position += splineMotion.speed*Time.deltaTime;
		}
	}
}
