using UnityEngine;
using RootMotion.Demos;

public class TargetIntroScript : MonoBehaviour {

	public Transform player;
	// Use this for initialization
	void Start () {
		// Barney_Hips must exist at Start; Find returns null otherwise.
		player = GameObject.Find("Barney_Hips").transform;
		resettoplayer();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Without Barney_Hips the AI keeps its last target.
		if (GameObject.Find("Barney_Hips") != null) {
			player = GameObject.Find("Barney_Hips").transform;
			GetComponent<UserControlAI>().moveTarget = player;

		}

	}

	void resettoplayer () {
		GetComponent<UserControlAI>().moveTarget = player;
	}



}
