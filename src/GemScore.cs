using UnityEngine;

public class GemScore : MonoBehaviour {
	GameObject gemsScore;
	public TextMesh TouT;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the stored TotalCoins value each frame, not the live Score.coinPoints.
		TouT = GetComponent<TextMesh>();
		TouT.text = string.Empty + PlayerPrefs.GetInt ("TotalCoins");
	}
}
