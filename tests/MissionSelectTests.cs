/*
 * Covers the mission panel, which is reached by pressing Play on the menu and again on the gun
 * screen. It checks stepping between missions, the lock, buy and start states each mission shows,
 * and the checks behind buying. Saved keys drive it: LEVEL is the shown mission, UNLOCKLEVELn
 * marks mission n as opened and CANUNLOCKn allows buying mission n. Several tests change saved
 * keys partway through and press Replay so that the panel reads them again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionSelectTests : Play
{
	static bool Interactable (string button) => Find (button).GetComponent<Button> ().interactable;

	/// <summary>
	/// Marks missions 1 through missions as opened. Zero opens none.
	/// </summary>
	static void Open (int missions)
	{
		for (int n = 1; n <= missions; n++)
			Saved (("UNLOCKLEVEL" + n, 1));
	}

	[Fact]
	public void RightAndLeftStepTheMissionAndOfferTheNextOne ()
	{
		Start ("Play", "Play");
		// Mission 1 is the first, so Left is disabled there.
		Assert.False (Interactable ("Left"));
		Assert.True (Shown ("Start") && Shown ("Task1") && Shown ("BG1"));
		Steps ("Right");
		// Right moves to mission 2 and writes it back to LEVEL. Mission 2 has no UNLOCKLEVEL2, so
		// it shows the lock and a buy offer at 500.
		Assert.Equal (("MISSION 02", 2), (Label ("MissionLabel"), Saved ("LEVEL")));
		Assert.Equal (("- LOCKED -", "BUY @ 500"), (Label ("LockPng"), Label ("LockOrBuy")));
		Assert.True (Shown ("Unlock") && !Shown ("Start") && Shown ("LockedBG"));
		Steps ("Left");
		Assert.Equal ("MISSION 01", Label ("MissionLabel"));
		Assert.True (Shown ("Start") && !Shown ("Unlock"));
		// With missions 1 to 19 opened and LEVEL at 20, Replay reloads on mission 20. Left then
		// lands on 19, which shows its task and no offer.
		Open (19);
		Saved (("LEVEL", 20));
		Steps ("Replay", "Left");
		Assert.True (Shown ("Task19") && !Shown ("Unlock"));
	}

	[Fact]
	public void AFarMissionIsLockedWithNoOfferAndRightStopsAtTwenty ()
	{
		// Mission 12 has neither UNLOCKLEVEL12 nor CANUNLOCK12, so it shows only the lock info and
		// no offer or task.
		Saved (("LEVEL", 11));
		Start ("Play", "Play", "Right");
		Assert.Equal ("MISSION 12", Label ("MissionLabel"));
		Assert.True (Shown ("LockedInfo") && !Shown ("Unlock") && !Shown ("Start") && !Shown ("Task12"));
		Saved (("LEVEL", 19));
		Steps ("Replay", "Right");
		Assert.Equal ("MISSION 20", Label ("MissionLabel"));
		// Mission 20 is the last one, and Right is disabled there.
		Assert.False (Interactable ("Right"));
	}

	[Fact]
	public void BuyingAMissionTakesItsPriceAndOpensIt ()
	{
		Saved (("PRESENTSCORE", 2000), ("CANUNLOCK2", 1), ("LEVEL", 2));
		Start ("Play", "Play", "Unlock");
		// 2000 - 500 leaves 1500, and mission 2 is saved as opened. Mission 3 is then offered at
		// 1500.
		Assert.Equal ((1500, 1), (Saved ("PRESENTSCORE"), Saved ("UNLOCKLEVEL2")));
		Assert.Equal ("1500", Label ("Score"));
		Assert.True (Shown ("Start") && Shown ("Task2") && !Shown ("Unlock"));
		Steps ("Right");
		Assert.Equal ("BUY @ 1500", Label ("LockOrBuy"));
	}

	[Fact]
	public void BuyingNeedsThePreviousMissionCompletedAndTheCoins ()
	{
		Open (2);
		Saved (("CANUNLOCK3", 1), ("PRESENTSCORE", 1000), ("LEVEL", 3));
		Start ("Play", "Play", "Unlock");
		// 1000 coins fall short of the 1500 price. The message text is enabled, and nothing is
		// spent or opened.
		Assert.Equal ("INSUFFICIENT COINS", Label ("IsLocked"));
		Assert.True (Find ("IsLocked").GetComponent<Text> ().enabled);
		Assert.Equal ((1000, 0), (Saved ("PRESENTSCORE"), Saved ("UNLOCKLEVEL3")));
		// Now the coins are enough but CANUNLOCK3 is 0, so the other message shows, again with no
		// charge.
		Saved (("CANUNLOCK3", 0), ("PRESENTSCORE", 1500));
		Steps ("Unlock");
		Assert.Equal ("COMPLETE PREVIOUS MISSION", Label ("IsLocked"));
		Assert.Equal ((1500, 0), (Saved ("PRESENTSCORE"), Saved ("UNLOCKLEVEL3")));
	}

	[Fact]
	public void BuyingMissionSixOpensTheFirstGunPopUpAndOkClosesIt ()
	{
		Open (5);
		Saved (("PRESENTSCORE", 6000), ("CANUNLOCK6", 1), ("LEVEL", 6));
		Start ("Play", "Play", "Unlock");
		// Opening mission 6 brings up the first gun pop-up. Ok hides it along with its bg
		// backdrop.
		Assert.True (Shown ("GunPopUp0") && Saved ("UNLOCKLEVEL6") == 1);
		Steps ("Ok");
		Assert.False (Shown ("bg") || Find ("GunPopUp0").activeSelf);
	}

	[Fact]
	public void StartNeedsTheGunOfTheMissionsTier ()
	{
		Open (11);
		Saved (("LEVEL", 11), ("FLAG2", 1));
		// With only gun1 picked, mission 11 does not start: the scene stays and GunPopUp1 appears.
		// Mission 10 starts Level10 with the same gun.
		Start ("Play", "gun1", "Play", "Start");
		Assert.Equal ("levelScene", Engine.scene);
		Assert.True (Shown ("GunPopUp1"));
		Steps ("Ok", "Left", "Start");
		Assert.Equal ("Level10", Engine.scene);
	}

	[Fact]
	public void SoundOffMutesTheGame ()
	{
		// Sound off survives the Replay reload, since the later Right press prints its sound as
		// muted.
		Start ("Play", "Play", "Sound", "Replay", "Right");
		Assert.Equal ("SOUND OFF", Label ("SoundText"));
		Assert.Contains ("> Right\nsound: ButtonSound is muted\n", Printed);
		Steps ("Sound", "Left");
		Assert.Equal ("SOUND ON", Label ("SoundText"));
		Assert.Contains ("> Left\nsound: ButtonSound plays\n", Printed);
	}

	[Fact]
	public void ShopPanelsSwitch ()
	{
		Start ("Play", "Play", "Shop");
		Assert.True (Shown ("ShopPanel") && !Shown ("Options"));
		Steps ("BackFromShop", "ShopInGun");
		Assert.True (Shown ("ShopPanel") && Shown ("Options") && !Shown ("GunPanel"));
		Steps ("BackFromShopInGun");
		Assert.True (!Shown ("ShopPanel") && Shown ("GunPanel"));
	}

	[Fact]
	public void SceneButtonsAndReset ()
	{
		Saved (("PRESENTSCORE", 500));
		Start ("Play", "Play");
		GameObject manager = Find ("levelManager");
		Steps ("Next");
		// manager is held from before the step. When it tests false afterward, Next has reloaded
		// levelScene, and Replay is checked the same way.
		Assert.True (Engine.scene == "levelScene" && !manager);
		manager = Find ("levelManager");
		Steps ("Replay");
		Assert.True (Engine.scene == "levelScene" && !manager);
		// Reset zeroes the saved balance, here from 500.
		Steps ("Reset");
		Assert.Equal (0, Saved ("PRESENTSCORE"));
		Steps ("Back");
		Assert.Equal ("GunSelection", Engine.scene);
		Steps ("Play", "Play");
		Assert.Equal ("GunSelection", Engine.scene);
	}
}
