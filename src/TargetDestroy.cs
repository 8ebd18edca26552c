using UnityEngine;

[System.Serializable]
public class TargetDestroy : MonoBehaviour
{
	
		// Use this for initialization
		public virtual void Start ()
		{
		
		}
		
		// Update is called once per frame
		public virtual  void Update ()
		{
				// Destroys this object on the first frame HeliMovement.heliMove is true.
				if (HeliMovement.heliMove == true)
						Destroy (gameObject);

		}
}
