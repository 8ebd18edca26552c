using UnityEngine;

[System.Serializable]
public class particaleffects : MonoBehaviour {

	
	public Transform particle;
	public Transform particleRocket;
	public bool check;


	// Use this for initialization
	public virtual void Start () {
	
		check = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// particle is turned on only at the start of a hit. check keeps it from being set again
		// until hit clears, but particleRocket is set every frame.
		if(RocketDestroy.hit == true){ //Rocket Hit

			if(check == false){
			
			particle.active = true;
			
			check = true;

			}

			particleRocket.active = true;
		}else if(RocketDestroy.hit == false){  //Rocket not hit

			particle.active = false;
			
			particleRocket.active = false;
			

			check = false;

		}

	}
}
