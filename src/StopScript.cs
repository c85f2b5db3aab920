/*
 * When an object whose root is tagged Bull enters, clears menuwalk, sets the shared hitting flag
 * and disables this trigger.
 */
using UnityEngine;

public class StopScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<BoxCollider>().enabled = true;
	}

	void OnTriggerEnter (Collider collider) {
		if (collider.transform.root.tag == "Bull") {
			PlayerPrefs.SetInt("menuwalk", 0);
			BullMenuAnimChange.hitting = true;
			GetComponent<BoxCollider>().enabled = false;
		}
	}
	
}
