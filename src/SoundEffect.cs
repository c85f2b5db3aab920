/*
 * Applies the saved audio settings at scene start. BGM and AllSounds are active when
 * "BackgroundMusic" and "sfx" are 0, which is also what an unset key returns.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour {

	public GameObject AllSounds;

	public GameObject BGM;

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("BackgroundMusic")==0){
			BGM.SetActive(true);
		}else{
			BGM.SetActive(false);
		}



		if (PlayerPrefs.GetInt ("sfx") == 0) {
						AllSounds.SetActive (true);
				} else {
						AllSounds.SetActive (false);
				}
	}
	
}
