// The scenes of the build order, built in code with every field their scripts read set, as the
// engine's inspector would. Names of buttons, zones and characters are the ones the steps use.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Three menu scenes come first, then Level1 to Level20, making 23 names. Level n therefore
	/// sits at index n + 2 (Level1 at 3), which is the index Application.LoadLevel takes and
	/// loadedLevel returns. Engine.Load refuses any name not listed here.
	/// </summary>
	public static readonly string[] buildOrder = new[] { "mainmenu", "GunSelection", "levelScene" }
		.Concat (Enumerable.Range (1, 20).Select (n => "Level" + n)).ToArray ();

	public static void Build (string scene)
	{
		switch (scene) {
		case "mainmenu":
			MainMenu ();
			break;
		case "GunSelection":
			GunSelection ();
			break;
		case "levelScene":
			LevelScene ();
			break;
		default:
			// Engine.Load calls Build only for names in buildOrder, so this branch sees only
			// Level1 to Level20; "Level12".Substring (5) parses to 12.
			Level (int.Parse (scene.Substring ("Level".Length)));
			break;
		}
	}

	/// <summary>
	/// Every GameObject joins Engine.objects in its constructor, so each object made here is in the
	/// scene at once. With a parent, activeInHierarchy follows the parent, so children of a hidden
	/// panel stay hidden and can't be clicked until the panel is activated.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent ? parent.transform : null;
		o.SetActive (active);
		return o;
	}

	// A prefab: kept out of the scene until it is instantiated.
	static GameObject Prefab (string name)
	{
		GameObject o = new GameObject (name);
		// Without this removal, Print, Find, Click and the frame loop would all see the template
		// itself. The tests look for the copy instead, which Instantiate names like "Gun1
		// (Clone)".
		Engine.objects.Remove (o);
		return o;
	}

	static Text Label (string name, string text, GameObject parent = null)
	{
		Text label = Obj (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static Button Btn (string name, Action onClick, GameObject parent = null)
	{
		Button button = Obj (name, parent).AddComponent<Button> ();
		// Buttons are looked up by name at click time, so several may share one name (Restart,
		// Home, Play, Back); Host.Click prefers a shown, interactable one.
		button.onClick.AddListener (onClick);
		return button;
	}

	// The OpenUrl that every scene has for its click sound.
	static OpenUrl Sounds ()
	{
		// Music and click sound each sit on an object of their own, so the printed sound lines
		// name BgMusic or ButtonSound.
		OpenUrl sounds = Obj ("OpenUrl").AddComponent<OpenUrl> ();
		sounds.bgMusic = Obj ("BgMusic").AddComponent<AudioSource> ();
		sounds.buttonSound = Obj ("ButtonSound").AddComponent<AudioSource> ();
		return sounds;
	}

	static void MainMenu ()
	{
		OpenUrl menu = Sounds ();
		// HomeUI is shown and ShopUI hidden at start, so Home and the Pack buttons under ShopUI
		// report "can't be clicked now" until ShopUI is activated.
		GameObject home = menu.HomeUI = Obj ("HomeUI");
		GameObject shop = menu.ShopUI = Obj ("ShopUI", null, false);
		menu.LoadingUI = Obj ("Loading", null, false);
		menu.Score = Label ("Score", "", home);
		Btn ("Rate", menu.Rate, home);
		Btn ("More", menu.More, home);
		Btn ("Play", menu.LoadGunSelectionScene, home);
		Btn ("Shop", menu.DisplayShop, home);
		Btn ("Exit", menu.Exit, home);
		Btn ("Home", menu.DisplayHome, shop);
		UnityIAP store = shop.AddComponent<UnityIAP> ();
		store.TotalScore = Label ("TotalScore", "", shop);
		// Pack i is wired to CoinsPack i through this array. Its Button only calls the stub's
		// PurchaseProduct, which runs the CoinsPack method only when IAPButton.storeConfirms is
		// set.
		Action[] packs = { store.CoinsPack1, store.CoinsPack2, store.CoinsPack3, store.CoinsPack4 };
		for (int i = 1; i <= 4; i++) {
			IAPButton pack = Obj ("Pack" + i, shop).AddComponent<IAPButton> ();
			pack.productId = "coinspack" + i;
			pack.onPurchaseComplete = packs [i - 1];
			pack.gameObject.AddComponent<Button> ().onClick.AddListener (pack.PurchaseProduct);
		}
		LoadAd ads = Obj ("LoadAd").AddComponent<LoadAd> ();
		ads.LoadAdmobAd = ads.InitUnityAd = true;
		ads.mAd = Obj ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		RotateUi banner = Obj ("Banner").AddComponent<RotateUi> ();
		banner.uiRace = banner.gameObject;
	}

	static void GunSelection ()
	{
		Sounds ();
		GunManager guns = Obj ("GunManager").AddComponent<GunManager> ();
		// The five guns are prefabs, kept outside the scene until instantiated. The specification
		// panels Spec0 to Spec4 are plain scene objects, all shown at first.
		guns.Guns = Enumerable.Range (0, 5).Select (i => Prefab ("Gun" + i)).ToArray ();
		guns.gunSpecification = Enumerable.Range (0, 5).Select (i => Obj ("Spec" + i)).ToArray ();
		Action[] pick = { guns.gun0, guns.gun1, guns.gun2, guns.gun3, guns.gun4 };
		// Button gun i calls method gun i through pick. Each button also gets a RawImage below, so
		// the texture set on it shows in Print and in the tests.
		guns.GunBtns = Enumerable.Range (0, 5).Select (i => Btn ("gun" + i, pick [i]).gameObject).ToArray ();
		foreach (GameObject b in guns.GunBtns)
			b.AddComponent<RawImage> ();
		guns.selectedSprite = new Texture { name = "selected" };
		guns.unSelected = new Texture { name = "unselected" };
		guns.lockPng = Obj ("Lock");
		guns.presentNote = Obj ("Note");
		guns.loadinig = Obj ("Loading", null, false);
		guns.buyBtn = Btn ("Buy", guns.BuyGuns).gameObject;
		guns.playBtn = Btn ("Play", guns.play).gameObject;
		guns.displayPrice = Obj ("Price");
		// GunPrice is a child of Price, so hiding Price also hides the price label.
		guns.GunPrice = Label ("GunPrice", "", guns.displayPrice);
		guns.totalScore = Label ("TotalScore", "");
		guns.gunPriceArray = new int[4];
		Btn ("Next", guns.Next);
		Btn ("Prev", guns.Prev);
		Btn ("Back", guns.Back);
		Btn ("Reset", guns.DeleteDictionaryValues);
		// The tests read this stand's eulerAngles.y to follow the swipe rotation done by
		// RotateGun.
		Obj ("Stand").AddComponent<RotateGun> ();
	}

	static void LevelScene ()
	{
		Sounds ();
		levelManager levels = Obj ("levelManager").AddComponent<levelManager> ();
		levels.loadingScene = Obj ("Loading", null, false);
		levels.shopScene = Obj ("ShopPanel", null, false);
		levels.OptionScene = Obj ("Options");
		levels.GunSelectionScene = Obj ("GunPanel");
		levels.rightClick = Btn ("Right", levels.RigtClick);
		levels.leftClick = Btn ("Left", levels.LeftClick);
		levels.startMission = Btn ("Start", levels.levels).gameObject;
		levels.soundBtn = Btn ("Sound", levels.soundOnOff).gameObject;
		levels.levelScore = new[] { 500, 1500, 3000, 5000, 6000, 10500, 11000, 15000, 20000, 25000, 29000, 50000, 60000, 90000, 110000, 120000, 150000, 180000, 200000 };
		levels.taskToKillTarget = Enumerable.Range (1, 21).Select (n => Obj ("Task" + n, null, false)).ToArray ();
		// Index i of levelBG is BG(i + 1) for i up to 19, and LockedBG at 20. All of them start
		// hidden, like the 21 Task objects above.
		levels.levelBG = Enumerable.Range (1, 21).Select (n => Obj (n <= 20 ? "BG" + n : "LockedBG", null, false)).ToArray ();
		levels.levelLeble = Label ("MissionLabel", "");
		levels.isLocked = Label ("IsLocked", "");
		// Disabled, so Print leaves this label out until a script enables it.
		levels.isLocked.enabled = false;
		levels.soundText = Label ("SoundText", "SOUND ON", levels.OptionScene);
		levels.Score = Label ("Score", "");
		levels.lockpng = Label ("LockPng", "");
		levels.unlockThisLevelVar = Obj ("LockedInfo");
		levels.nowUnlock = Obj ("nowUnlock", null, false);
		// LockOrBuy and the Unlock button sit under nowUnlock, which starts hidden, so neither is
		// shown or clickable until nowUnlock is activated.
		levels.lockOrBuy = Label ("LockOrBuy", "", levels.nowUnlock);
		Btn ("Unlock", levels.UnlockThisLevel, levels.nowUnlock);
		levels.bg = Obj ("bg", null, false);
		// The four gun pop-ups and the Ok button live under bg, which starts hidden, so none of
		// them shows until bg is activated.
		levels.gunPopUps = Enumerable.Range (0, 4).Select (i => Obj ("GunPopUp" + i, levels.bg, false)).ToArray ();
		Btn ("Ok", levels.ok, levels.bg);
		Btn ("Back", levels.Back);
		Btn ("Next", levels.next);
		Btn ("Play", levels.play);
		Btn ("Replay", levels.Replay);
		Btn ("Shop", levels.shop, levels.OptionScene);
		Btn ("BackFromShop", levels.backfromShop, levels.shopScene);
		Btn ("ShopInGun", levels.shopInGunScene, levels.GunSelectionScene);
		Btn ("BackFromShopInGun", levels.backFromShopInGunscene, levels.shopScene);
		Btn ("Reset", levels.deleteAllVals);
	}

	// A character: tagged innocent unless the mission makes it the target.
	static GameObject Character (string name)
	{
		GameObject c = Obj (name);
		c.tag = "innocent";
		c.AddComponent<Collider> ();
		Enemy enemy = c.AddComponent<Enemy> ();
		enemy.anim = c.AddComponent<Animator> ();
		enemy.dogallAnim = c.AddComponent<Animation> ();
		// At speed 2 and 60 frames a second, a moving Enemy covers 2/60 units a frame. With
		// eulerAngles left at zero, forward is (0, 0, 1), so after 30 frames it sits one unit
		// further along z.
		enemy.speed = 2f;
		return c;
	}

	// Mission n: in 8, 9, 11, 13, 17, 19 and 20 targetPerson is innocent and the target is
	// pedestrian1 (11) or one more character, Rider.
	static void Level (int n)
	{
		Sounds ();
		GameObject ui = Obj ("UI");
		GameObject complete = Obj ("LevelComplete", null, false), fail = Obj ("LevelFailed", null, false);
		GameObject[] people = new[] { "targetPerson", "pedestrian", "pedestrian1", "pedestrian2", "pedestrian3", "pedestrianGrl", "budha" }
			.Select (Character).ToArray ();
		bool riderMission = new[] { 8, 9, 11, 13, 17, 19, 20 }.Contains (n);
		// Character gives all seven people the innocent tag, so exactly one target is tagged here.
		// For n = 11 that is pedestrian1; for the other rider missions it is a Rider object that
		// no field below refers to.
		if (!riderMission)
			people [0].tag = "TargetPerson";
		else if (n == 11)
			people [2].tag = "TargetPerson";
		else
			Character ("Rider").tag = "TargetPerson";

		OnHitShootBtn shots = Obj ("OnHitShootBtn").AddComponent<OnHitShootBtn> ();
		shots.targetPerson = people [0];
		shots.pedestrian = people [1];
		shots.pedestrian1 = people [2];
		shots.pedestrian2 = people [3];
		shots.pedestrian3 = people [4];
		shots.pedestrianGrl = people [5];
		shots.budha = people [6];
		shots.shootEffect = Obj ("ShootEffect", null, false);
		shots.levelComplite = complete;
		shots.levelFail = fail;
		shots.mBike = Obj ("Bike");
		shots.helicopter = Obj ("Helicopter");

		ScoreManage score = Obj ("ScoreManage").AddComponent<ScoreManage> ();
		// DamageManager.Hit adds this reward to PRESENTSCORE on a target hit, for example 7000 in
		// Level7.
		score.gameScore = 1000 * n;
		score.scoreLable = Label ("Reward", "", complete);
		score.totalScoreLable = Label ("Total", "", complete);
		score.totalScoreLable.enabled = false;
		score.warningText = Label ("Warning", "MISSION FAILED", fail);

		DamageManager damage = Obj ("DamageManager").AddComponent<DamageManager> ();
		damage.levelComplite = complete;
		damage.levelFailed = fail;

		FPSController fps = Obj ("FPSController").AddComponent<FPSController> ();
		fps.m_scope = Obj ("Scope");
		// The scope shows in Print as "image scope" until DamageManager.Hit disables this RawImage
		// after a shot lands on a tagged character.
		fps.m_scope.AddComponent<RawImage> ().texture = new Texture { name = "scope" };

		TireRotate tires = Obj ("TireRotate").AddComponent<TireRotate> ();
		tires.car1 = new[] { Obj ("Wheel1"), Obj ("Wheel2") };
		// Only car1, the bike and the helicopter have wheels or a fan; the other three cars share
		// one empty array.
		tires.car2 = tires.car3 = tires.car4 = new GameObject[0];
		tires.bike = new[] { Obj ("BikeWheel", shots.mBike) };
		tires.heliFan = Obj ("HeliFan", shots.helicopter);
		tires.pauseP = Obj ("PausePanel", null, false);
		tires.uiDisable = ui;
		tires.infoScene = Obj ("InfoPanel", null, false);
		tires.missions = Enumerable.Range (1, 20).Select (i => Label ("Mission" + i, "MISSION " + i, tires.infoScene).gameObject).ToArray ();
		// Label makes each mission text active, so they are switched off here; the info panel
		// holding them starts hidden as well.
		foreach (GameObject text in tires.missions)
			text.SetActive (false);
		Btn ("Pause", tires.Pause, ui);
		// The lambda reads Host.aim only when clicked, so the host's shoot step sets the aim
		// first. A name that isn't found passes null, which counts as a miss.
		Btn ("Shoot", () => fps.Shoot (Host.aim), ui);
		Btn ("Info", tires.MissionInfo, ui);
		Btn ("Close", tires.OffMissionInfo, tires.infoScene);
		Btn ("Resume", tires.Resume, tires.pauseP);
		// The two end panels and the pause panel each get their own Restart and Home. All three
		// panels start hidden, and Click picks the button on whichever panel is shown.
		foreach (GameObject panel in new[] { complete, fail, tires.pauseP }) {
			Btn ("Restart", tires.Restart, panel);
			Btn ("Home", tires.Home, panel);
		}

		GameObject escape = Obj ("Escape");
		escape.AddComponent<Collider> ();
		// The host's enter:Escape:NAME step reaches LevelFailed's trigger method, passing in the
		// character's Collider.
		escape.AddComponent<LevelFailed> ().levelFailed = fail;

		GameObject stop = Obj ("StopZone");
		// Component.tag reads the object's tag, so a script handed StopZone's Collider sees
		// "Stop". The step enter:StopZone:pedestrian sends the trigger to pedestrian's
		// PedesterianCollied.
		stop.tag = "Stop";
		stop.AddComponent<Collider> ();
		PedesterianCollied stand = people [1].AddComponent<PedesterianCollied> ();
		stand.runEnemy = people [0];
		stand.pedestrian = people [1];
		stand.briefCase = Obj ("BriefCase");

		GameObject street = Obj ("Street");
		street.AddComponent<Collider> ();
		StopAnimation blast = street.AddComponent<StopAnimation> ();
		blast.objectToStopAnimation = people [0];
		// The bomb is a prefab, outside the scene until StopAnimation instantiates it.
		blast.blastBomb = Prefab ("Bomb");
		blast.human = people [1];
		blast.human1 = people [2];
		blast.human2 = people [3];
		blast.human3 = people [4];
		blast.human4 = people [5];
	}
}
