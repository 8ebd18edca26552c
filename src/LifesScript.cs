/*
 * Drives a shield bar and a car-life bar by shrinking their x scale when other scripts raise
 * static hit flags. Start reads shield and life levels from PlayerPrefs for whichever of three
 * cars is active. Update then consumes EnemyCarControll.carLifeCheck, EnemyCarControll.shieldHit
 * and BulletFire.bulletHit, clearing each flag so every raise is applied once, with step sizes
 * picked by those levels. Bullet hits drain the shield first and reach the life bar only after the
 * shield is empty, and once both bars are empty it raises RocketDestroy.hit.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LifesScript : MonoBehaviour {

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject shieldEffect;
	public	RectTransform shieldBar;
	public RectTransform carLifeBar;
	/// <summary>
	/// Level from PlayerPrefs, used as 0 to 4; a higher level picks a smaller decrement, so the bar
	/// survives more hits, and values outside 0 to 4 make hits change nothing.
	/// </summary>
	public int	shieldBarStatus = 0;
	/// <summary>
	/// Static, so every instance shares this value and it keeps its last value until Start assigns
	/// it again.
	/// </summary>
	static public int	carLifeBarStatus = 0;
	public Text carLifeText;
	
	public virtual void Start () 
	{
		// Only the first active car in the order car1, car2, car3 is used; if none is active, both
		// levels keep their current values.
		if (car1.active == true) 
		{
			shieldBarStatus = PlayerPrefs.GetInt ("Car1_ShieldLife");
			carLifeBarStatus = PlayerPrefs.GetInt ("Car1_CarLife");
		} 
		else if (car2.active == true) 
		{
			shieldBarStatus = PlayerPrefs.GetInt ("Car2_ShieldLife");
			carLifeBarStatus = PlayerPrefs.GetInt ("Car2_CarLife");

		} 
		else if (car3.active == true) 
		{
			shieldBarStatus = PlayerPrefs.GetInt("Car3_ShieldLife");
			carLifeBarStatus = PlayerPrefs.GetInt("Car3_CarLife");
		}

			
		// Either branch sets the life bar to full width 1, while a negative level leaves the scale
		// as set in the scene.
		if (carLifeBarStatus == 0) 
		{
			carLifeBar.localScale = new Vector3 (1, carLifeBar.localScale.y, carLifeBar.localScale.z);
		} 
		else if (carLifeBarStatus >= 1 ) 
		{
			carLifeBar.localScale = new Vector3(1, carLifeBar.localScale.y, carLifeBar.localScale.z);
		}

}
	
	public virtual void  Update (){
		// The flag is cleared before the decrement, so the bar drops once per raise rather than
		// every frame.
		if (EnemyCarControll.carLifeCheck == true) {
						EnemyCarControll.carLifeCheck = false;
						// Level 0 subtracts a full unit with no clamp at zero, so a width-1 bar is
						// at 0 after one hit.
						if (carLifeBarStatus == 0) {
								carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 1, carLifeBar.localScale.y, carLifeBar.localScale.z);
						} 
						else if (carLifeBarStatus == 1) {
					
								// Levels 1 to 4 subtract 1, 0.5, 0.334 and 0.25; the subtract runs
								// only while x is above 0, and later hits hold x at 0.
								if (carLifeBar.localScale.x > 0) {
										carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 1, carLifeBar.localScale.y, carLifeBar.localScale.z);
								} 
								else if (carLifeBar.localScale.x <= 0) {
										carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
								}

		
	
						} 
						else if (carLifeBarStatus == 2) {
								if (carLifeBar.localScale.x > 0) {
										carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.5f, carLifeBar.localScale.y, carLifeBar.localScale.z);
								} 
								else if (carLifeBar.localScale.x <= 0) {
										carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
								}

						} 
						else if (carLifeBarStatus == 3) {
					
								// Example at level 3: 1 → 0.666 → 0.332 → -0.002, so the third hit
								// empties it with a slight overshoot, and the next hit sets it
								// back to 0.
								if (carLifeBar.localScale.x > 0) {
										carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.334f, carLifeBar.localScale.y, carLifeBar.localScale.z);
								} 
								else if (carLifeBar.localScale.x <= 0) {
										carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
								}

						} 
						else if (carLifeBarStatus == 4) {
								if (carLifeBar.localScale.x > 0) {
										carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.25f, carLifeBar.localScale.y, carLifeBar.localScale.z);
								} 
								else if (carLifeBar.localScale.x <= 0) {
										carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
								}

						}
				}

				// Level 0 empties the shield at once; levels 1 to 4 subtract 0.5, 0.334, 0.25 and
				// 0.2, so a width-1 shield takes about 2, 3, 4 and 5 hits.
				if (EnemyCarControll.shieldHit == true) {
						// Logged before clearing, so the message shows the flag still true.
						Debug.Log ("life script shield hit : " + EnemyCarControll.shieldHit);
						EnemyCarControll.shieldHit = false;

						if (shieldBarStatus == 0) {
							shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
						} else if (shieldBarStatus == 1) {
									if (shieldBar.localScale.x > 0) {
										shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.5f, shieldBar.localScale.y, shieldBar.localScale.z);
									} else if (shieldBar.localScale.x <= 0) {
										shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
									}

							
								} else if (shieldBarStatus == 2) {
								
									if (shieldBar.localScale.x > 0) {
										shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.334f, shieldBar.localScale.y, shieldBar.localScale.z);
									} else if (shieldBar.localScale.x <= 0) {
										shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
									}
											

								} else if (shieldBarStatus == 3) {
								
									if (shieldBar.localScale.x > 0) {
										shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.25f, shieldBar.localScale.y, shieldBar.localScale.z);
									} else if (shieldBar.localScale.x <= 0) {
										shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
									}
											
								} else if (shieldBarStatus == 4) {
									
									if (shieldBar.localScale.x > 0) {
										shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.2f, shieldBar.localScale.y, shieldBar.localScale.z);
									} else if (shieldBar.localScale.x <= 0) {
										shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
									}
								}
				}
		

		
		// Shield and life bar are tested by their current x, not by level, so a bullet hit with
		// both bars at or below 0 changes nothing.
		if (BulletFire.bulletHit == true) {
			BulletFire.bulletHit = false;
				
			
			if (shieldBar.localScale.x > 0) {

				// Bullet steps are smaller than enemy-hit steps: levels 0 to 4 subtract 0.334,
				// 0.2, 0.15, 0.1 and 0.0833, and level 0 relies on the outer x > 0 test as its
				// only guard.
				if (shieldBarStatus == 0) {
					shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.334f, shieldBar.localScale.y, shieldBar.localScale.z);
				} else if (shieldBarStatus == 1) {
				
					if (shieldBar.localScale.x > 0) {
						shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.2f, shieldBar.localScale.y, shieldBar.localScale.z);
					} else if (shieldBar.localScale.x <= 0) {
						shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
					}

						
				} else if (shieldBarStatus == 2) {
				
					if (shieldBar.localScale.x > 0) {
						shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.15f, shieldBar.localScale.y, shieldBar.localScale.z);
					} else if (shieldBar.localScale.x <= 0) {
						shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
					}
					
				} else if (shieldBarStatus == 3) {
						
					if (shieldBar.localScale.x > 0) {
						shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.1f, shieldBar.localScale.y, shieldBar.localScale.z);
					} else if (shieldBar.localScale.x <= 0) {
						shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
					}
						
				} else if (shieldBarStatus == 4) {
						
					// Example: from width 1, twelve hits leave 1 - 12 × 0.0833 = 0.0004, so the
					// thirteenth hit empties the shield.
					if (shieldBar.localScale.x > 0) {
						shieldBar.localScale = new Vector3 (shieldBar.localScale.x - 0.0833f, shieldBar.localScale.y, shieldBar.localScale.z);
					} else if (shieldBar.localScale.x <= 0) {
						shieldBar.localScale = new Vector3 (0, shieldBar.localScale.y, shieldBar.localScale.z);
					}
				}
				
			} else if (carLifeBar.localScale.x > 0) {
					if (carLifeBarStatus == 0) {
						carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.334f, carLifeBar.localScale.y, carLifeBar.localScale.z);

					} else if (carLifeBarStatus == 1) {
				
						if (carLifeBar.localScale.x > 0) {
							carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.2f, carLifeBar.localScale.y, carLifeBar.localScale.z);
						} else if (carLifeBar.localScale.x <= 0) {
							carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
}
						
			
					} else if (carLifeBarStatus == 2) {
				
						if (carLifeBar.localScale.x > 0) {
							carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.15f, carLifeBar.localScale.y, carLifeBar.localScale.z);
						} else if (carLifeBar.localScale.x <= 0) {
							carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
						}
					
					} else if (carLifeBarStatus == 3) {
						
						if (carLifeBar.localScale.x > 0) {
							carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.1f, carLifeBar.localScale.y, carLifeBar.localScale.z);
						} else if (carLifeBar.localScale.x <= 0) {
							carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
						}
					
					} else if (carLifeBarStatus == 4) {
						
						if (carLifeBar.localScale.x > 0) {
							carLifeBar.localScale = new Vector3 (carLifeBar.localScale.x - 0.0833f, carLifeBar.localScale.y, carLifeBar.localScale.z);
						} else if (carLifeBar.localScale.x <= 0) {
							carLifeBar.localScale = new Vector3 (0, carLifeBar.localScale.y, carLifeBar.localScale.z);
						}
					}
				}
		}

		// Checked every frame, not only on hits, so RocketDestroy.hit is raised again on every
		// frame while both bars stay empty; Score saves whenever that flag is true.
		if (shieldBar.localScale.x <= 0) {
			if (carLifeBar.localScale.x <= 0) {
				RocketDestroy.hit = true;
					}
				}
	}
	
}
