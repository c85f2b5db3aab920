/*
 * Orbits around the pivot at 20 degrees per second, quits on Escape, and can load another scene.
 */
using UnityEngine;

public class rotationCamera : MonoBehaviour 
{
	public GameObject  pivot;
	
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit(); } 

		transform.RotateAround(pivot.transform.position, Vector3.up, 20 * Time.deltaTime);
	}

	public void SelectionScene()
	{
		Application.LoadLevel("Level Scene");
	}
}
