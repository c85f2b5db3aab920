using UnityEngine;

/// <summary>
/// Shows the instructions panel on start and hides it once timer counts down past zero or when
/// closed.
/// </summary>
public class InstructionsScript : MonoBehaviour {

	public GameObject Instructions;
	public float timer;
	public bool stoptimer;

	// Use this for initialization
	void Start () {
		stoptimer = true;
		Instructions.SetActive(true);

	}


	public void InstructionClose(){
		Instructions.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	// stoptimer makes the countdown run only once; a timer set to zero or below hides the panel on
	// the first frame.
	if(stoptimer==true)	{
		timer -= Time.deltaTime;
	
		if (timer<0)
		{
				
			stoptimer=false;
			Instructions.SetActive (false);
		}
				}
	}
}
