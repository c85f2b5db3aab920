/*
 * Runs the level-select camera carousel. Start points "LevelSelected" at the highest unlocked
 * level, and horizontal touch swipes step that preference through the objects array. Each frame,
 * Update eases this transform's x toward the selected object.
 */
using UnityEngine;

public class ObjectView : MonoBehaviour {

	public float minSwipeDistY;
	public float minSwipeDistX;
	

	private Vector2 startPos;
	
	public GameObject[] objects;

	public bool started;
	// Use this for initialization
	void Start () {

		// Update uses this value as an index into objects, so objects must hold more entries than
		// HighestLevelCount.
		PlayerPrefs.SetInt("LevelSelected" ,PlayerPrefs.GetInt("HighestLevelCount"));
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount > 0) {
			Touch touch = Input.touches [0];
		
			switch (touch.phase) {
			
			
			case TouchPhase.Began:
			startPos = touch.position;
				break ;
			
			
			
			
			
			case TouchPhase.Ended:
			
				// The vertical and horizontal checks run independently, so a diagonal swipe past
				// both thresholds triggers both.
				float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
				if (swipeDistVertical > minSwipeDistY) {
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
					
					//up swipe
					if (swipeValue > 0) {
						Jump();
					} else if (swipeValue < 0) {
						Shrink();
					}
			
					
				}
			
			
				float swipeDistHorizontal= (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX) {
				float swipeValue = Mathf.Sign (touch.position.x - startPos.x);
				// A rightward swipe calls MoveRight, which lowers the index, and a leftward swipe
				// raises it. Both stay within 0 to objects.Length-1.
				if (swipeValue > 0) {
						MoveRight ();
				} else if (swipeValue < 0) {
						MoveLeft ();
				}
				}
				break ;
			}
		}

		// Each frame, the Lerp factor of Time.deltaTime*2 covers that fraction of the remaining
		// gap, about 3% at 60 fps, which gives an ease-out.
		transform.position = Vector3.Lerp(transform.position,new Vector3(objects[PlayerPrefs.GetInt("LevelSelected")].transform.position.x, transform.position.y, transform.position.z), Time.deltaTime * 2f);


	}
	void Shrink(){
	}
	void Jump(){
	}
	void MoveLeft(){
		if(PlayerPrefs.GetInt("LevelSelected")<objects.Length-1){
		PlayerPrefs.SetInt("LevelSelected" ,PlayerPrefs.GetInt("LevelSelected")+1);
		}
	}
	void MoveRight(){
		if(PlayerPrefs.GetInt("LevelSelected")>0){
			PlayerPrefs.SetInt("LevelSelected" ,PlayerPrefs.GetInt("LevelSelected")-1);
		}
	}
}
