/*
 * When a collider with one specific bone name enters, disables this object's box collider and mesh
 * and activates the gate.
 */
using UnityEngine;

public class OriginalGateScript : MonoBehaviour {

	public GameObject gate;
	void OnTriggerEnter(Collider originalcollider)
	{
		if(originalcollider.name=="buff_Neck_TopSHJnt")
		{
			Debug.Log("yes");
			GetComponent<BoxCollider>().enabled=false;
			GetComponent<MeshRenderer>().enabled=false;
			gate.SetActive(true);
		}
	}
}
