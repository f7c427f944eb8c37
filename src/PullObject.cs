/*
 * Applies the pull of a fan, vacuum or magnet to the hero while the shared StandardObject cycle
 * has it working. Init fills the particles, clips and per-hero-type powers for the chosen kind.
 * OnTriggerStay calls CalculatForce to get a direction, the current power and the distance, then
 * pushes with a strength that falls off linearly with distance. The magnet does not push: it
 * parents the Solid hero to itself, drags it toward a point under the magnet, and sets a drag
 * value that Press checks.
 */
using UnityEngine;

public class PullObject : StandardObject {
	public GlobalGameEnum.pullEnum	type;

	private float					_currentDistance;
	private float[]					_power;
	private float					_currentPower;
	private GameObject				_target;
	private Vector3					_force;

	public float 					powerLiquidFan = 0.4f;
	public float 					powerAeroFan = 0.8f;
	
	public float 					powerLiquidVacuum = 0.1f;
	public float 					powerAeroVacuum = 0.2f;


	private float 					_distance = 2;
	
	
	protected override void Init () {
		_force = Vector3.zero;
		
		switch (type) {
		case GlobalGameEnum.pullEnum.Fan:
			_particle = new GameObject[]{transform.FindChild("fx").gameObject};
			_animationName = new string[]{"fan_opening", "fan_work", "fan_close"};
			// CalculatForce indexes this array by (int)Hero.type, and the first slot is 0, so the
			// hero type that casts to 0 gets no push.
			_power  = new float[]{0, powerLiquidFan, powerAeroFan};
			_animationObject = new Animation[]{animation};
			break;
		case GlobalGameEnum.pullEnum.Magnet:
			// The magnet has no clips, so AnimationStart returns at once and only its two particle
			// children follow the cycle.
			_particle = new GameObject[]{transform.FindChild("fx1").gameObject, transform.FindChild("fx2").gameObject};
			break;
		case GlobalGameEnum.pullEnum.Vacuum:
			_particle = new GameObject[]{transform.FindChild("fx").gameObject};
			_power  = new float[]{0, powerLiquidVacuum, powerAeroVacuum};
			_animationObject = new Animation[]{animation};
			// The vacuum's falloff reaches zero at 4 units instead of the default 2.
			_distance = 4;
			break;	
		}
	}
	
	private void OnTriggerStay(Collider collider) {
		if(_itWorks && collider.gameObject.tag == "Hero") {
			_target = collider.gameObject;
			
			switch (type) {
			case GlobalGameEnum.pullEnum.Fan:
			case GlobalGameEnum.pullEnum.Vacuum:
				if(Hero.type != GlobalGameEnum.heroEnum.Solid) {
					CalculatForce();

					// Strength is power × (100 − 100·d/_distance); for a liquid hero 0.5 units
					// from a fan, this is 0.4 × (100 − 25) = 30, and it reaches 0 at _distance.
					_target.rigidbody.AddForce(_force.normalized * _currentPower * (100 - 100* _currentDistance/_distance));

					if(type == GlobalGameEnum.pullEnum.Vacuum) {
						// A vacuum destroys the hero object once it gets within 0.5 units of the
						// centre.
						if(_currentDistance < 0.5f)
							Destroy(_target);
					}
					else
						Hero.dopAnimation = GlobalGameEnum.heroAnimDopEnum.fan;
				}
				break;
				
			case GlobalGameEnum.pullEnum.Magnet:
				if(Hero.type == GlobalGameEnum.heroEnum.Solid) {
	
					// The sound plays only on the first frame, because the parent matches from
					// then on.
					if(_target.transform.parent != transform.parent)
						SoundController.SoundPlay(SoundController.soundName.magnet);
					
					
					_target.transform.parent = transform.parent;
					Vector3 pos = transform.position;
					pos.y -= 0.4f;
					// Each frame the hero moves 5 * deltaTime of the gap toward a point 0.4 below
					// the magnet, along the world's axes as the gap is measured.
					_target.transform.Translate((pos - _target.transform.position)*Time.deltaTime*5, Space.World);
					_target.transform.rotation = transform.parent.rotation;
					// Press reads this drag of 1000 to decide whether to kill the hero instead of
					// pushing it.
					_target.rigidbody.drag = 1000;
				}
				
				break;
			}
		}
	}
	
	private void OnTriggerExit(Collider collider) {
		// The fan case sets dopAnimation, so leaving it resets the value; magnet contact never
		// sets it.
		if(collider.gameObject.tag == "Hero" && type != GlobalGameEnum.pullEnum.Magnet && Hero.type != GlobalGameEnum.heroEnum.Solid)
			Hero.dopAnimation = GlobalGameEnum.heroAnimDopEnum.off;
	}

	private void CalculatForce() {
		switch (type) {
		case GlobalGameEnum.pullEnum.Fan:
			// Only a yaw of 0 or 180 updates the direction. For z = 30, yaw 0 gives an angle of
			// 120°, which is (−0.5, 0.87), and yaw 180 gives 60°, which is (0.5, 0.87): mirrored
			// in x. Any other yaw keeps the previous direction.
			float angle = Mathf.Round(transform.rotation.eulerAngles.y);
			
			if(angle == 0) {
				_force.y = Mathf.Sin(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);	
				_force.x = Mathf.Cos(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);
			} 
			else if(angle == 180) {
				_force.y = Mathf.Sin(((90 - transform.rotation.eulerAngles.z)*Mathf.PI)/180);	
				_force.x = Mathf.Cos(((90 - transform.rotation.eulerAngles.z)*Mathf.PI)/180);	
			}
			break;
			
		case GlobalGameEnum.pullEnum.Magnet:	
			_force.y = Mathf.Sin(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);	
			_force.x = Mathf.Cos(((transform.rotation.eulerAngles.z + 90)*Mathf.PI)/180);
			_force *= -1;
			break;
		case GlobalGameEnum.pullEnum.Vacuum:
			// The angle of the vector from the hero to the vacuum, so the unit force points toward
			// the vacuum's centre.
			float a = Mathf.Atan2(transform.position.y - _target.transform.position.y, transform.position.x - _target.transform.position.x);
			_force.y = Mathf.Sin(a);
			_force.x = Mathf.Cos(a);
			break;	
		}
		
		_currentPower = _power[(int)Hero.type];
		_currentDistance =  Vector3.Distance(_target.transform.position, transform.position);
	}
}
