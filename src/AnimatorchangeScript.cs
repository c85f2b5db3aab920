using UnityEngine;

public class AnimatorchangeScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		//生成されたプレハブからアニメーターを取得する
		Animator animtor = this.gameObject.GetComponent<Animator> ();
		//アニメーターのRuntimeAnimatorControllerを上書きする。
		animtor.runtimeAnimatorController = Resources.Load ("path_to_your_controller") as RuntimeAnimatorController;
		}
	
	// Update is called once per frame
	void Update () {
	}
}
