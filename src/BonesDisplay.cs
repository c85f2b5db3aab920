/*
 * Once other code sets the PlayerPrefs key "bonenames" to 1, this keeps a scream playing and
 * spawns one text label per part name, one second apart, in array order.
 */
using UnityEngine;

public class BonesDisplay : MonoBehaviour {
    public AudioSource characteraudiosource;
    public AudioClip screaming;
    public GameObject treDText;
    public string[] partnames;
	// Use this for initialization
	void Start () {
		
		
		
		// PlayerPrefs persist between sessions, so the counters are reset here on every start.
		PlayerPrefs.SetInt("displaycount", 0);
        PlayerPrefs.SetInt("displayNameNo", 0);
        PlayerPrefs.SetInt("bonenames", 0);
		
	}

    // Update is called once per frame
    void Update() {
        if (PlayerPrefs.GetInt("bonenames") == 1) {
            if (!characteraudiosource.isPlaying) {
                characteraudiosource.PlayOneShot(screaming, 0.5F);
            }
            // displaycount works as a lock: 1 means a DisplayNames call is pending, so only one
            // Invoke is queued at a time.
            if (PlayerPrefs.GetInt("displaycount") == 0 ){
                PlayerPrefs.SetInt("displaycount", 1);
                Invoke("DisplayNames", 1);
            }
        }
    }


    void DisplayNames() {
        if (PlayerPrefs.GetInt("displayNameNo") < partnames.Length) {
            GameObject treDTextclone;
            treDTextclone = Instantiate(treDText, new Vector3(481.7F, 0, 0), treDText.transform.rotation) as GameObject;
            treDTextclone.transform.GetChild(0).GetComponent<UILabel>().text = "" + partnames[PlayerPrefs.GetInt("displayNameNo")];
            PlayerPrefs.SetInt("displayNameNo", PlayerPrefs.GetInt("displayNameNo") + 1);
            // Releasing the lock lets Update queue the next name. After the last name this branch
            // is skipped, displaycount stays 1 and spawning stops; three names spawn labels for
            // indexes 0, 1 and 2.
            PlayerPrefs.SetInt("displaycount", 0);
        }
    }
	
}
