using UnityEngine;

/// <summary>
/// Holds a camera reference and a sound flag. Start and Update do nothing.
/// </summary>
[System.Serializable]
public class SoundControl : MonoBehaviour {

	public GameObject cam;
	public int soundCheck;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
