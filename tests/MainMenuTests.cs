/*
 * Drives the main menu through the Play base: it seeds saved keys, presses named buttons, then
 * reads labels, panel visibility, the engine's scene and the captured console text. Each test
 * starts from prefs cleared and storeConfirms reset to false by the base constructor.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MainMenuTests : Play
{
	[Fact]
	public void MenuAndShopShowTheSavedBalance ()
	{
		Saved (("PRESENTSCORE", 1200));
		Start ("Shop");
		Assert.Equal ("1200", Label ("Score"));
		Assert.Equal ("1200", Label ("TotalScore"));
	}

	[Fact]
	public void RateAndMoreClickAndOpenTheStorePages ()
	{
		Start ("Rate", "More");
		// Only the part up to the id is pinned. The sound line before each OpenURL shows that both
		// buttons click before they open their page.
		Assert.Contains ("sound: ButtonSound plays\nOpenURL https://play.google.com/store/apps/details?id=", Printed);
		Assert.Contains ("sound: ButtonSound plays\nOpenURL https://play.google.com/store/apps/dev?id=", Printed);
	}

	[Fact]
	public void PlayLoadsGunSelection ()
	{
		Start ();
		Host.Step ("Play");
		Assert.Equal ("GunSelection", Engine.scene);
		// The gun screen's first gun is created as a clone, and its name appears in the captured
		// output.
		Assert.Contains ("Gun0 (Clone)", Printed);
	}

	[Fact]
	public void ShopAndHomeSwitchThePanels ()
	{
		Start ("Shop");
		Assert.True (Shown ("ShopUI") && !Shown ("HomeUI") && !Shown ("Play"));
		Steps ("Home");
		Assert.True (Shown ("HomeUI") && !Shown ("ShopUI"));
	}

	[Fact]
	public void ExitQuits ()
	{
		Start ("Exit");
		Assert.True (Engine.quit);
		Assert.EndsWith ("Application.Quit: the game closes\n", Printed);
	}

	[Fact]
	public void ACoinPackAddsItsCoinsOnlyWhenTheStoreConfirmsThePurchase ()
	{
		Saved (("PRESENTSCORE", 1000));
		Start ("Shop", "Pack2");
		// An unpaid purchase is reported, and the saved balance and the label both stay at 1000.
		Assert.Contains ("> Pack2\nUnity IAP: the purchase of coinspack2 was not paid\n", Printed);
		Assert.Equal ((1000, "1000"), (Saved ("PRESENTSCORE"), Label ("TotalScore")));
		IAPButton.storeConfirms = true;
		Steps ("Pack2");
		// 1000 + 120000 = 121000, so the pack adds 120000 coins and the label updates in the same
		// step.
		Assert.Equal ((121000, "121000"), (Saved ("PRESENTSCORE"), Label ("TotalScore")));
	}

	[Fact]
	public void StartAsksForTheInterstitialAndInitializesUnityAds ()
	{
		Start ();
		Assert.StartsWith ("AdMob: interstitial requested\nUnity Ads: initialize game UNITY_ADS_GAME_ID\n", Printed);
	}
}
