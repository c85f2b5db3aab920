/*
 * Picks one dance clip at random when the object starts, then tells the attached Animator to play
 * that clip every frame for as long as the component runs.
 */
using UnityEngine;

public class AnimationController1 : MonoBehaviour {
    public int animationno;
    private Animator anim;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        // Integer Random.Range excludes the max, so this picks 0 to 4 and replaces any Inspector
        // value; 0 falls to the default branch.
        animationno = Random.Range(0, 5);
    }
	
	// Update is called once per frame
	void Update () {
        switch(animationno)
        {
            case 5:
            anim.Play("Hiphop");
            break;
            case 4:
            anim.Play("Uprock");
            break;
            case 3:
            anim.Play("wavehiphop");
            break;
            case 2:
            anim.Play("HipHop");
            break;
            case 1:
            anim.Play("gangnamstyle");
            break;
            default:
            anim.Play("Hiphop");
            break;
        }
	}
}
