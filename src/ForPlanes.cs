/*
 * Hides this object's mesh on start, then removes this component.
 */
using UnityEngine;

public class ForPlanes : MonoBehaviour {
	void Start () {
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		Destroy(this);
	}
}
