using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	
	/// <summary>
	/// Score gives 5 points per rounded world unit travelled since the level started.
	/// </summary>
	private	float distancePoints;
	static public float totalPoints;
	public	int totalCoins;
	public	int heighScore;
	public	string heighScoreText;
	static public float coinPoints;
	
	public	float DistanceTravelled;
	public 	Vector3 lastPosition;
	public	string scoreText;
	public	string coinText;

	public virtual void Start () 
	{
		distancePoints = 0;
		totalPoints = 0;
		lastPosition = transform.position;

		//if no high score key number, create one and save it and can be accessible at next time
		if (!PlayerPrefs.HasKey ("HeighScore")) 
		{ 
			PlayerPrefs.SetInt("HeighScore", heighScore);
			PlayerPrefs.Save();
		}

		heighScore = PlayerPrefs.GetInt ("HeighScore");

		if (!PlayerPrefs.HasKey ("TotalCoins")) 
		{
			PlayerPrefs.SetInt("TotalCoins", totalCoins);
			PlayerPrefs.Save();
		}
		
		totalCoins = PlayerPrefs.GetInt ("TotalCoins");

	}
	
	public virtual void  Update (){

		//Calculation the travelled distance.
		DistanceTravelled += Vector3.Distance (transform.position, lastPosition);
		// Rounding after each frame's add means a frame step under half a unit can be lost; at 1
		// unit per frame, 100 frames give 100 units and 500 points.
		DistanceTravelled = Mathf.Round (DistanceTravelled);
		lastPosition = transform.position;

		//Calculate the score
		distancePoints = DistanceTravelled * 5;
		totalPoints = distancePoints;
		// Coins come from the static coinPoints, so the saved total replaces what was stored
		// rather than adding to it.
		totalCoins = (int)coinPoints;
		distancePoints = 0;


		//set the score text
		scoreText = "" + totalPoints;
		coinText = "" + totalCoins;

		heighScoreText = "" + heighScore;
		GameObject.Find ("Score").guiText.text = "" + scoreText;
		GameObject.Find ("Gems").guiText.text = "" + coinText;

		// Saves on every frame while the loss flag is set, not just once.
		if (RocketDestroy.hit == true) 
		{
			//save the score into disk when player lost
			SavingScore();
		}
	}

	public virtual void SavingScore()
	{
	
		PlayerPrefs.SetInt("TotalCoins", totalCoins);
		// Stores only a beaten record; the fraction of totalPoints is dropped when cast to int.
		if (totalPoints > heighScore)
		{
			PlayerPrefs.SetInt("HeighScore", (int) totalPoints);
		}
		
		PlayerPrefs.Save ();
	}

}
