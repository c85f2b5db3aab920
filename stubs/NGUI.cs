// Stand-in for NGUI's UILabel and UISprite: plain components holding what the game sets on them.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public float fillAmount = 1f;
}
