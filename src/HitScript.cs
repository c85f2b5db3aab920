using UnityEngine;

public class HitScript : MonoBehaviour {

	// A bull's hit starts the attack, the energy drain, the bone names and the turn to the clown.
	void OnTriggerEnter (Collider collider) {
		if (collider.transform.root.tag == "Bull") {
			BullAnimChange.hitting = true;
			BullAnimChange1.hitting = true;
			PlayerPrefs.SetInt("Healthbar", 1);
			PlayerPrefs.SetInt("bonenames", 1);
			PlayerPrefs.SetInt("targetplayer", 1);
		}
	}
	
}
