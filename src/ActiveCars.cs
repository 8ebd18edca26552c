/*
 * Reads three saved flags from PlayerPrefs when the scene starts, then activates one of the three
 * car objects and hides the other two.
 */
using System;
using UnityEngine;

[Serializable]
public class ActiveCars : MonoBehaviour
{
	[NonSerialized]
	public static int activeCar1;
	[NonSerialized]
	public static int activeCar2;
	[NonSerialized]
	public static int activeCar3;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so a car that was never saved counts as not chosen.
		ActiveCars.activeCar1 = PlayerPrefs.GetInt("ActiveCar1");
		ActiveCars.activeCar2 = PlayerPrefs.GetInt("ActiveCar2");
		ActiveCars.activeCar3 = PlayerPrefs.GetInt("ActiveCar3");
		if (ActiveCars.activeCar1 == 1)
		{
			this.car1.active = true;
			this.car2.active = false;
			this.car3.active = false;
		}
		else
		{
			// The checks run in order, so if both ActiveCar1 and ActiveCar2 hold 1, car1 is the
			// one shown.
			if (ActiveCars.activeCar2 == 1)
			{
				this.car1.active = false;
				this.car2.active = true;
				this.car3.active = false;
			}
			else
			{
				// If no flag equals 1, no object is changed and all three keep their scene state.
				if (ActiveCars.activeCar3 == 1)
				{
					this.car1.active = false;
					this.car2.active = false;
					this.car3.active = true;
				}
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
