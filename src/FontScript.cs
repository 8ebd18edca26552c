/*
 * Scales the text's font size with screen height, so fSize 10 on a 1142-pixel-high screen gives
 * 20.
 */
using UnityEngine;

[System.Serializable]
public class FontScript : MonoBehaviour {
	public float fSize;
	
	public FontScript () {
		fSize = 10;
	}
	
	public virtual void Start () {
		guiText.fontSize = (int)(fSize * Screen.height / 571);
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
