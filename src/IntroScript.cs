/*
 * Loops three intro scenes endlessly. Start waits one second, then Play1, Play2 and Play3 each
 * schedule the next after three seconds, with Play3 returning to Play1. Each step first destroys
 * the pair of clones left by the previous step, found by their "(Clone)" names. It then spawns its
 * own player and bull 0.1 seconds later through played1, played2 or played3.
 */
using UnityEngine;

public class IntroScript : MonoBehaviour {


	public GameObject Bull;
	public GameObject Player;

	public GameObject Bull1;
	public GameObject Player1;

	public GameObject Bull2;
	public GameObject Player2;


	// Use this for initialization
	void Start () {

	
		Invoke ("Play1", 1f);


	}

	/// <summary>
	/// GameObject.Find returns one active object, so each call removes at most one clone with that
	/// name. Play1 clears the pair that played3 spawned.
	/// </summary>
	void Play1(){
		if(GameObject.Find("Third Person Puppet 3(Clone)")!=null)
		{
			Destroy (GameObject.Find("Third Person Puppet 3(Clone)"));
			
		}
		if(GameObject.Find("BULL! 3(Clone)")!=null)
		{
			Destroy (GameObject.Find("BULL! 3(Clone)"));

		}
		Invoke ("played1", 0.1f);
		Invoke ("Play2", 3f);
	}

	void Play2(){
		if(GameObject.Find("Third Person Puppet 1(Clone)")!=null)
		{
			Destroy (GameObject.Find("Third Person Puppet 1(Clone)"));
		}
		if(GameObject.Find("BULL! 1(Clone)")!=null)
		{
			Destroy (GameObject.Find("BULL! 1(Clone)"));
		}
		Invoke ("played2", 0.1f);
		Invoke ("Play3", 3f);
		
		
	}
	void Play3(){
		if(GameObject.Find("Third Person Puppet 2(Clone)")!=null)
		{
			Destroy (GameObject.Find("Third Person Puppet 2(Clone)"));
		}
		if(GameObject.Find("BULL! 2(Clone)")!=null)
		{
			Destroy (GameObject.Find("BULL! 2(Clone)"));
		}
		Invoke ("played3", 0.1f);

		Invoke ("Play1", 3f);
		
		
	}

	void played3(){
		// The copy is placed at the prefab's own position and rotation, so the placement comes
		// from the prefab.
		Instantiate(Player2,Player2.transform.position, Player2.transform.rotation);
		
		Instantiate(Bull2,Bull2.transform.position, Bull2.transform.rotation);
	}

	void played2(){
		Instantiate(Player1,Player1.transform.position, Player1.transform.rotation);
		
		Instantiate(Bull1,Bull1.transform.position, Bull1.transform.rotation);
	}

	void played1(){
		Instantiate(Player,Player.transform.position, Player.transform.rotation);

		Instantiate(Bull,Bull.transform.position, Bull.transform.rotation);
	}

}
