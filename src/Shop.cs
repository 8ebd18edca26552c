/*
 * Runs a shop screen for choosing cars, buying cars and buying upgrade levels. It keeps the coin
 * balance, car ownership, each car's upgrade levels and the chosen car in PlayerPrefs so other
 * scenes can read them. Start writes zero under any missing key and loads the balance into gems.
 * Update then repaints the buy, lock, play and price widgets every frame from which of the three
 * car objects is active and from the ownership flags, and slides the upgrade panel in or out. The
 * upgrade buy buttons rely on Btn_Upgrade having run first, because the four level fields it loads
 * are shared by every buy and display method and are not reloaded when the shown car changes.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Shop : MonoBehaviour
{
	/// <summary>
	/// Display object that Update spins about its up axis at 10 degrees per second.
	/// </summary>
	public Transform cylinder;

	/// <summary>
	/// Whichever of car1, car2 and car3 is active is the car currently shown. Each handler tests
	/// car1 first, then car2, then car3, so if several were active the first in that order would
	/// decide.
	/// </summary>
	public GameObject car1;

	public GameObject car2;

	public GameObject car3;

	/// <summary>
	/// Update shows the buy button and lock image together, and only for a car not yet owned while
	/// the cannot-buy popup is hidden.
	/// </summary>
	public GameObject btnBuy;

	public GameObject lockImage;

	public GameObject btnPlay;

	public GameObject btnLeft;

	public GameObject btnRight;

	/// <summary>
	/// btnBAck1 is the normal back button. Btn_Buy hides it and shows btnBack2 while the cannot-buy
	/// popup is up, and Btn_Back2 swaps them back.
	/// </summary>
	public GameObject btnBAck1;

	public GameObject btnBack2;

	/// <summary>
	/// Popup shown when a car purchase is refused. While it is active, Update keeps the buy button
	/// and lock hidden.
	/// </summary>
	public GameObject cannotBuy;

	/// <summary>
	/// Local copy of the TotalCoins balance, read once in Start. Every purchase subtracts from this
	/// field and writes the result back to TotalCoins, while the on-screen counters read
	/// PlayerPrefs directly.
	/// </summary>
	public int gems;

	/// <summary>
	/// Ownership flags for car2 and car3: 1 means bought, 0 means not. The inspector value is
	/// written only when the BuyCar key is missing; after that the stored value replaces it. car1
	/// has no flag and is treated as owned everywhere.
	/// </summary>
	public int buyCar2;

	public int buyCar3;

	/// <summary>
	/// Flags marking the car picked with Btn_Play. Start resets all three to 0, both here and in
	/// PlayerPrefs, each time the shop opens, so only a choice made during this visit is set.
	/// </summary>
	public int activeCar1;

	public int activeCar2;

	public int activeCar3;

	/// <summary>
	/// Spec panels, one per car. The navigation buttons show the panel that matches the shown car,
	/// and Update forces car1's panel on while car1 is shown.
	/// </summary>
	public GameObject car1Specs;

	public GameObject car2Specs;

	public GameObject car3Specs;

	/// <summary>
	/// Price labels for the two buyable cars. Update shows each one, together with gemTexture, only
	/// while that car is shown and unowned.
	/// </summary>
	public GameObject car2Price;

	public GameObject car3Price;

	public GameObject gemTexture;

	public GameObject upgradeScreen;

	/// <summary>
	/// True while the upgrade panel should slide into view. Btn_Upgrade sets it; Btn_Back_Upgrade
	/// and Start clear it.
	/// </summary>
	public bool upderadeScreenCheck;

	/// <summary>
	/// Panel that Update moves 40 units along local y each frame toward its open or closed
	/// position.
	/// </summary>
	public RectTransform upgradePannel;

	/// <summary>
	/// Each stat (speed, handling, car life, shield life) has four segments forming a level bar.
	/// Level n lights the first n segments, capped at four.
	/// </summary>
	public GameObject speedFilled1;

	public GameObject speedFilled2;

	public GameObject speedFilled3;

	public GameObject speedFilled4;

	/// <summary>
	/// Current speed level, 0 to 5, of the car shown when Btn_Upgrade last ran. The buy handler
	/// raises it and saves it under that car's key. handlingVariable, carLifeVariable and
	/// shieldLifeVariable follow the same pattern.
	/// </summary>
	public int speedVariable;

	/// <summary>
	/// Each price label shows the cost of the next level: "1000", "3000", "5000" or "10000", or
	/// "Full" from level 4 up.
	/// </summary>
	public Text price;

	/// <summary>
	/// Warning shown for one second when an upgrade purchase is refused; HideLowGem hides it again.
	/// </summary>
	public GameObject lowGems;

	public Text gemText;

	public GameObject handlingFilled1;

	public GameObject handlingFilled2;

	public GameObject handlingFilled3;

	public GameObject handlingFilled4;

	public int handlingVariable;

	public Text priceHandling;

	public GameObject carLifeFilled1;

	public GameObject carLifeFilled2;

	public GameObject carLifeFilled3;

	public GameObject carLifeFilled4;

	public int carLifeVariable;

	public Text priceCarLife;

	public GameObject shieldLifeFilled1;

	public GameObject shieldLifeFilled2;

	public GameObject shieldLifeFilled3;

	public GameObject shieldLifeFilled4;

	public int shieldLifeVariable;

	public Text priceShieldLife;

	/// <summary>
	/// Hides the AdMob interstitial through the AdsManager shared instance as soon as the object
	/// loads, before Start hides it a second time.
	/// </summary>
	public virtual void Awake()
	{
		AdsManager.SharedObject().HideAdmobInterstitial();
	}

	/// <summary>
	/// Writes zero under every missing upgrade, ownership and active-car key and saves each one at
	/// once. Keys already present keep their stored values. It then loads ownership into the fields
	/// and resets the active-car selection.
	/// </summary>
	public virtual void Start()
	{
		upderadeScreenCheck = false;
		AdsManager.SharedObject().HideAdmobInterstitial();
		// gems is read only here. GetInt returns 0 when TotalCoins has never been written, so a
		// first run starts with an empty balance.
		gems = PlayerPrefs.GetInt("TotalCoins");
		// Twelve upgrade keys, one per car and stat, each starting at level 0.
		if (!PlayerPrefs.HasKey("Car1_Speed"))
		{
			PlayerPrefs.SetInt("Car1_Speed", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car2_Speed"))
		{
			PlayerPrefs.SetInt("Car2_Speed", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car3_Speed"))
		{
			PlayerPrefs.SetInt("Car3_Speed", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car1_Handling"))
		{
			PlayerPrefs.SetInt("Car1_Handling", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car2_Handling"))
		{
			PlayerPrefs.SetInt("Car2_Handling", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car3_Handling"))
		{
			PlayerPrefs.SetInt("Car3_Handling", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car1_CarLife"))
		{
			PlayerPrefs.SetInt("Car1_CarLife", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car2_CarLife"))
		{
			PlayerPrefs.SetInt("Car2_CarLife", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car3_CarLife"))
		{
			PlayerPrefs.SetInt("Car3_CarLife", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car1_ShieldLife"))
		{
			PlayerPrefs.SetInt("Car1_ShieldLife", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car2_ShieldLife"))
		{
			PlayerPrefs.SetInt("Car2_ShieldLife", 0);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("Car3_ShieldLife"))
		{
			PlayerPrefs.SetInt("Car3_ShieldLife", 0);
			PlayerPrefs.Save();
		}
		// Hides the second back button and the cannot-buy popup so the screen opens in its normal
		// state.
		btnBack2.active = false;
		cannotBuy.active = false;
		// The inspector value is used only to create the key; the stored value is then read back
		// into the field, so a saved purchase survives restarts.
		if (!PlayerPrefs.HasKey("BuyCar2"))
		{
			PlayerPrefs.SetInt("BuyCar2", buyCar2);
			PlayerPrefs.Save();
		}
		buyCar2 = PlayerPrefs.GetInt("BuyCar2");
		if (!PlayerPrefs.HasKey("BuyCar3"))
		{
			PlayerPrefs.SetInt("BuyCar3", buyCar3);
			PlayerPrefs.Save();
		}
		buyCar3 = PlayerPrefs.GetInt("BuyCar3");
		// These ActiveCar values are only defaults for missing keys; the lines below overwrite all
		// three with 0 anyway.
		if (!PlayerPrefs.HasKey("ActiveCar1"))
		{
			PlayerPrefs.SetInt("ActiveCar1", activeCar1);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("ActiveCar2"))
		{
			PlayerPrefs.SetInt("ActiveCar2", activeCar2);
			PlayerPrefs.Save();
		}
		if (!PlayerPrefs.HasKey("ActiveCar3"))
		{
			PlayerPrefs.SetInt("ActiveCar3", activeCar3);
			PlayerPrefs.Save();
		}
		// Clears any earlier selection every time the shop opens. These three writes are not
		// followed by a Save call here.
		activeCar1 = 0;
		activeCar2 = 0;
		activeCar3 = 0;
		PlayerPrefs.SetInt("ActiveCar1", activeCar1);
		PlayerPrefs.SetInt("ActiveCar2", activeCar2);
		PlayerPrefs.SetInt("ActiveCar3", activeCar3);
	}

	public virtual void Update()
	{
		// Forces normal time every frame, so the shop runs at normal speed even if timeScale was
		// changed elsewhere.
		Time.timeScale = 1f;
		// Both counters read TotalCoins rather than gems. Because every purchase writes TotalCoins
		// immediately, the display shows the new balance on the next frame.
		gemText.text = Convert.ToString(PlayerPrefs.GetInt("TotalCoins"));
		// Looks up an object named "Gems" by name on every frame and writes the balance into its
		// legacy GUIText.
		GameObject.Find("Gems").guiText.text = Convert.ToString(PlayerPrefs.GetInt("TotalCoins"));
		// Scaled by deltaTime, so the rotation is 10 degrees per second regardless of frame rate.
		cylinder.transform.Rotate(Vector3.up * Time.deltaTime * 10f);
		// On Android the hardware back key arrives as Escape, so it leads to scene 0 just like the
		// back button.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Btn_Back();
		}
		// The first chain decides whether the shown car is playable. car1 always is, and it also
		// resets the spec panels and hides both price tags. An owned car2 or car3 gets the play
		// button without touching the spec panels.
		if (car1.active == true)
		{
			btnBuy.active = false;
			lockImage.active = false;
			btnPlay.active = true;
			car1Specs.active = true;
			car2Specs.active = false;
			car3Specs.active = false;
			gemTexture.active = false;
			car2Price.active = false;
			car3Price.active = false;
		}
		else if (buyCar2 == 1 && car2.active == true)
		{
			btnBuy.active = false;
			lockImage.active = false;
			btnPlay.active = true;
			car2Price.active = false;
			gemTexture.active = false;
		}
		else if (buyCar3 == 1 && car3.active == true)
		{
			btnBuy.active = false;
			lockImage.active = false;
			btnPlay.active = true;
			car3Price.active = false;
			gemTexture.active = false;
		}
		else
		{
			// Locked car: buy and lock stay hidden while the cannot-buy popup is up, so the popup
			// and the buy button never show together. The play button is hidden in either case.
			if (cannotBuy.active == true)
			{
				btnBuy.active = false;
				lockImage.active = false;
			}
			else
			{
				btnBuy.active = true;
				lockImage.active = true;
			}
			btnPlay.active = false;
		}
		// The second chain shows the price tag of an unowned shown car. For example, with car3
		// shown and buyCar3 at 0, car3Price and the gem icon turn on and car2Price turns off. With
		// car1 shown neither branch runs, since the first chain already hid the tags.
		if (buyCar2 == 0 && car2.active == true)
		{
			car2Price.active = true;
			car3Price.active = false;
			gemTexture.active = true;
		}
		else if (buyCar3 == 0 && car3.active == true)
		{
			car2Price.active = false;
			car3Price.active = true;
			gemTexture.active = true;
		}
		// The slide does not use deltaTime, so its speed in units per second depends on the frame
		// rate.
		if (upderadeScreenCheck == true)
		{
			// Moves down while y is at least 40. Starting from 1700, 42 steps reach 20, which is
			// below 40, and the movement stops there.
			if (!(upgradePannel.localPosition.y < 40f))
			{
				Vector3 localPosition = upgradePannel.localPosition;
				localPosition.y -= 40f;
				upgradePannel.localPosition = localPosition;
			}
		}
		else if (!upderadeScreenCheck && !(upgradePannel.localPosition.y > 1700f))
		{
			// Moves up while y is at most 1700. Starting from 20, the test passes at 1700, so it
			// takes 43 steps and stops at 1740.
			Vector3 localPosition = upgradePannel.localPosition;
			localPosition.y += 40f;
			upgradePannel.localPosition = localPosition;
		}
	}

	/// <summary>
	/// Cycles the shown car 1 to 2 to 3 and back to 1, switching the spec panel to match. It does
	/// nothing if no car is active, and it does not reload upgrade levels.
	/// </summary>
	public virtual void Btn_Next()
	{
		if (car1.active == true)
		{
			car2.active = true;
			car1.active = false;
			car1Specs.active = false;
			car2Specs.active = true;
			car3Specs.active = false;
		}
		else if (car2.active == true)
		{
			car3.active = true;
			car2.active = false;
			car1Specs.active = false;
			car2Specs.active = false;
			car3Specs.active = true;
		}
		else if (car3.active == true)
		{
			car1.active = true;
			car3.active = false;
			car1Specs.active = true;
			car2Specs.active = false;
			car3Specs.active = false;
		}
	}

	/// <summary>
	/// Cycles in the opposite direction to Btn_Next: 1 to 3, 3 to 2, 2 to 1.
	/// </summary>
	public virtual void Btn_Prev()
	{
		if (car1.active == true)
		{
			car3.active = true;
			car1.active = false;
			car1Specs.active = false;
			car2Specs.active = false;
			car3Specs.active = true;
		}
		else if (car2.active == true)
		{
			car1.active = true;
			car2.active = false;
			car1Specs.active = true;
			car2Specs.active = false;
			car3Specs.active = false;
		}
		else if (car3.active == true)
		{
			car2.active = true;
			car3.active = false;
			car1Specs.active = false;
			car2Specs.active = true;
			car3Specs.active = false;
		}
	}

	/// <summary>
	/// Loads scene index 0 and starts the activity-indicator coroutine on this object.
	/// </summary>
	public virtual void Btn_Back()
	{
		Application.LoadLevel(0);
		this.StartCoroutine(Load());
	}

	/// <summary>
	/// Flags the shown car as chosen only if it is owned, then loads scene index 1 either way. For
	/// example, if car3 is shown but not owned, no flag is set and all three stay 0 from Start.
	/// </summary>
	public virtual void Btn_Play()
	{
		if (car1.active == true)
		{
			activeCar1 = 1;
			PlayerPrefs.SetInt("ActiveCar1", activeCar1);
		}
		else if (buyCar2 == 1 && car2.active == true)
		{
			activeCar2 = 1;
			PlayerPrefs.SetInt("ActiveCar2", activeCar2);
		}
		else if (buyCar3 == 1 && car3.active == true)
		{
			activeCar3 = 1;
			PlayerPrefs.SetInt("ActiveCar3", activeCar3);
		}
		Application.LoadLevel(1);
		this.StartCoroutine(Load());
	}

	/// <summary>
	/// Buys the shown car: car2 costs 5000 and car3 costs 12500. For example, with 6000 gems and
	/// car2 unowned, buyCar2 becomes 1 and 1000 is written to TotalCoins, and on the next frame
	/// Update swaps buy for play. Nothing happens while car1 is shown.
	/// </summary>
	public virtual void Btn_Buy()
	{
		if (car2.active == true)
		{
			if (buyCar2 == 0 && gems >= 5000)
			{
				buyCar2 = 1;
				PlayerPrefs.SetInt("BuyCar2", buyCar2);
				gems -= 5000;
				PlayerPrefs.SetInt("TotalCoins", gems);
			}
			else
			{
				// This path covers both too few gems and an already-owned car. It hides navigation
				// so the player must dismiss the popup with btnBack2, which calls Btn_Back2.
				btnBuy.active = false;
				lockImage.active = false;
				btnLeft.active = false;
				btnRight.active = false;
				btnBAck1.active = false;
				btnBack2.active = true;
				cannotBuy.active = true;
			}
		}
		else if (car3.active == true)
		{
			if (buyCar3 == 0 && gems >= 12500)
			{
				buyCar3 = 1;
				PlayerPrefs.SetInt("BuyCar3", buyCar3);
				gems -= 12500;
				PlayerPrefs.SetInt("TotalCoins", gems);
			}
			else
			{
				btnBuy.active = false;
				lockImage.active = false;
				btnLeft.active = false;
				btnRight.active = false;
				btnBAck1.active = false;
				btnBack2.active = true;
				cannotBuy.active = true;
			}
		}
	}

	/// <summary>
	/// Restores the normal controls. It turns buy and lock on unconditionally, and Update hides
	/// them again on the next frame if the shown car is owned.
	/// </summary>
	public virtual void Btn_Back2()
	{
		btnBuy.active = true;
		lockImage.active = true;
		btnLeft.active = true;
		btnRight.active = true;
		btnBAck1.active = true;
		btnBack2.active = false;
		cannotBuy.active = false;
	}

	/// <summary>
	/// Starts the large Android activity spinner, then yields a single zero-second wait.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Opens the upgrade panel and loads the shown car's four levels. All sixteen segments are
	/// cleared first because the display methods only turn segments on for levels 1 to 5. Without
	/// the clear, leaving a car at level 4 and opening one at level 1 would leave segments 2 to 4
	/// lit.
	/// </summary>
	public virtual void Btn_Upgrade()
	{
		upderadeScreenCheck = true;
		speedFilled1.active = false;
		speedFilled2.active = false;
		speedFilled3.active = false;
		speedFilled4.active = false;
		handlingFilled1.active = false;
		handlingFilled2.active = false;
		handlingFilled3.active = false;
		handlingFilled4.active = false;
		carLifeFilled1.active = false;
		carLifeFilled2.active = false;
		carLifeFilled3.active = false;
		carLifeFilled4.active = false;
		shieldLifeFilled1.active = false;
		shieldLifeFilled2.active = false;
		shieldLifeFilled3.active = false;
		shieldLifeFilled4.active = false;
		// The shown car decides which keys are read. The loaded levels stay in the fields for
		// later Btn_Buy_* calls.
		if (car1.active == true)
		{
			speedVariable = PlayerPrefs.GetInt("Car1_Speed");
			SpeedUpgradeMenu();
			handlingVariable = PlayerPrefs.GetInt("Car1_Handling");
			HandlingUpgradeMenu();
			carLifeVariable = PlayerPrefs.GetInt("Car1_CarLife");
			CarLifeUpgradeMenu();
			shieldLifeVariable = PlayerPrefs.GetInt("Car1_ShieldLife");
			ShieldLifeUpgradeMenu();
		}
		else if (car2.active == true)
		{
			speedVariable = PlayerPrefs.GetInt("Car2_Speed");
			SpeedUpgradeMenu();
			handlingVariable = PlayerPrefs.GetInt("Car2_Handling");
			HandlingUpgradeMenu();
			carLifeVariable = PlayerPrefs.GetInt("Car2_CarLife");
			CarLifeUpgradeMenu();
			shieldLifeVariable = PlayerPrefs.GetInt("Car2_ShieldLife");
			ShieldLifeUpgradeMenu();
		}
		else if (car3.active == true)
		{
			speedVariable = PlayerPrefs.GetInt("Car3_Speed");
			SpeedUpgradeMenu();
			handlingVariable = PlayerPrefs.GetInt("Car3_Handling");
			HandlingUpgradeMenu();
			carLifeVariable = PlayerPrefs.GetInt("Car3_CarLife");
			CarLifeUpgradeMenu();
			shieldLifeVariable = PlayerPrefs.GetInt("Car3_ShieldLife");
			ShieldLifeUpgradeMenu();
		}
	}

	/// <summary>
	/// Maps speedVariable onto the bar and price label without charging anything. Level 0 hits both
	/// the first if and the final else. Any value outside 0 to 5 is shown like level 0. For
	/// example, level 2 lights segments 1 and 2 and shows "5000".
	/// </summary>
	public virtual void SpeedUpgradeMenu()
	{
		if (speedVariable == 0)
		{
			price.text = "1000";
		}
		if (speedVariable == 1)
		{
			speedFilled1.active = true;
			price.text = "3000";
		}
		else if (speedVariable == 2)
		{
			speedFilled1.active = true;
			speedFilled2.active = true;
			price.text = "5000";
		}
		else if (speedVariable == 3)
		{
			speedFilled1.active = true;
			speedFilled2.active = true;
			speedFilled3.active = true;
			price.text = "10000";
		}
		else if (speedVariable == 4)
		{
			speedFilled1.active = true;
			speedFilled2.active = true;
			speedFilled3.active = true;
			speedFilled4.active = true;
			price.text = "Full";
		}
		else if (speedVariable == 5)
		{
			speedFilled1.active = true;
			speedFilled2.active = true;
			speedFilled3.active = true;
			speedFilled4.active = true;
			price.text = "Full";
		}
		else
		{
			speedFilled1.active = false;
			speedFilled2.active = false;
			speedFilled3.active = false;
			speedFilled4.active = false;
			price.text = "1000";
		}
	}

	/// <summary>
	/// Same mapping as SpeedUpgradeMenu, applied to handlingVariable, the handling segments and
	/// priceHandling.
	/// </summary>
	public virtual void HandlingUpgradeMenu()
	{
		if (handlingVariable == 0)
		{
			priceHandling.text = "1000";
		}
		if (handlingVariable == 1)
		{
			handlingFilled1.active = true;
			priceHandling.text = "3000";
		}
		else if (handlingVariable == 2)
		{
			handlingFilled1.active = true;
			handlingFilled2.active = true;
			priceHandling.text = "5000";
		}
		else if (handlingVariable == 3)
		{
			handlingFilled1.active = true;
			handlingFilled2.active = true;
			handlingFilled3.active = true;
			priceHandling.text = "10000";
		}
		else if (handlingVariable == 4)
		{
			handlingFilled1.active = true;
			handlingFilled2.active = true;
			handlingFilled3.active = true;
			handlingFilled4.active = true;
			priceHandling.text = "Full";
		}
		else if (handlingVariable == 5)
		{
			handlingFilled1.active = true;
			handlingFilled2.active = true;
			handlingFilled3.active = true;
			handlingFilled4.active = true;
			priceHandling.text = "Full";
		}
		else
		{
			handlingFilled1.active = false;
			handlingFilled2.active = false;
			handlingFilled3.active = false;
			handlingFilled4.active = false;
			priceHandling.text = "1000";
		}
	}

	/// <summary>
	/// Same mapping as SpeedUpgradeMenu, applied to carLifeVariable, the car-life segments and
	/// priceCarLife.
	/// </summary>
	public virtual void CarLifeUpgradeMenu()
	{
		if (carLifeVariable == 0)
		{
			priceCarLife.text = "1000";
		}
		if (carLifeVariable == 1)
		{
			carLifeFilled1.active = true;
			priceCarLife.text = "3000";
		}
		else if (carLifeVariable == 2)
		{
			carLifeFilled1.active = true;
			carLifeFilled2.active = true;
			priceCarLife.text = "5000";
		}
		else if (carLifeVariable == 3)
		{
			carLifeFilled1.active = true;
			carLifeFilled2.active = true;
			carLifeFilled3.active = true;
			priceCarLife.text = "10000";
		}
		else if (carLifeVariable == 4)
		{
			carLifeFilled1.active = true;
			carLifeFilled2.active = true;
			carLifeFilled3.active = true;
			carLifeFilled4.active = true;
			priceCarLife.text = "Full";
		}
		else if (carLifeVariable == 5)
		{
			carLifeFilled1.active = true;
			carLifeFilled2.active = true;
			carLifeFilled3.active = true;
			carLifeFilled4.active = true;
			priceCarLife.text = "Full";
		}
		else
		{
			carLifeFilled1.active = false;
			carLifeFilled2.active = false;
			carLifeFilled3.active = false;
			carLifeFilled4.active = false;
			priceCarLife.text = "1000";
		}
	}

	/// <summary>
	/// Same mapping as SpeedUpgradeMenu, applied to shieldLifeVariable, the shield segments and
	/// priceShieldLife.
	/// </summary>
	public virtual void ShieldLifeUpgradeMenu()
	{
		if (shieldLifeVariable == 0)
		{
			priceShieldLife.text = "1000";
		}
		if (shieldLifeVariable == 1)
		{
			shieldLifeFilled1.active = true;
			priceShieldLife.text = "3000";
		}
		else if (shieldLifeVariable == 2)
		{
			shieldLifeFilled1.active = true;
			shieldLifeFilled2.active = true;
			priceShieldLife.text = "5000";
		}
		else if (shieldLifeVariable == 3)
		{
			shieldLifeFilled1.active = true;
			shieldLifeFilled2.active = true;
			shieldLifeFilled3.active = true;
			priceShieldLife.text = "10000";
		}
		else if (shieldLifeVariable == 4)
		{
			shieldLifeFilled1.active = true;
			shieldLifeFilled2.active = true;
			shieldLifeFilled3.active = true;
			shieldLifeFilled4.active = true;
			priceShieldLife.text = "Full";
		}
		else if (shieldLifeVariable == 5)
		{
			shieldLifeFilled1.active = true;
			shieldLifeFilled2.active = true;
			shieldLifeFilled3.active = true;
			shieldLifeFilled4.active = true;
			priceShieldLife.text = "Full";
		}
		else
		{
			shieldLifeFilled1.active = false;
			shieldLifeFilled2.active = false;
			shieldLifeFilled3.active = false;
			shieldLifeFilled4.active = false;
			priceShieldLife.text = "1000";
		}
	}

	/// <summary>
	/// Clears the flag so Update slides the panel back up. The level fields keep their values.
	/// </summary>
	public virtual void Btn_Back_Upgrade()
	{
		upderadeScreenCheck = false;
	}

	/// <summary>
	/// Buys one speed level in two steps. This method checks the price for the current level and
	/// raises and saves the level; SpeedBuying then charges for the level just reached. Prices by
	/// current level are 0: 1000, 1: 3000, 2: 5000, 3: 10000, 4: 10000.
	/// </summary>
	public virtual void Btn_Buy_Speed()
	{
		if (car1.active == true)
		{
			// At level 5 this check is skipped and SpeedBuying only redraws "Full".
			if (speedVariable <= 4)
			{
				// For example, at level 1 with 3500 gems, level 2 is saved, and SpeedBuying then
				// deducts 3000, leaving 500.
				if ((gems >= 1000 && speedVariable == 0) || (gems >= 3000 && speedVariable == 1) || (gems >= 5000 && speedVariable == 2) || (gems >= 10000 && speedVariable == 3) || (gems >= 10000 && speedVariable == 4))
				{
					speedVariable++;
					// The new level is saved before any gems are deducted, which happens in
					// SpeedBuying.
					PlayerPrefs.SetInt("Car1_Speed", speedVariable);
				}
				else if (gems < 1000)
				{
					// This warns only when the balance is below the cheapest price. With 1000 or
					// more but less than this level's price, SpeedBuying shows the warning
					// instead. For example, at level 2 with 4000 gems, segment 2 is already lit,
					// so its else branch fires.
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			SpeedBuying();
		}
		else if (car2.active == true)
		{
			if (speedVariable <= 4)
			{
				if ((gems >= 1000 && speedVariable == 0) || (gems >= 3000 && speedVariable == 1) || (gems >= 5000 && speedVariable == 2) || (gems >= 10000 && speedVariable == 3) || (gems >= 10000 && speedVariable == 4))
				{
					speedVariable++;
					PlayerPrefs.SetInt("Car2_Speed", speedVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			SpeedBuying();
		}
		else if (car3.active == true)
		{
			if (speedVariable <= 4)
			{
				if ((gems >= 1000 && speedVariable == 0) || (gems >= 3000 && speedVariable == 1) || (gems >= 5000 && speedVariable == 2) || (gems >= 10000 && speedVariable == 3) || (gems >= 10000 && speedVariable == 4))
				{
					speedVariable++;
					PlayerPrefs.SetInt("Car3_Speed", speedVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			SpeedBuying();
		}
	}

	/// <summary>
	/// Charges for the level just reached, but only while that level's top segment is still unlit.
	/// Lighting the segment marks the level as paid, so a repeat call at an unchanged level falls
	/// to the warning instead. Reaching level 5 lands in the display-only branch, so nothing is
	/// deducted for it.
	/// </summary>
	public virtual void SpeedBuying()
	{
		if (speedVariable == 0)
		{
			price.text = "1000";
		}
		if (speedVariable == 1)
		{
			// For example, at level 1 with 2000 gems and segment 1 unlit, 1000 is deducted,
			// leaving 1000, segment 1 turns on and the label shows "3000".
			if (gems >= 1000 && !speedFilled1.active)
			{
				gems -= 1000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				speedFilled1.active = true;
				price.text = "3000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (speedVariable == 2)
		{
			if (gems >= 3000 && !speedFilled2.active)
			{
				gems -= 3000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				speedFilled1.active = true;
				speedFilled2.active = true;
				price.text = "5000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (speedVariable == 3)
		{
			if (gems >= 5000 && !speedFilled3.active)
			{
				gems -= 5000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				speedFilled1.active = true;
				speedFilled2.active = true;
				speedFilled3.active = true;
				price.text = "10000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (speedVariable == 4)
		{
			// For example, at level 4 with 10000 gems and segment 4 unlit, the balance drops to 0,
			// all four segments light and the label shows "Full".
			if (gems >= 10000 && !speedFilled4.active)
			{
				gems -= 10000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				speedFilled1.active = true;
				speedFilled2.active = true;
				speedFilled3.active = true;
				speedFilled4.active = true;
				price.text = "Full";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (speedVariable == 5)
		{
			speedFilled1.active = true;
			speedFilled2.active = true;
			speedFilled3.active = true;
			speedFilled4.active = true;
			price.text = "Full";
		}
		else
		{
			speedFilled1.active = false;
			speedFilled2.active = false;
			speedFilled3.active = false;
			speedFilled4.active = false;
			price.text = "1000";
		}
	}

	/// <summary>
	/// Called by name through Invoke one second after a warning. Renaming this method without
	/// updating those strings leaves the warning on screen.
	/// </summary>
	public virtual void HideLowGem()
	{
		lowGems.active = false;
	}

	/// <summary>
	/// Same two-step purchase as Btn_Buy_Speed, but for handlingVariable. It saves under the shown
	/// car's Handling key and lets HandlingBuy charge.
	/// </summary>
	public virtual void Btn_Buy_Handling()
	{
		if (car1.active == true)
		{
			if (handlingVariable <= 4)
			{
				if ((gems >= 1000 && handlingVariable == 0) || (gems >= 3000 && handlingVariable == 1) || (gems >= 5000 && handlingVariable == 2) || (gems >= 10000 && handlingVariable == 3) || (gems >= 10000 && handlingVariable == 4))
				{
					handlingVariable++;
					PlayerPrefs.SetInt("Car1_Handling", handlingVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			HandlingBuy();
		}
		else if (car2.active == true)
		{
			if (handlingVariable <= 4)
			{
				if ((gems >= 1000 && handlingVariable == 0) || (gems >= 3000 && handlingVariable == 1) || (gems >= 5000 && handlingVariable == 2) || (gems >= 10000 && handlingVariable == 3) || (gems >= 10000 && handlingVariable == 4))
				{
					handlingVariable++;
					PlayerPrefs.SetInt("Car2_Handling", handlingVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			HandlingBuy();
		}
		else if (car3.active == true)
		{
			if (handlingVariable <= 4)
			{
				if ((gems >= 1000 && handlingVariable == 0) || (gems >= 3000 && handlingVariable == 1) || (gems >= 5000 && handlingVariable == 2) || (gems >= 10000 && handlingVariable == 3) || (gems >= 10000 && handlingVariable == 4))
				{
					handlingVariable++;
					PlayerPrefs.SetInt("Car3_Handling", handlingVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			HandlingBuy();
		}
	}

	/// <summary>
	/// Same charging rules as SpeedBuying for the handling bar. For example, at level 3 with 7000
	/// gems and segment 3 unlit, 5000 is deducted, leaving 2000, and priceHandling shows "10000".
	/// </summary>
	public virtual void HandlingBuy()
	{
		if (handlingVariable == 0)
		{
			priceHandling.text = "1000";
		}
		if (handlingVariable == 1)
		{
			if (gems >= 1000 && !handlingFilled1.active)
			{
				gems -= 1000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				handlingFilled1.active = true;
				priceHandling.text = "3000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (handlingVariable == 2)
		{
			if (gems >= 3000 && !handlingFilled2.active)
			{
				gems -= 3000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				handlingFilled1.active = true;
				handlingFilled2.active = true;
				priceHandling.text = "5000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (handlingVariable == 3)
		{
			if (gems >= 5000 && !handlingFilled3.active)
			{
				gems -= 5000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				handlingFilled1.active = true;
				handlingFilled2.active = true;
				handlingFilled3.active = true;
				priceHandling.text = "10000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (handlingVariable == 4)
		{
			if (gems >= 10000 && !handlingFilled4.active)
			{
				gems -= 10000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				handlingFilled1.active = true;
				handlingFilled2.active = true;
				handlingFilled3.active = true;
				handlingFilled4.active = true;
				priceHandling.text = "Full";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (handlingVariable == 5)
		{
			handlingFilled1.active = true;
			handlingFilled2.active = true;
			handlingFilled3.active = true;
			handlingFilled4.active = true;
			priceHandling.text = "Full";
		}
		else
		{
			handlingFilled1.active = false;
			handlingFilled2.active = false;
			handlingFilled3.active = false;
			handlingFilled4.active = false;
			priceHandling.text = "1000";
		}
	}

	/// <summary>
	/// Same two-step purchase as Btn_Buy_Speed, but for carLifeVariable. It saves under the shown
	/// car's CarLife key and lets CarLifeBuy charge.
	/// </summary>
	public virtual void Btn_Buy_CarHealth()
	{
		if (car1.active == true)
		{
			if (carLifeVariable <= 4)
			{
				if ((gems >= 1000 && carLifeVariable == 0) || (gems >= 3000 && carLifeVariable == 1) || (gems >= 5000 && carLifeVariable == 2) || (gems >= 10000 && carLifeVariable == 3) || (gems >= 10000 && carLifeVariable == 4))
				{
					carLifeVariable++;
					PlayerPrefs.SetInt("Car1_CarLife", carLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			CarLifeBuy();
		}
		else if (car2.active == true)
		{
			if (carLifeVariable <= 4)
			{
				if ((gems >= 1000 && carLifeVariable == 0) || (gems >= 3000 && carLifeVariable == 1) || (gems >= 5000 && carLifeVariable == 2) || (gems >= 10000 && carLifeVariable == 3) || (gems >= 10000 && carLifeVariable == 4))
				{
					carLifeVariable++;
					PlayerPrefs.SetInt("Car2_CarLife", carLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			CarLifeBuy();
		}
		else if (car3.active == true)
		{
			if (carLifeVariable <= 4)
			{
				if ((gems >= 1000 && carLifeVariable == 0) || (gems >= 3000 && carLifeVariable == 1) || (gems >= 5000 && carLifeVariable == 2) || (gems >= 10000 && carLifeVariable == 3) || (gems >= 10000 && carLifeVariable == 4))
				{
					carLifeVariable++;
					PlayerPrefs.SetInt("Car3_CarLife", carLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			CarLifeBuy();
		}
	}

	/// <summary>
	/// Same charging rules as SpeedBuying for the car-life bar. Each deduction is written to
	/// TotalCoins right away, so Update shows the lower balance on the next frame.
	/// </summary>
	public virtual void CarLifeBuy()
	{
		if (carLifeVariable == 0)
		{
			priceCarLife.text = "1000";
		}
		if (carLifeVariable == 1)
		{
			if (gems >= 1000 && !carLifeFilled1.active)
			{
				gems -= 1000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				carLifeFilled1.active = true;
				priceCarLife.text = "3000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (carLifeVariable == 2)
		{
			if (gems >= 3000 && !carLifeFilled2.active)
			{
				gems -= 3000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				carLifeFilled1.active = true;
				carLifeFilled2.active = true;
				priceCarLife.text = "5000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (carLifeVariable == 3)
		{
			if (gems >= 5000 && !carLifeFilled3.active)
			{
				gems -= 5000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				carLifeFilled1.active = true;
				carLifeFilled2.active = true;
				carLifeFilled3.active = true;
				priceCarLife.text = "10000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (carLifeVariable == 4)
		{
			if (gems >= 10000 && !carLifeFilled4.active)
			{
				gems -= 10000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				carLifeFilled1.active = true;
				carLifeFilled2.active = true;
				carLifeFilled3.active = true;
				carLifeFilled4.active = true;
				priceCarLife.text = "Full";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (carLifeVariable == 5)
		{
			carLifeFilled1.active = true;
			carLifeFilled2.active = true;
			carLifeFilled3.active = true;
			carLifeFilled4.active = true;
			priceCarLife.text = "Full";
		}
		else
		{
			carLifeFilled1.active = false;
			carLifeFilled2.active = false;
			carLifeFilled3.active = false;
			carLifeFilled4.active = false;
			priceCarLife.text = "1000";
		}
	}

	/// <summary>
	/// Same two-step purchase as Btn_Buy_Speed, but for shieldLifeVariable. It saves under the
	/// shown car's ShieldLife key and lets ShieldLifeBuy charge.
	/// </summary>
	public virtual void Btn_Buy_ShieldHealth()
	{
		if (car1.active == true)
		{
			if (shieldLifeVariable <= 4)
			{
				if ((gems >= 1000 && shieldLifeVariable == 0) || (gems >= 3000 && shieldLifeVariable == 1) || (gems >= 5000 && shieldLifeVariable == 2) || (gems >= 10000 && shieldLifeVariable == 3) || (gems >= 10000 && shieldLifeVariable == 4))
				{
					shieldLifeVariable++;
					PlayerPrefs.SetInt("Car1_ShieldLife", shieldLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			ShieldLifeBuy();
		}
		else if (car2.active == true)
		{
			if (shieldLifeVariable <= 4)
			{
				if ((gems >= 1000 && shieldLifeVariable == 0) || (gems >= 3000 && shieldLifeVariable == 1) || (gems >= 5000 && shieldLifeVariable == 2) || (gems >= 10000 && shieldLifeVariable == 3) || (gems >= 10000 && shieldLifeVariable == 4))
				{
					shieldLifeVariable++;
					PlayerPrefs.SetInt("Car2_ShieldLife", shieldLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			ShieldLifeBuy();
		}
		else if (car3.active == true)
		{
			if (shieldLifeVariable <= 4)
			{
				if ((gems >= 1000 && shieldLifeVariable == 0) || (gems >= 3000 && shieldLifeVariable == 1) || (gems >= 5000 && shieldLifeVariable == 2) || (gems >= 10000 && shieldLifeVariable == 3) || (gems >= 10000 && shieldLifeVariable == 4))
				{
					shieldLifeVariable++;
					PlayerPrefs.SetInt("Car3_ShieldLife", shieldLifeVariable);
				}
				else if (gems < 1000)
				{
					lowGems.active = true;
					Invoke("HideLowGem", 1f);
				}
			}
			ShieldLifeBuy();
		}
	}

	/// <summary>
	/// Same charging rules as SpeedBuying for the shield bar. Any level outside 0 to 5 reaches the
	/// final else, which clears all four segments and shows "1000".
	/// </summary>
	public virtual void ShieldLifeBuy()
	{
		if (shieldLifeVariable == 0)
		{
			priceShieldLife.text = "1000";
		}
		if (shieldLifeVariable == 1)
		{
			if (gems >= 1000 && !shieldLifeFilled1.active)
			{
				gems -= 1000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				shieldLifeFilled1.active = true;
				priceShieldLife.text = "3000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (shieldLifeVariable == 2)
		{
			if (gems >= 3000 && !shieldLifeFilled2.active)
			{
				gems -= 3000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				shieldLifeFilled1.active = true;
				shieldLifeFilled2.active = true;
				priceShieldLife.text = "5000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (shieldLifeVariable == 3)
		{
			if (gems >= 5000 && !shieldLifeFilled3.active)
			{
				gems -= 5000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				shieldLifeFilled1.active = true;
				shieldLifeFilled2.active = true;
				shieldLifeFilled3.active = true;
				priceShieldLife.text = "10000";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (shieldLifeVariable == 4)
		{
			if (gems >= 10000 && !shieldLifeFilled4.active)
			{
				gems -= 10000;
				PlayerPrefs.SetInt("TotalCoins", gems);
				shieldLifeFilled1.active = true;
				shieldLifeFilled2.active = true;
				shieldLifeFilled3.active = true;
				shieldLifeFilled4.active = true;
				priceShieldLife.text = "Full";
			}
			else
			{
				lowGems.active = true;
				Invoke("HideLowGem", 1f);
			}
		}
		else if (shieldLifeVariable == 5)
		{
			shieldLifeFilled1.active = true;
			shieldLifeFilled2.active = true;
			shieldLifeFilled3.active = true;
			shieldLifeFilled4.active = true;
			priceShieldLife.text = "Full";
		}
		else
		{
			shieldLifeFilled1.active = false;
			shieldLifeFilled2.active = false;
			shieldLifeFilled3.active = false;
			shieldLifeFilled4.active = false;
			priceShieldLife.text = "1000";
		}
	}
}
