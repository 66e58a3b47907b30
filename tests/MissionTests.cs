/*
 * Plays single missions from start to finish and checks each mission's scripted events. These
 * include the animation triggers characters get, the effects of shots, waits and zone entries,
 * when timers fail the mission and how completion pays out. After the Mission helper, a test steps
 * with shoot:name to hit an object (an empty name is a miss), wait:n to advance the game n times,
 * and enter: or exit: with a zone and an object name. Ended means the in-game UI is hidden and the
 * scope image is off.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
	// Starts mission n from the main menu with the best gun, as a player who has opened it would.
	static void Mission (int n, params string[] steps)
	{
		// FLAG5 is set with the gun4 pick in the same way FLAG2 goes with gun1 in the
		// mission-select tests, so the start is not refused for the gun tier.
		Saved (("LEVEL", n), ("UNLOCKLEVEL" + n, 1), ("FLAG5", 1));
		Start ("Play", "gun4", "Play", "Start");
		// Checking the scene here keeps a refused start from passing as a mission result.
		Assert.Equal ("Level" + n, Engine.scene);
		Steps (steps);
	}

	static Animator Anim (string name) => Find (name).GetComponent<Animator> ();
	static bool Ended => !Shown ("UI") && !Find ("Scope").GetComponent<RawImage> ().enabled;

	[Fact]
	public void OpeningGivesEachCharacterItsMissionsAnimation ()
	{
		Mission (3);
		Assert.Equal (new[] { "weaponRun" }, Anim ("targetPerson").triggers);
		Assert.Equal (new[] { "idleWalk" }, Anim ("pedestrian").triggers);
		Assert.Equal (new[] { "SmsAnim" }, Anim ("pedestrian1").triggers);
		// Mission 10's target gets an Animation clip where mission 3's gets Animator triggers.
		Mission (10);
		Assert.Equal (new[] { "Walk" }, Find ("targetPerson").GetComponent<Animation> ().clips);
	}

	[Fact]
	public void ShootingTheTargetPaysTheRewardAndLetsTheNextMissionBeBought ()
	{
		Saved (("PRESENTSCORE", 500));
		// 500 plus a reward of 1000 gives 1500, and CANUNLOCK2 is set. Mission 2 can then be
		// bought: 1500 - 500 = 1000, and Level2 loads.
		Mission (1, "shoot:targetPerson");
		Assert.True (Shown ("LevelComplete") && !Shown ("LevelFailed") && Ended);
		Assert.Equal (("REWARD : 1000", "TOTAL : 1500"), (Label ("Reward"), Label ("Total")));
		Assert.Equal ((1500, 1), (Saved ("PRESENTSCORE"), Saved ("CANUNLOCK2")));
		Assert.Contains ("idelDie", Anim ("targetPerson").triggers);
		Steps ("wait:120");
		// The dead target is removed within 120 waits.
		Assert.False (Find ("targetPerson"));
		Steps ("Home", "Play", "Play", "Right", "Unlock", "Start");
		Assert.Equal ((1000, "Level2"), (Saved ("PRESENTSCORE"), Engine.scene));
	}

	[Fact]
	public void AnInnocentFailsTheMissionAndAMissDoesNeither ()
	{
		// A miss in mission 8 neither completes, fails nor ends it. Hitting targetPerson there
		// fails it, and no reward is saved.
		Mission (8, "shoot:");
		Assert.False (Shown ("LevelComplete") || Shown ("LevelFailed") || Ended);
		Steps ("shoot:targetPerson");
		Assert.True (Shown ("LevelFailed") && !Shown ("LevelComplete") && Ended);
		Assert.Contains ("stayDownDie", Anim ("targetPerson").triggers);
		Assert.Equal (0, Saved ("PRESENTSCORE"));
	}

	[Fact]
	public void MissionFourRunsOutOfTimeAfter1800Frames ()
	{
		// There is no failure after 1798 waits and a failure on the next one, which pins the exact
		// edge of the timeout.
		Mission (4, "wait:1798");
		Assert.False (Shown ("LevelFailed"));
		Steps ("wait:1");
		Assert.True (Shown ("LevelFailed") && Ended);
		Assert.Equal ("TIMEUP", Label ("Warning"));
	}

	[Fact]
	public void MissionTwosClockStartsAtTheShotAndStopsWhenTheTargetIsGone ()
	{
		// In mission 2 the clock starts with the shot: 698 waits pass and the 699th fails. After
		// the second Mission call restarts the game, a shot that hits the target lets 720 waits
		// pass without failure.
		Mission (2, "shoot:", "wait:698");
		Assert.Equal (new[] { "idle3", "idleRun" }, Anim ("targetPerson").triggers);
		Assert.Equal (new[] { "idle2", "idleRun" }, Anim ("pedestrian").triggers);
		Assert.False (Shown ("LevelFailed"));
		Steps ("wait:1");
		Assert.True (Shown ("LevelFailed") && Ended);
		Assert.Equal ("TIMEUP", Label ("Warning"));
		Mission (2, "shoot:targetPerson", "wait:720");
		Assert.False (Shown ("LevelFailed"));
	}

	[Fact]
	public void AfterACompletingShotMissionFivesPedestrianWalksAway ()
	{
		Mission (5, "shoot:targetPerson", "wait:30");
		Assert.Contains ("idleWalk", Anim ("pedestrian").triggers);
		// A z beyond 0.9 shows the pedestrian has moved away within 30 waits.
		Assert.True (Find ("pedestrian").transform.position.z > 0.9f);
		Assert.False (Shown ("LevelFailed"));
	}

	[Fact]
	public void AfterAMissMissionTwelvesPedestrianFallsAndTheTargetHalfASecondLater ()
	{
		// The miss drops the pedestrian at once. The mission still runs 29 waits later, and the
		// 30th fails it as the target falls.
		Mission (12, "shoot:");
		Assert.True (Shown ("ShootEffect") && !Shown ("LevelFailed"));
		Assert.Contains ("stayDownDie", Anim ("pedestrian").triggers);
		Steps ("wait:29");
		Assert.False (Shown ("LevelFailed"));
		Steps ("wait:1");
		Assert.True (Shown ("LevelFailed") && Ended);
		Assert.Contains ("idelDie", Anim ("targetPerson").triggers);
	}

	[Fact]
	public void TheBikeGoes200FramesAfterTheShot ()
	{
		// The bike is still shown after 198 waits and is gone after 199.
		Mission (9, "shoot:", "wait:198");
		Assert.True (Shown ("Bike"));
		Steps ("wait:1");
		Assert.False (Shown ("Bike"));
	}

	[Fact]
	public void AnythingEnteringTheEscapeZoneFailsTheMission ()
	{
		// Entering Escape fails the mission even for pedestrian2, not only for the target.
		Mission (1, "enter:Escape:pedestrian2");
		Assert.True (Shown ("LevelFailed") && Ended);
	}

	[Fact]
	public void ThePedestrianAtTheStopZoneStandsAndTheTargetRuns ()
	{
		Mission (4, "enter:StopZone:pedestrian", "wait:30");
		Assert.Contains ("idleStand", Anim ("pedestrian").triggers);
		Assert.False (Shown ("BriefCase"));
		Assert.True (Find ("targetPerson").transform.position.z > 0.9f);
	}

	[Fact]
	public void TheBombGoesOff60FramesAfterTheTargetReachesTheStreet ()
	{
		// After the target enters Street, the bomb is spawned on the 59th wait and fails the
		// mission. Each of the five listed characters gets idleDeath.
		Mission (7, "enter:Street:targetPerson", "wait:58");
		Assert.Equal (new[] { "idleRun", "idleStand" }, Anim ("targetPerson").triggers);
		Assert.False (Find ("Bomb (Clone)"));
		Steps ("wait:1");
		Assert.True (Shown ("Bomb (Clone)") && Shown ("LevelFailed") && Ended);
		foreach (string name in new[] { "targetPerson", "pedestrian", "pedestrian1", "pedestrian2", "pedestrian3" })
			Assert.Contains ("idleDeath", Anim (name).triggers);
	}

	[Fact]
	public void MissionEightsTargetReadiesInTheStreetAndWalksOnWhenItLeaves ()
	{
		// Entering Street adds readyWithWeapon and leaving adds idleWalk again, in that order,
		// without failing.
		Mission (8, "enter:Street:targetPerson", "exit:Street:targetPerson");
		Assert.Equal (new[] { "idleWalk", "readyWithWeapon", "idleWalk" }, Anim ("targetPerson").triggers);
		Assert.False (Shown ("LevelFailed"));
	}

	[Fact]
	public void PauseResumeInfoRestartAndHome ()
	{
		Mission (20, "Info");
		Assert.True (Shown ("InfoPanel") && Shown ("Mission20"));
		Steps ("Close", "Pause");
		Assert.True (!Shown ("InfoPanel") && Shown ("PausePanel") && !Shown ("UI"));
		// The wheel angle is read before 10 paused waits. If it is unchanged after them, pause
		// froze the scene; if it changes one wait after Resume, the scene runs again.
		float wheel = Find ("Wheel1").transform.eulerAngles.x;
		Steps ("wait:10");
		Assert.Equal (wheel, Find ("Wheel1").transform.eulerAngles.x);
		Steps ("Resume", "wait:1");
		Assert.True (Shown ("UI") && !Shown ("PausePanel"));
		Assert.NotEqual (wheel, Find ("Wheel1").transform.eulerAngles.x);
		// If this reference tests false after Restart, the scene was reloaded. Restart and Home
		// both leave timeScale at 1.
		GameObject shots = Find ("OnHitShootBtn");
		Steps ("Pause", "Restart");
		Assert.True (Engine.scene == "Level20" && !shots && Time.timeScale == 1f);
		Steps ("Pause", "Home");
		Assert.True (Engine.scene == "mainmenu" && Time.timeScale == 1f);
	}

	[Fact]
	public void TheHelicopterFanTurnsInMissionThirteen ()
	{
		Mission (13, "wait:10");
		// The third argument is the precision, which pins the fan's y angle to three decimal
		// places after 10 waits.
		Assert.Equal (66f, Find ("HeliFan").transform.eulerAngles.y, 3);
	}
}
