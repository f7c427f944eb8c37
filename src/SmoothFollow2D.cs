/*
 * Camera follow for a 2D scene: the camera tracks target on x and y only while target stays inside
 * bounds inset from four wall transforms, and moves a background object to 0.7 of the camera's
 * position. Setting tempTarget to a different transform locks the camera and eases it toward that
 * transform instead; the lock ends once the camera has eased back onto target.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour {
	
	public static Transform target;
	
	public Transform floorTr;
	public Transform roofTr;
	public Transform leftWallTr;
	public Transform rightWallTr;
	
	private float floor;
	private float roof;
	private float leftWall;
	private float rightWall;
	
	private GameObject back;
	
	private float _speed = 0.7f;
	
	private float left_right = 2.475f;
	private float up_don = 1.78f;
 
	private Vector3 _tempPosition;
	private static Transform _tempTarget;

	public static Transform tempTarget
	{
		set
		{	
			// Assigning the transform already held clears the lock; any other value, null
			// included, sets it.
			if(_tempTarget == value)
			{
				isLock = false;
			} else {
				isLock = true;
			}
			
			_tempTarget = value;
		}
	}
	
	public static bool isLock;
	
	void Start () 
	{	
		isLock = false;
		
		// Bounds are inset by up_don vertically and by left_right horizontally from each wall.
		floor = floorTr.position.y + up_don;
		roof = roofTr.position.y - up_don;
		leftWall = leftWallTr.position.x + left_right;
		rightWall = rightWallTr.position.x - left_right;
		
		target = GameObject.Find("StartPoint").transform;
		
		// Only an axis on which the start point lies outside the bounds is moved, straight to that
		// bound.
		if(target.position.x > rightWall)
		{
			transform.position = new Vector3(rightWall, transform.position.y, transform.position.z);
		}
		if(target.position.x < leftWall)
		{
			transform.position = new Vector3(leftWall, transform.position.y, transform.position.z);
		}
		if(target.position.y > roof)
		{
			transform.position = new Vector3(transform.position.x, roof, transform.position.z);
		}
		if(target.position.y < floor)
		{
			transform.position = new Vector3(transform.position.x, floor, transform.position.z);
		}
		
		back = GameObject.Find("back");
		
		_tempTarget = null;
	}
	
	void Update () { 
		
		if (target && !isLock)
		{			
			// Each axis follows only while target is strictly inside the bounds; outside them, the
			// camera keeps its last value on that axis.
			if(target.position.x < rightWall)
			{
				if(target.position.x > leftWall)
				{
					transform.position = new Vector3(target.position.x, transform.position.y, transform.position.z);
				}
			}
			
			if(target.position.y < roof)
			{				
				if(target.position.y > floor)
				{
					transform.position = new Vector3(transform.position.x, target.position.y, transform.position.z);
				}	
			}
			
			back.transform.position = new Vector3(transform.position.x*_speed, transform.position.y*_speed, back.transform.position.z);
			
			_tempPosition = transform.position;
		}
		else if (_tempTarget && isLock)
		{						
			// Moves 2.5% of the remaining gap per frame: from 10 units away it moves 0.25, then
			// 0.24375.
			_tempPosition.x += (_tempTarget.position.x - _tempPosition.x)*0.025f;
			_tempPosition.y += (_tempTarget.position.y - _tempPosition.y)*0.025f;
				
			transform.position = _tempPosition;			
			
			back.transform.position = new Vector3(transform.position.x*_speed, transform.position.y*_speed, back.transform.position.z);
			
			// The release checks only the x gap, and only when the eased-to transform is the
			// follow target.
			if(Mathf.Abs(_tempTarget.position.x - _tempPosition.x)<0.1f && _tempTarget == target)
			{
				_tempTarget = null;
				isLock = false;
			}
		}
	}		
}
