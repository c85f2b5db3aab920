/*
 * On level 0 only, shows the movement hint from one to four seconds and the camera hint from four
 * to seven, then hides both.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour {
	public GameObject movementtuts;
	public GameObject cameratuts;
	// Use this for initialization
	void Start () {
		// Other levels keep both hints hidden.
		movementtuts.SetActive(false);
		cameratuts.SetActive(false);
		if(PlayerPrefs.GetInt("levelno") == 0) {
		Invoke("tuts", 1f);
		}
	}

	void tuts () {
		movementtuts.SetActive(true);
		cameratuts.SetActive(false);
		Invoke("Tuts2", 3f);
	}
	
	void Tuts2 () {
		movementtuts.SetActive(false);
		cameratuts.SetActive(true);
		Invoke("Tuts3", 3f);
	}

	void Tuts3 () {
		movementtuts.SetActive(false);
		cameratuts.SetActive(false);
	}
}
