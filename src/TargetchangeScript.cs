/*
 * Each frame points UserControlAI at player while the targetplayer preference is 0 and at clone
 * otherwise; a switch to clone is undone after resettime seconds.
 */
using UnityEngine;
using RootMotion.Demos;
public class TargetchangeScript : MonoBehaviour {

	public Transform player;
	public Transform clone;
	public float resettime = 5f;

	// Use this for initialization
	void Start () {
		resettoplayer();
		// resettoplayer has just set targetplayer to 0, so Start always picks player.
		if (PlayerPrefs.GetInt("targetplayer") == 0) {
			GetComponent<UserControlAI>().moveTarget = player;
		}
		
		else {
			GetComponent<UserControlAI>().moveTarget = clone;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (PlayerPrefs.GetInt("targetplayer") == 0) {
			GetComponent<UserControlAI>().moveTarget = player;
		}

		else {
			GetComponent<UserControlAI>().moveTarget = clone;
			// The resettoplayer flag keeps one pending reset per switch to clone.
			if (PlayerPrefs.GetInt("resettoplayer") == 0) {
				PlayerPrefs.SetInt("resettoplayer", 1);
				Invoke("resettoplayer", resettime);
			}
		}

	}

	void resettoplayer () {
		PlayerPrefs.SetInt("targetplayer", 0);
		PlayerPrefs.SetInt("resettoplayer", 0);
	}
}
