using UnityEngine;

public class AnimationController : MonoBehaviour {

	public int animationno;
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		// Integer Random.Range excludes the max, so this picks 0 to 5 and replaces any Inspector
		// value.
		animationno = Random.Range(0,6);
    }
	
	// Update is called once per frame
	void Update () {
        // Values matching no case play sillydancing.
        switch(animationno)
        {
            case 5:
            anim.Play("sambadance");
            break;
            case 4:
            anim.Play("gangnamstyle");
            break;
            case 3:
            anim.Play("Hiphop2");
            break;
            case 2:
            anim.Play("Hiphopdance");
            break;
            case 1:
            anim.Play("shuffling");
            break;
            default:
            anim.Play("sillydancing");
            break;
        }
	}
}
