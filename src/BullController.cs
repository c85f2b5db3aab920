/*
 * Shows every lock and disables every board collider, then unlocks entries 0 through the saved
 * HighestLevelCount.
 */
using UnityEngine;

public class BullController : MonoBehaviour {
	
	public GameObject[] locks;
	public GameObject[] Boards;
	// Use this for initialization
	void Start () {
		foreach(GameObject lock1 in locks)
		{
			lock1.SetActive(true);
		}
		for(int i=0;i<Boards.Length;i++)
		{
			Boards[i].GetComponent<BoxCollider>().enabled=false;
		}
		
		// The bound is inclusive, so a count of 2 unlocks 0, 1 and 2. A missing key reads 0, which
		// unlocks entry 0.
		for(int i=0;i<=PlayerPrefs.GetInt("HighestLevelCount") && i<locks.Length && i<Boards.Length;i++)
		{
			locks[i].SetActive(false);
			Boards[i].GetComponent<BoxCollider>().enabled=true;
		}
	}
}
