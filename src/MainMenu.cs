/*
 * Loads the scene named in levelname when NextLevel is called.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public string levelname;



	public void NextLevel(){
	Application.LoadLevel(levelname);
	}
}
