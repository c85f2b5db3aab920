/*
 * While the static hitting flag is true, plays the attack loop. After stoppingtime seconds it
 * clears the flag and disables the character's AI, then enables it again Startingtime seconds
 * later.
 */
using UnityEngine;

public class BullAnimChange1 : MonoBehaviour {
    public static bool hitting;
	public GameObject charactercontrol;
    private Animator anim;
	public float stoppingtime=10.0f;
	public float Startingtime=3.0f;
    // Use this for initialization
    void Start () {
		// hitting is not reset here, so a static value left true earlier carries into the first
		// frame.
		PlayerPrefs.SetInt("hitstop",0);
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	if (hitting) {
          anim.Play("Run Attack Loop");
		if(PlayerPrefs.GetInt("hitstop")==0)
		{
			PlayerPrefs.SetInt("hitstop",1);
			Invoke("hitstopmethod",stoppingtime);
		}
		}
		else{anim.Play("Run");}
	}
	void hitstopmethod()
	{
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI>().enabled=false;
		hitting=false;
		Invoke("hitsStartmethod",Startingtime);
	}
	void hitsStartmethod()
	{
		PlayerPrefs.SetInt("hitstop",0);
		PlayerPrefs.SetInt("Bloodsplat",0);
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI>().enabled=true;
	}
}
