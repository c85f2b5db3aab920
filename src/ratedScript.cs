using UnityEngine;

public class ratedScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		if(PlayerPrefs.GetInt("rated") == 0)
		{
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(false);
		}
	}
	// Update is called once per frame
	void Update () {
		// Update stops once the object is inactive, so it never reactivates itself.
		if(PlayerPrefs.GetInt("rated") == 0)
		{
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(false);
		}
		
	}
}
