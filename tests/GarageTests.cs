/*
 * Drives the garage scene, level 2, by calling handlers on the Garage object and then checking
 * which objects are active and what PlayerPrefs holds. Coins, owned cars and stat levels are
 * seeded in PlayerPrefs before Load. The coin numbers pin the prices: the second car costs 5000
 * and the third 12500, and a stat's four upgrade steps cost 1000, 3000, 5000 and 10000, which is
 * 19000 in all.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Play
{
	static Shop Shop() { return Script<Shop>(); }
	/// <summary>
	/// Reads a public Text field of the Shop by name through reflection; a wrong name makes
	/// GetField return null, and this then throws.
	/// </summary>
	static string Price(string field) { return ((Text)typeof(Shop).GetField(field).GetValue(Shop())).text; }

	[Fact]
	public void BrowsingCyclesCarsAndShowsLocksAndCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 700);
		Load(2);
		Assert.True(On("btnPlay") && On("car1Specs"));
		Assert.False(On("btnBuy") || On("lockImage"));
		// Btn_Next goes from car 1 to 2 to 3 and back to 1, and Btn_Prev goes the other way;
		// button and panel states are read after a frame.
		Send("Garage", "Btn_Next");
		Engine.Frame();
		Assert.True(On("car2") && On("car2Specs") && On("btnBuy") && On("lockImage") && On("car2Price") && On("gemTexture"));
		Assert.False(On("car1") || On("btnPlay"));
		Send("Garage", "Btn_Next");
		Engine.Frame();
		Assert.True(On("car3") && On("car3Price"));
		Assert.False(On("car2Price"));
		Send("Garage", "Btn_Next");
		Assert.True(On("car1"));
		Send("Garage", "Btn_Prev");
		Assert.True(On("car3"));
		Send("Garage", "Btn_Prev");
		Assert.True(On("car2"));
		Assert.Equal("700", Obj("gemText").GetComponent<Text>().text);
		Assert.Equal("700", Obj("Gems").GetComponent<GUIText>().text);
		Assert.NotEqual(0, Obj("cylinder").transform.localEulerAngles.y);
		// Escape leaves for level 0, as Btn_Back does after the reload.
		Key();
		Assert.Equal(0, Application.loadedLevel);
		Load(2);
		Send("Garage", "Btn_Back");
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BuyingCarsChargesTheirPrices()
	{
		PlayerPrefs.SetInt("TotalCoins", 20000);
		Load(2);
		Send("Garage", "Btn_Next");
		// 20000 - 5000 leaves 15000, and the third car then leaves 15000 - 12500 = 2500.
		Send("Garage", "Btn_Buy");
		Assert.Equal(1, Pref("BuyCar2"));
		Assert.Equal(15000, Pref("TotalCoins"));
		Engine.Frame();
		Assert.True(On("btnPlay"));
		Send("Garage", "Btn_Next");
		Send("Garage", "Btn_Buy");
		Assert.Equal(1, Pref("BuyCar3"));
		Assert.Equal(2500, Pref("TotalCoins"));
	}

	[Fact]
	public void TooFewCoinsOrAnOwnedCarOpensTheCannotBuyPopup()
	{
		// The second car is already owned and 12499 is one coin short of the third car's 12500, so
		// both buys are refused without a charge.
		PlayerPrefs.SetInt("TotalCoins", 12499);
		PlayerPrefs.SetInt("BuyCar2", 1);
		Load(2);
		Send("Garage", "Btn_Next");
		Send("Garage", "Btn_Buy");
		Assert.True(On("cannotBuy") && On("btnBack2"));
		Assert.Equal(12499, Pref("TotalCoins"));
		Send("Garage", "Btn_Back2");
		Assert.False(On("cannotBuy"));
		Send("Garage", "Btn_Next");
		Send("Garage", "Btn_Buy");
		Assert.True(On("cannotBuy"));
		Assert.False(On("btnLeft") || On("btnRight") || On("btnBAck1") || On("btnBuy"));
		Assert.Equal(0, Pref("BuyCar3"));
		Send("Garage", "Btn_Back2");
		Assert.True(On("btnLeft") && On("btnRight") && On("btnBAck1"));
	}

	[Fact]
	public void UpgradePanelShowsLevelsAndSlides()
	{
		PlayerPrefs.SetInt("Car1_Speed", 2);
		PlayerPrefs.SetInt("Car1_Handling", 4);
		PlayerPrefs.SetInt("Car1_ShieldLife", 3);
		Load(2);
		Send("Garage", "Btn_Upgrade");
		Assert.True(On("speedFilled2") && On("handlingFilled4") && On("shieldLifeFilled3"));
		Assert.False(On("speedFilled3") || On("carLifeFilled1") || On("shieldLifeFilled4"));
		// Speed at 2 shows its third step, 5000; handling at 4 is Full; car life at 0 shows 1000;
		// and shield life at 3 shows 10000.
		Assert.Equal(new[] { "5000", "Full", "1000", "10000" }, new[] { Price("price"), Price("priceHandling"), Price("priceCarLife"), Price("priceShieldLife") });
		Wait(1);
		Assert.True(Obj("upgradePannel").transform.localPosition.y < 40);
		Send("Garage", "Btn_Back_Upgrade");
		Wait(1);
		Assert.True(Obj("upgradePannel").transform.localPosition.y > 1700);
	}

	[Fact]
	public void UpgradesChargeEachStepAndLowCoinsShowANotice()
	{
		PlayerPrefs.SetInt("TotalCoins", 22000);
		Load(2);
		Send("Garage", "Btn_Upgrade");
		// Four speed steps cost 19000 and leave 3000, which the three first steps of 1000 then use
		// up.
		for (int i = 0; i < 4; i++) Send("Garage", "Btn_Buy_Speed");
		Assert.Equal(4, Pref("Car1_Speed"));
		Assert.Equal(3000, Pref("TotalCoins"));
		Assert.True(On("speedFilled4"));
		Assert.Equal("Full", Price("price"));
		Send("Garage", "Btn_Buy_Handling");
		Send("Garage", "Btn_Buy_CarHealth");
		Send("Garage", "Btn_Buy_ShieldHealth");
		Assert.Equal(3, Pref("Car1_Handling") + Pref("Car1_CarLife") + Pref("Car1_ShieldLife"));
		Assert.Equal(0, Pref("TotalCoins"));
		Assert.False(On("lowGems"));
		// The second handling step needs 3000 when no coins are left, so it is refused and the
		// notice hides after about a second.
		Send("Garage", "Btn_Buy_Handling");
		Assert.Equal(1, Pref("Car1_Handling"));
		Assert.True(On("lowGems"));
		Wait(1.1f);
		Assert.False(On("lowGems"));
	}

	[Fact]
	public void AFullStatIsChargedNoMore()
	{
		PlayerPrefs.SetInt("TotalCoins", 10000);
		PlayerPrefs.SetInt("Car1_Speed", 4);
		Load(2);
		Send("Garage", "Btn_Upgrade");
		Send("Garage", "Btn_Buy_Speed");
		Assert.Equal(10000, Pref("TotalCoins"));
		Assert.Equal("Full", Price("price"));
	}

	[Fact]
	public void AStepNeedsItsOwnPrice()
	{
		PlayerPrefs.SetInt("TotalCoins", 2000);
		PlayerPrefs.SetInt("Car1_CarLife", 1);
		Load(2);
		Send("Garage", "Btn_Upgrade");
		// 2000 would cover a first step but not the 3000 of step two, so the check uses the price
		// of the level being bought.
		Send("Garage", "Btn_Buy_CarHealth");
		Assert.Equal(1, Pref("Car1_CarLife"));
		Assert.Equal(2000, Pref("TotalCoins"));
		Assert.True(On("lowGems"));
	}

	[Fact]
	public void PlaySavesTheShownOwnedCarAndStartsTheRace()
	{
		PlayerPrefs.SetInt("ActiveCar3", 1);
		Load(2);
		// Loading writes stat keys such as these for the other cars and resets the saved
		// ActiveCar3 to 0.
		Assert.True(PlayerPrefs.HasKey("Car3_ShieldLife") && PlayerPrefs.HasKey("Car2_Handling"));
		Assert.Equal(0, Pref("ActiveCar3"));
		Send("Garage", "Btn_Play");
		Engine.Frame();
		Assert.Equal(1, Pref("ActiveCar1"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayOnALockedCarSavesNoCar()
	{
		Load(2);
		Send("Garage", "Btn_Next");
		Send("Garage", "Btn_Play");
		Assert.Equal(0, Pref("ActiveCar1") + Pref("ActiveCar2") + Pref("ActiveCar3"));
	}
}
