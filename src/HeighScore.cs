/*
 * Shows the saved "HeighScore" value on this object's TextMesh once, at start.
 */
using UnityEngine;

public class HeighScore : MonoBehaviour {
	GameObject gemsScore;
	public TextMesh highScore;
	// Use this for initialization
	void Start () {
		highScore = GetComponent<TextMesh>();
		highScore.text = string.Empty + PlayerPrefs.GetInt ("HeighScore");
		
	}
}
