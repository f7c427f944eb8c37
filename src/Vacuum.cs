/*
 * Suction used with the StandardObject cycle. While it works, it pulls a hero that is not Solid
 * toward its centre with a strength that rises as the hero gets closer. An Aero hero loses gravity
 * on entry, and horizontal velocity is cleared on exit.
 */
using UnityEngine;

public class Vacuum : StandardObject {
		
	public GameObject particle;	
	public float liquidPower = 1;
	public float aeroPower = 2;
	private GameObject	_target;
	
	protected override void Init() {
		_particle = new GameObject[1];
		_particle[0] = particle;
	}
	
	private void OnTriggerEnter(Collider collider) {
		if(_itWorks && collider.gameObject.tag == "Hero" && Hero.type == GlobalGameEnum.heroEnum.Aero) {
			collider.gameObject.rigidbody.useGravity = false;
		}
	}

	private void OnTriggerStay(Collider collider) {
		if(_itWorks && collider.gameObject.tag == "Hero" && Hero.type != GlobalGameEnum.heroEnum.Solid) {
			_target = collider.gameObject;
			float power = Hero.type == GlobalGameEnum.heroEnum.Liquid ? liquidPower : aeroPower;
			Vector3 dir = (transform.position - _target.transform.position).normalized;

			// Force is 7 × direction × (power / distance) × collider height × 2; with power 1,
			// distance 2 and size.y 3, its strength is 7 × 0.5 × 6 = 21.
			Vector3 force = 7*dir*(power/ Vector3.Distance(transform.position, _target.transform.position ))* gameObject.GetComponent<BoxCollider>().size.y*2;
			_target.rigidbody.AddForce(force);
		}	
	}
	
	private void OnTriggerExit(Collider collider) {
		if(_itWorks && collider.gameObject.tag == "Hero" && Hero.type != GlobalGameEnum.heroEnum.Solid) {
			_target = collider.gameObject;
			// Only the vertical speed is kept, so the hero does not drift sideways after the pull
			// ends.
			_target.rigidbody.velocity = new Vector3(0, _target.rigidbody.velocity.y, 0);
		}	
	}
}
