/*
 * Draws a main menu with immediate-mode GUI: a title texture placed once in Start and four image
 * buttons rebuilt on every OnGUI pass from the current screen size. Play loads scene index 1 and
 * Exit quits; clicks on the other two buttons do nothing.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	public	Texture2D play;
	public Texture2D exit;
	public Texture2D moregames;
	public Texture2D soundon;
	public GUISkin skin;
	public	Rect play_rect;
	public Rect exit_rect;
	public Rect moregames_rect;
	public Rect soundon_rect;
	public Texture2D gameLabel;
	Rect gameLabel_rect;
	
	// Use this for initialization
	public virtual void Start () {
		// Computed once, so a later screen resize does not move the title; its drawn size is 0.7
		// and 0.8 of the texture size.
		gameLabel_rect = new Rect (
			Screen.width/2 - gameLabel.width*0.4f/2,
			Screen.height/2 - gameLabel.height*5,
			gameLabel.width*0.7f,
			gameLabel.height*0.8f);
	}
	
	// Update is called once per frame
	public virtual void Update (){
	}

	public virtual void  OnGUI (){
		GUI.DrawTexture (gameLabel_rect,gameLabel);
		
		// Rects are rebuilt on each OnGUI call to follow the screen; the textures only size the
		// rects, while the images come from skin.customStyles, indexed 0 to 3, which must hold at
		// least four entries.
		play_rect = new Rect (
			Screen.width - play.width - Screen.width / 15,
			Screen.height - play.height - Screen.height / 10, 
			play.width * 0.8f,
			play.height * 0.8f);
		
		if (GUI.Button (play_rect, string.Empty , skin.customStyles[0]))
			Application.LoadLevel(1);
		
		exit_rect = new Rect (Screen.width - 3 * Screen.width / 4 - exit.width, Screen.height - exit.height * 1.8f - 1 * Screen.height / 2, exit.width * 0.5f, exit.height * 0.5f);
		
		if (GUI.Button (exit_rect,string.Empty ,skin.customStyles[1]))
			Application.Quit();
		
		moregames_rect = new Rect (Screen.width - moregames.width - 3 * Screen.width / 4, Screen.height - moregames.height * 1.3f - 2 * Screen.height / 3,
			moregames.width * 0.5f, moregames.height * 0.5f);
		
		if (GUI.Button (moregames_rect,string.Empty, skin.customStyles[2]))
		{
		}
		
		soundon_rect = new Rect(
			Screen.width - soundon.width - 3 * Screen.width / 4, 
			Screen.height - soundon.height - 4 * Screen.height / 5, 
			soundon.width * 0.5f, 
			soundon.height * 0.5f);
		
		if (GUI.Button (soundon_rect,string.Empty , skin.customStyles[3]))
		{
		}
	
	}
	
}
