/*
 * Controls audio settings, scene loading and store links from menu and pause screens. Music and
 * sound effects each persist as a PlayerPrefs int, "BackgroundMusic" and "sfx", where 0 means on,
 * so both start on while the keys are unset. Start and both branches of Pausegame make the audio
 * objects and the on/off sliders match the stored values, and MusicOn and SoundOn flip those
 * values. Continue updates level progress before returning to "Level Scene".
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour {

	public string LevelName;



	public string url;
	public string moregame;

	public GameObject MusicOnslider;
	public GameObject MusicOffSlider;
	public GameObject SoundOnSlider;
	public GameObject SoundoffSlider;
	public GameObject AllSounds;
	public GameObject BGM;
	public GameObject InGameUi;
	// Use this for initialization
	void Start () {
		
	Debug.Log ("HighestLevelCount"+PlayerPrefs.GetInt("HighestLevelCount"));
	Debug.Log ("levelno"+PlayerPrefs.GetInt("levelno"));


		if(PlayerPrefs.GetInt("BackgroundMusic")==0){
			MusicOnslider.SetActive(true);
			MusicOffSlider.SetActive(false);
			BGM.SetActive(true);
		}else{
			BGM.SetActive(false);
			MusicOnslider.SetActive(false);
			MusicOffSlider.SetActive(true);
		}
		
		
		
		if (PlayerPrefs.GetInt ("sfx") == 0) {
			AllSounds.SetActive(true);
			SoundOnSlider.SetActive(true);
			SoundoffSlider.SetActive(false);
		} else {
			AllSounds.SetActive(false);
			SoundOnSlider.SetActive(false);
			SoundoffSlider.SetActive(true);
		}
	}
	
	/// <summary>
	/// Acts as a toggle: it flips the stored value and swaps which slider is shown, so one button
	/// serves both states.
	/// </summary>
	public void MusicOn(){

		if(PlayerPrefs.GetInt("BackgroundMusic")==1){
			BGM.SetActive(true);
			MusicOnslider.SetActive(true);
			MusicOffSlider.SetActive(false);
			PlayerPrefs.SetInt("BackgroundMusic", 0);
		}else{
			BGM.SetActive(false);
			MusicOnslider.SetActive(false);
			MusicOffSlider.SetActive(true);
			PlayerPrefs.SetInt("BackgroundMusic", 1);
		}


	}
	
	public void MusicOff(){
	}
	
	
	/// <summary>
	/// Uses the same toggle pattern as MusicOn, applied to "sfx" and AllSounds.
	/// </summary>
	public void SoundOn(){

		if (PlayerPrefs.GetInt ("sfx") == 1) {
			AllSounds.SetActive(true);
			SoundOnSlider.SetActive(true);
			SoundoffSlider.SetActive(false);
			PlayerPrefs.SetInt ("sfx", 0);
		} else {
			AllSounds.SetActive(false);
			SoundOnSlider.SetActive(false);
			SoundoffSlider.SetActive(true);
			PlayerPrefs.SetInt ("sfx", 1);
		}


	}
	
	/// <summary>
	/// Turns sound effects back on from the "off" slider.
	/// </summary>
	public void SoundOff(){

		AllSounds.SetActive(true);
		SoundOnSlider.SetActive(true);
		SoundoffSlider.SetActive(false);
		PlayerPrefs.SetInt ("sfx", 0);
	}
	
	public void SoundClose(){
	}
	
	public void PlayButton(){
		Application.LoadLevel(LevelName);
	}
	
	
	public void RateButton(){
		Application.OpenURL(url);
	}		

	/// <summary>
	/// Records 1 in "rated" before opening url.
	/// </summary>
	public void RateOnceButton(){
		PlayerPrefs.SetInt("rated",1);
		Application.OpenURL(url);
	}	
	
	public void MoreButton(){
		Application.OpenURL(moregame);
	}
	
	/// <summary>
	/// A timeScale of 0 marks the paused state. Unpausing restores 1 and shows InGameUi, while
	/// pausing hides it and sets 0 last. Both branches resync the audio objects and sliders with
	/// the preferences, so changes made with the toggles show up.
	/// </summary>
	public void Pausegame(){
		if(Time.timeScale==0){
		Time.timeScale=1;
		InGameUi.SetActive(true);
			if(PlayerPrefs.GetInt("BackgroundMusic")==0){
				MusicOnslider.SetActive(true);
				MusicOffSlider.SetActive(false);
				BGM.SetActive(true);
			}else{
				BGM.SetActive(false);
				MusicOnslider.SetActive(false);
				MusicOffSlider.SetActive(true);
			}
			
			
			
			if (PlayerPrefs.GetInt ("sfx") == 0) {
				AllSounds.SetActive(true);
				SoundOnSlider.SetActive(true);
				SoundoffSlider.SetActive(false);
			} else {
				AllSounds.SetActive(false);
				SoundOnSlider.SetActive(false);
				SoundoffSlider.SetActive(true);
			}

		}else{
			InGameUi.SetActive(false);
			if(PlayerPrefs.GetInt("BackgroundMusic")==0){
				MusicOnslider.SetActive(true);
				MusicOffSlider.SetActive(false);
				BGM.SetActive(true);
			}else{
				BGM.SetActive(false);
				MusicOnslider.SetActive(false);
				MusicOffSlider.SetActive(true);
			}
			
			
			
			if (PlayerPrefs.GetInt ("sfx") == 0) {
				AllSounds.SetActive(true);
				SoundOnSlider.SetActive(true);
				SoundoffSlider.SetActive(false);
			} else {
				AllSounds.SetActive(false);
				SoundOnSlider.SetActive(false);
				SoundoffSlider.SetActive(true);
			}
			Time.timeScale=0;
		}
	}
	
	/// <summary>
	/// On a result of 0 this unlocks the next level, capped at 19, but only when the level just
	/// played is the highest unlocked; replaying an older level changes nothing.
	/// </summary>
	public void Continue(){
		if (PlayerPrefs.GetInt ("result") == 0) {
						if (PlayerPrefs.GetInt ("HighestLevelCount") < 19) {
								// For example, with HighestLevelCount at 3, finishing levelno 3
								// raises it to 4, while finishing levelno 2 leaves it at 3.
								if (PlayerPrefs.GetInt ("levelno") == PlayerPrefs.GetInt ("HighestLevelCount")) {
										PlayerPrefs.SetInt ("HighestLevelCount", PlayerPrefs.GetInt ("HighestLevelCount") + 1);
								}
								Application.LoadLevel ("Level Scene");


						} else {
			Application.LoadLevel ("Level Scene");
		}
		} else {
						// Any other result returns to "Level Scene" without changing progress.
						Application.LoadLevel ("Level Scene");		
				}


		
		
	}	
}
