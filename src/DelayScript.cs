/*
 * Keeps the Animator off at start and switches it on after delay seconds.
 */
using UnityEngine;

public class delayScript : MonoBehaviour 
{
	public float delay;
	
	// Use this for initialization
	void Start () 
	{
		GetComponent<Animator>().enabled = false;
		Invoke ("delayanimation", delay);
	}

	void delayanimation ()
	{
		GetComponent<Animator>().enabled = true;
	}
}
