/*
 * Sends the hero to targets[_counter] while the inherited cycle has this pad working. Process
 * steps through the targets in order and Messy picks one at random, either after each use or every
 * changeTime seconds. The pad shows the colour of its current target, or its own colour if it has
 * no targets. The static isActive and _counterOff are shared by every pad: a teleport switches all
 * pads off until two hero exits are counted.
 */
using UnityEngine;

public class Teleport : StandardObject {
	public enum typeEnum		{Process, Messy}
	public enum changeEnum		{Contact, Timer}
	public enum colorEnum		{Green, Blue, Yellow}
	
	public typeEnum 			type;
	public changeEnum 			change;
	public float 				changeTime;
	public Teleport[] 			targets;
	public colorEnum			color;
	public Material[] 			material;

	private int 				_counter;
	private float 				_changeTime;
	private MeshRenderer 		mesh;

	public static bool isActive = true;
	private static int _counterOff = 0;
	
	

	protected override void Init () {
		mesh = GetComponent<MeshRenderer>();
		
		// All four fx children must exist, or FindChild returns null and .gameObject throws.
		_particle = new GameObject[]{transform.FindChild("fx1").gameObject, transform.FindChild("fx2").gameObject, transform.FindChild("fx3").gameObject, transform.FindChild("fx4").gameObject};
		
		// Materials are indexed by colorEnum, so the array needs one entry per colour, in enum
		// order.
		if(targets.Length == 0)
			mesh.material = material[(int)color];
		else
			SetColor();
	}

	private void LateUpdate()
	{
		// In Timer mode the destination changes every changeTime seconds even without contact; a
		// pad with no targets has none to change.
		if(change == changeEnum.Timer && targets.Length != 0) {
			if(_changeTime > Time.time)
				return;
			
			_changeTime = Time.time + changeTime;
			ChoiceTarget();
		}
	}
	
	private void OnTriggerEnter(Collider collider) {

		if((collider.gameObject.tag == "Hero") && (_itWorks == true) && (isActive == true)&& targets.Length != 0) {
			SelectTypeOfHero.work = isActive = false;
			collider.gameObject.transform.position = targets[_counter].transform.position;
			// The speed is kept but redirected along gravity: a sideways speed of 5 leaves the
			// target pad as a fall at speed 5.
			collider.gameObject.rigidbody.velocity = Physics.gravity.normalized * collider.gameObject.rigidbody.velocity.magnitude;

			ChoiceTarget();
		}
	}
	private void OnTriggerExit(Collider collider) {
		
		if (collider.gameObject.tag == "Hero")
		{
			// The count covers exits from any pad: usually the source pad as the hero is moved
			// away, then the target pad as it walks off. This keeps the target pad from firing as
			// the hero lands.
			_counterOff++;
			if(_counterOff == 2)
			{
				_counterOff = 0;
				SelectTypeOfHero.work = isActive = true; 
			}
			
		}
	}
	
	private void ChoiceTarget() {
		if(type == typeEnum.Process){
			_counter++;

			// With 3 targets, the counter goes 0, 1, 2, then back to 0.
			if(_counter == targets.Length) {
				_counter = 0;
			}
		}
		else {
			Random.seed = (int)System.DateTime.Now.Ticks % int.MaxValue;
			// The integer range excludes its upper bound, so this gives a valid index from 0 to
			// Length − 1.
			_counter = Random.Range(0, targets.Length);
		}
		
		SetColor();
	}
	
	private void SetColor() {
		mesh.material = material[(int)targets[_counter].color];
	}
	
	private void OnDrawGizmosSelected (){
		if(targets.Length == 0)
			return;

		Gizmos.color = Color.red;
		for(int i = 0; i < targets.Length; i++){
			Gizmos.DrawLine(this.transform.position, targets[i].transform.position);
		}
	}	
}
