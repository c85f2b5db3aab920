/*
 * Counts a round down from timeLeft seconds and, once the Healthbar preference is 1, drains health
 * toward zero; whichever ends first calls GameOver, which stops Update, hides the in-game UI and
 * shows one ad, and three seconds later Resultshow shows the loss screens if health ran out or the
 * win screens otherwise.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {

	public GameObject Ads;
	public GameObject AllSounds;
	public GameObject BGM;
	public GameObject Bonesdisplay;
	public GameObject Energybar;
	public GameObject RateButton;

	public UILabel TimeLeft;
	public GameObject Player;
	public GameObject Bull1;
	public GameObject Bull2;
	public GameObject clown1;
	public GameObject Win;
	public GameObject Loose;
	public GameObject Win1;
	public GameObject Loose1;
	public AudioSource screamingaudio;
	public AudioClip screaming;
	public AudioClip heavybreath;
	public GameObject InGameUI;
	public GameObject Loading;


	public float health = 100f;
	public float healthslidevalue = 1f;

	
	public float timeLeft = 30f;
	

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt("AdDisplay", 0);
		PlayerPrefs.SetInt("GameOver", 0);
		Loading.SetActive(false);
		RateButton.SetActive(false);
		Bonesdisplay.SetActive(true);
		Energybar.GetComponent<UISprite>().fillAmount = 1;
		PlayerPrefs.SetInt("Healthbar", 0);
	}
	
	// Update is called once per frame
	void Update () {

		// Health drops 50 per second, so from 100 the bar empties in about two seconds; the check
		// uses last frame's healthslidevalue, so GameOver comes on the frame after it reaches
		// zero.
		if (PlayerPrefs.GetInt("Healthbar") == 1) {

			if (healthslidevalue > 0f) {
				health -= 50f * Time.deltaTime;
			}
			
			else {
				GameOver();
			}
			healthslidevalue = health / 100;
			Energybar.GetComponent<UISprite>().fillAmount = healthslidevalue;
		}

		else {

		}

		timeLeft -= Time.deltaTime;
		// Mathf.Round shows whole seconds, e.g. 29.6 displays as 30.
		TimeLeft.text = "" + Mathf.Round(timeLeft);
		
		if (timeLeft < 0f ) {
			TimeLeft.text = "0";
			GameOver();
		}

	}

	void GameOver() {

		// The game is over: Update stops, so the timer and the energy drain stop and this runs once.
		enabled = false;
		InGameUI.SetActive(false);
		Bonesdisplay.SetActive(false);
		Invoke("Resultshow", 3f);

		if (PlayerPrefs.GetInt("GameOver") == 0) {

			
			Loading.SetActive(true);

		}

		// This flag spawns one ad.
		if (PlayerPrefs.GetInt("AdDisplay") == 0) {

			Instantiate(Ads, Ads.transform.position, Ads.transform.rotation);
			PlayerPrefs.SetInt("AdDisplay", 1);

		}

	}

	void Resultshow ()
	{
		// Setting GameOver to 1 keeps a later GameOver call from showing Loading again.
		PlayerPrefs.SetInt("GameOver", 1);
		Loading.SetActive(false);
		// Losing needs health at or below zero, stored as result 1; a round that ends on the timer
		// with any health left is a win, stored as result 0.
		if (healthslidevalue <= 0f) {
				PlayerPrefs.SetInt("result", 1);
				Player.SetActive(false);
				Bull1.SetActive(false);
				Bull2.SetActive(false);
				clown1.SetActive(false);
				Win.SetActive(false);
				Loose.SetActive(true);
	
				Win1.SetActive(false);
				Loose1.SetActive(true);
				AllSounds.SetActive(false);
				BGM.SetActive(false);

			// The rate button appears only while the rated preference is 0.
			if (PlayerPrefs.GetInt("rated") == 0) {

				RateButton.gameObject.SetActive(true);
			}
			
			else {
				RateButton.gameObject.SetActive(false);
			}

			}

			else {
			PlayerPrefs.SetInt("result", 0);
				Player.SetActive(false);
				Bull1.SetActive(false);
				Bull2.SetActive(false);
				clown1.SetActive(false);
				Win1.SetActive(true);
				Loose1.SetActive(false);

				Win.SetActive(true);
				Loose.SetActive(false);
				AllSounds.SetActive(false);
				BGM.SetActive(false);

			if (PlayerPrefs.GetInt("rated") == 0) {

				RateButton.gameObject.SetActive(true);
			}
			
			else {
				RateButton.gameObject.SetActive(false);
			}

			}



		}

}
