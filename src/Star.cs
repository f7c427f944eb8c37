/*
 * A pickup that is collected once on a hero touch. It disables its collider and marks itself dead,
 * adds score, plays its delete clip, starts a burst effect and removes its idle effect. The object
 * is destroyed after the burst particles' maxEnergy seconds.
 */
using UnityEngine;

public class Star : MonoBehaviour {
	private GameObject		_fx;
	private GameObject		_fxOff;
	private bool			_isDead;
	private int 			_counter;
	
	public bool IsDead {
		get { return _isDead; }
	}
	
	private void Start () {
		_fx = transform.FindChild("StarFx").gameObject;
		_fxOff = transform.FindChild("StarFxOff").gameObject;
	}

	private void Update () {
		// After the burst is turned on, the first Update raises _counter to 1 and the second
		// Update stops the emission.
		if(_counter == 1)
			_fxOff.particleEmitter.emit = false;
		if(_fxOff.particleEmitter.emit)
			_counter ++;
	}

	private void OnTriggerEnter(Collider collider) {
		if(collider.gameObject.tag == GlobalGameEnum.objectTag.Hero.ToString() && !_isDead) {

		GetComponent<Collider>().enabled = false;
		_isDead = true;
			// An object named "star" counts as energy worth 444; any other name is recorded as the
			// collection element and is worth 600.
			if (name == "star"){
				FinishPoint.energyCollected++;
				Camera.main.GetComponent<Scores>().totalScore += 444;
				transform.FindChild("body").animation.Play("starDelete");
				Destroy(gameObject, _fxOff.particleEmitter.maxEnergy);
			} else {
				FinishPoint.collectionElementCollected = gameObject.transform.name;
				Camera.main.GetComponent<Scores>().totalScore += 600;
				transform.FindChild("body").animation.Play("CollectionItemDelete");
				Destroy(gameObject, _fxOff.particleEmitter.maxEnergy);
			}
			_fxOff.particleEmitter.emit = true;
			Destroy(_fx);
		}
	}
}
