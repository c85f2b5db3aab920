/*
 * Every frame, checks the "7_balls" preference: at 1 it hides Lock and shows the play button with
 * the 7-ball texture, otherwise the buy button with the 5-ball texture.
 */
using UnityEngine;

public class BuyScript : MonoBehaviour {

	public Texture play7ball;
	public Texture play5ball;
	public GameObject Lock;
	public GameObject buy;
	public GameObject play;
	public Renderer rend;
	void Start () {
	rend=GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("7_balls")==1){
			Lock.SetActive(false);
			rend.material.mainTexture = play7ball ;
			play.SetActive(true);
			buy.SetActive(false);
		}else{
			rend.material.mainTexture = play5ball ;
			play.SetActive(false);
			buy.SetActive(true);
		}
	}
}
