/*
 * Drives a press that plays its press clip and queues the release clip every delay seconds. While
 * the press clip is playing, a touching hero that is not Aero is pushed against the press's local
 * up direction. A Solid hero that is already held by a magnet can be crushed instead of pushed.
 */
using UnityEngine;

public class Press : MonoBehaviour {
	public enum startEnum	{Work, Delay}
	public enum workEnum	{Destoy, Shift}
	
	public startEnum		startType;
	public workEnum 		workType;
	
	private GameObject		hero;
	private float			_delay;

	public float 			delay = 2;
	public float 			powerSolid = 1;
	public float 			powerLiquid = 2;

	private string[]		animName = new string[]{"pressStart", "pressOn", "pressOff"};

	private Vector3			_force = Vector3.zero;
	
	
	
	private void Start () {
		// Double speed also halves the time in which OnTriggerEnter accepts a hit.
		animation[animName[1]].speed = 2;

		if(startType == startEnum.Delay)
			_delay = Time.time + (delay)*0.5f;
		else
			Now();
	}
	
	private void Update () {
		if(_delay > Time.time)
			return;
		
		Now();
	}
	
	private void OnTriggerEnter(Collider collider) {
		if(!animation.IsPlaying(animName[1]) || Hero.type == GlobalGameEnum.heroEnum.Aero)
			return;
		
		hero = collider.gameObject;
		
		// With a z rotation of 0, this gives (0, 1), which becomes (0, -200) below, a push
		// straight down; z is never set, so it stays 0.
		_force.y = Mathf.Sin(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);	
		_force.x = Mathf.Cos(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);	
		_force *= -200;


		if(Hero.type == GlobalGameEnum.heroEnum.Solid)
		{
			Vector3 dir = _force.normalized;
			// Drag of 1000 is what PullObject's magnet sets on a Solid hero; if something lies
			// within 5 units along the push, the held hero dies.
			if(hero.rigidbody.drag == 1000 && Physics.Raycast(hero.transform.position, dir, 5))
			{
				hero.GetComponent<Hero>().Death();
			}
			else
			{
				hero.rigidbody.drag = 1;
				hero.rigidbody.AddForce(_force*powerSolid);
			}
		}
		else
		{
			hero.rigidbody.AddForce(_force*powerLiquid);
		}
	}
	
	private void Now() {
			animation.Play(animName[1]);
			animation.PlayQueued(animName[2]);
			
			_delay = Time.time + delay;
	}
}
