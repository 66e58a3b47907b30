/*
 * Runs the gun selection scene through host steps and checks what it shows and what PlayerPrefs
 * holds. The cases cover choosing and cycling guns, buying with enough or too few coins,
 * resetting, leaving the scene and the stand's swipe turn. Start, Steps, Find, Shown, Label and
 * Saved come from the Play base class.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GunSelectionTests : Play
{
	static string Texture (string button) => Find (button).GetComponent<RawImage> ().texture.name;
	static float Turned => Find ("Stand").transform.eulerAngles.y;

	[Fact]
	public void BrowsingReplacesThePreviewAndShowsALockedGunsPrice ()
	{
		Start ("Play", "gun1");
		Assert.True (Shown ("Gun1 (Clone)") && !Find ("Gun0 (Clone)"));
		Assert.Equal (("unselected", "selected"), (Texture ("gun0"), Texture ("gun1")));
		Assert.True (Shown ("Spec1") && !Shown ("Spec0"));
		Assert.True (Shown ("Lock") && Shown ("Buy") && !Shown ("Play"));
		Assert.Equal ("15000", Label ("GunPrice"));
		Steps ("gun0");
		Assert.True (Shown ("Play") && !Shown ("Lock") && !Shown ("Buy") && !Shown ("Price"));
	}

	[Fact]
	public void NextAndPrevCycleThroughGunsOneToFour ()
	{
		Start ("Play", "Next");
		Assert.True (Shown ("Gun1 (Clone)") && !Find ("Gun0 (Clone)"));
		Steps ("gun4", "Next");
		Assert.True (Shown ("Gun1 (Clone)"));
		Steps ("Prev");
		Assert.True (Shown ("Gun4 (Clone)") && !Find ("Gun1 (Clone)"));
		Assert.Equal ("99000", Label ("GunPrice"));
	}

	[Fact]
	public void BuyingTakesThePriceOnceAndUnlocksTheGun ()
	{
		Saved (("PRESENTSCORE", 70000));
		Start ("Play", "gun2", "Buy");
		// 70000 less 40000 means a price of 30000 was taken for gun2, whose unlock flag is FLAG3.
		Assert.Equal ((40000, 1), (Saved ("PRESENTSCORE"), Saved ("FLAG3")));
		Assert.Equal ("40000", Label ("TotalScore"));
		Assert.True (Shown ("Play") && !Shown ("Lock") && !Shown ("Buy"));
		// A second, direct BuyGuns on the now unlocked gun leaves the coins as they were.
		Find ("GunManager").GetComponent<GunManager> ().BuyGuns ();
		Assert.Equal (40000, Saved ("PRESENTSCORE"));
	}

	[Fact]
	public void BuyingWithTooFewCoinsTakesNothing ()
	{
		Saved (("PRESENTSCORE", 10000));
		Start ("Play", "gun1", "Buy");
		Assert.Equal ((10000, 0), (Saved ("PRESENTSCORE"), Saved ("FLAG2")));
		Assert.True (Shown ("Lock") && Shown ("Buy") && !Shown ("Play"));
	}

	[Fact]
	public void ResetBackAndPlay ()
	{
		Saved (("PRESENTSCORE", 500), ("FLAG2", 1));
		Start ("Play", "Reset");
		Assert.Equal ((0, 0), (Saved ("PRESENTSCORE"), Saved ("FLAG2")));
		Steps ("Back");
		Assert.Equal ("mainmenu", Engine.scene);
		Steps ("Play", "Play");
		Assert.Equal ("levelScene", Engine.scene);
	}

	[Fact]
	public void ASwipeTurnsTheStandAtMost150DegreesASecondUntilItStops ()
	{
		Start ("Play", "swipe:500:300", "wait:1");
		// 2.5 degrees is 150 degrees a second over one 1/60 s frame at timeScale 1.
		Assert.Equal (2.5f, Turned, 3);
		// wait:N runs N frames: N - 1 in Host.Step's loop plus its closing frame.
		Steps ("wait:200");
		float stopped = Turned;
		Steps ("wait:10");
		Assert.Equal (stopped, Turned);
		Steps ("swipe:300:340", "wait:1");
		Assert.Equal (stopped - 39f / 60f, Turned, 3);
	}
}
