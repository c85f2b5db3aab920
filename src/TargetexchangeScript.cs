/*
 * Reads the same targetplayer preference with the opposite mapping: 0 sends UserControlAI toward
 * clone, any other value toward player, checked at Start and every frame.
 */
using UnityEngine;
using RootMotion.Demos;

public class TargetexchangeScript : MonoBehaviour {

	public Transform player;
	public Transform clone;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt("targetplayer") == 0) {
			GetComponent<UserControlAI>().moveTarget = clone;
		}

		else {
			GetComponent<UserControlAI>().moveTarget = player;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("targetplayer") == 0) {
			GetComponent<UserControlAI>().moveTarget = clone;
		}
		
		else {
			GetComponent<UserControlAI>().moveTarget = player;
		}


	}

	
}
