/*
 * Switches a bull's Animator between running and attacking using the static hitting flag, and
 * swaps its audio to match the current state. When hitting turns true, the attack plays for
 * stoppingtime seconds. Then hitting is cleared and the character's AI control is disabled for
 * Startingtime seconds before it is enabled again. The PlayerPrefs key "hitstop" ensures only one
 * such cycle is timed at once.
 */
using UnityEngine;

public class BullAnimChange : MonoBehaviour {
    public AudioClip BullRunning;
    public AudioClip Bullroaring;
    public AudioSource bullaudiosource;
    public AudioSource characteraudiosource;
    /// <summary>
    /// Public and static, so other code can set it through the class name, and every instance
    /// shares it.
    /// </summary>
    public static bool hitting;
	public GameObject charactercontrol;
    private Animator anim;
	public float stoppingtime=10.0f;
	public float Startingtime=3.0f;
	// Use this for initialization
	void Start () {
		hitting=false;
		PlayerPrefs.SetInt("hitstop",0);
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update (){
    AnimatorStateInfo currentBaseState = anim.GetCurrentAnimatorStateInfo(0);   //参照用のステート変数にBase Layer (0)の現在のステートを設定する
    if (currentBaseState.nameHash == Animator.StringToHash("Base Layer.Run"))  //もし現在のステートがRun mode (Base Layer)なら
    {
		// Comparing clips keeps Play from restarting the sound on every frame of the state.
		if(bullaudiosource.clip!=BullRunning)
		{
        bullaudiosource.clip = BullRunning;
        bullaudiosource.Play();
        characteraudiosource.gameObject.SetActive(false);
		}
    }

    if (currentBaseState.nameHash == Animator.StringToHash("Base Layer.Run Attack Loop")) //もし現在のステートがRun Attack Loopモードなら
    {
        characteraudiosource.gameObject.SetActive(true);
		if(bullaudiosource.clip!=Bullroaring)
		{
        bullaudiosource.clip = Bullroaring;
        bullaudiosource.Play();
		}
    }

		
           
	if (hitting) {
          anim.Play("Run Attack Loop");
		if(PlayerPrefs.GetInt("hitstop")==0)
		{
			PlayerPrefs.SetInt("hitstop",1);
			Invoke("hitstopmethod",stoppingtime);
		}
		}
		else
		{
			anim.Play("Run");
		}
	}
	void hitstopmethod()
	{
		hitting=false;
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI>().enabled=false;
		Invoke("hitsStartmethod",Startingtime);
	}
	void hitsStartmethod()
	{
		// Clearing hitstop only here means a hit arriving during the pause plays the attack, but
		// its timing starts only after this.
		PlayerPrefs.SetInt("hitstop",0);
		PlayerPrefs.SetInt("Bloodsplat",0);
		charactercontrol.GetComponent<RootMotion.Demos.UserControlAI>().enabled=true;
	}
}
