using UnityEngine;

/// <summary>
/// Removes its own object 1.2 seconds after it starts.
/// </summary>
public class SelfDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	Invoke ("destroyobject",1.2f);
	}
	

	void destroyobject(){
		Destroy (gameObject);
	}
}
