/*
 * Points the AI walker at Target on start and swaps the bull's animation between a run and a
 * one-shot attack loop, driven by the static hitting flag; StartRun clears the flag and retargets
 * the walker to menuTarget.
 */
using UnityEngine;

public class BullMenuAnimChange : MonoBehaviour {
	public GameObject Target;
	
	public GameObject menuTarget;
	/// <summary>
	/// Static, so every instance of this script shares the same flag.
	/// </summary>
	public static bool hitting;
	public GameObject charactercontrol;
	public float stoppingtime = 10f;
	private Animator anim ;

	void Start () {
		PlayerPrefs.SetInt ("menuwalk",0);
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI> ().moveTarget = Target.transform ;
		anim = GetComponent<Animator>();
		} 
	void Update () {
		if (hitting == true) {
			// The "menuwalk" preference lets the attack clip start only once; Start resets it to 0
			// and StartRun leaves it at 1.
			if(PlayerPrefs.GetInt("menuwalk")==0){
				PlayerPrefs.SetInt("menuwalk",1);
			anim.Play ("Run Attack Loop");
			}
		} else {
			anim.Play ("Run");
		}
	
	}
	public void StartRun(){
		hitting = false;
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI> ().enabled=true;
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI> ().moveTarget = menuTarget.transform ;
	}
}
