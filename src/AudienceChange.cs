/*
 * Alternates a material's main texture between two images every 0.2 seconds, with each method
 * scheduling the other through Invoke.
 */
using UnityEngine;

public class AudienceChange : MonoBehaviour {
	public Material audiencematerial;
	public Texture audience1;
	public Texture audience2;
    
	// Use this for initialization
	void Start () {
		Audience1 ();
	}

	void Audience1()
	{
	audiencematerial.mainTexture=audience1;
		Invoke ("Audience2", 0.2f);
	}
	void Audience2()
	{
		audiencematerial.mainTexture=audience2;
		Invoke ("Audience1", 0.2f);
	}
}
