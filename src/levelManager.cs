/*
 * Runs a mission-select menu for up to 20 missions whose progress is stored in PlayerPrefs:
 * "LEVEL" holds the shown mission, "UNLOCKLEVELn" marks owned missions, "CANUNLOCKn" gates buying
 * and "PRESENTSCORE" holds coins. Start loads these keys and counts owned missions. Update then
 * redraws every frame from levelNum and countUnlockLevels, deciding whether the shown mission is
 * playable, on offer to buy next, or locked, and switches buttons, targets and backgrounds to
 * match. The arrow handlers move levelNum and persist it, and UnlockThisLevel spends coins to set
 * an unlock key. The levels handler loads a mission scene only when GunManager.agent.currentGun
 * meets that mission's tier; otherwise it opens a gun popup, which ok closes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelManager : MonoBehaviour {

	/// <summary>
	/// Turned on just before a scene load in play, levels, Replay and Back.
	/// </summary>
	public GameObject loadingScene;
	public GameObject shopScene;
	public GameObject OptionScene;

	/// <summary>
	/// Start overwrites this initial value from AudioListener.volume, so the inspector value never
	/// reaches the screen.
	/// </summary>
	public bool soundOnOrOff=true;
	public Button rightClick,leftClick;
	/// <summary>
	/// The mission shown in the menu. Start and both arrow handlers write it to "LEVEL", but levels
	/// reads the stored key rather than this field, so the two must stay equal.
	/// </summary>
	public int levelNum;
	public int debitedScore;
	/// <summary>
	/// Reset on each pass of Update's outer loop. It marks that the offer branch ran for this i,
	/// which makes the "LOCKED" branch skip that pass.
	/// </summary>
	public int flag;
	/// <summary>
	/// Start adds one for each owned key to whatever value the field already holds. UnlockThisLevel
	/// sets it to the mission just bought, which makes the next mission, countUnlockLevels + 1, the
	/// one on offer.
	/// </summary>
	public int countUnlockLevels;
	/// <summary>
	/// Set to 1 while the shown mission is the one on offer and to 0 otherwise. Only when it is 0
	/// does the lower block of Update choose targets from startMission.
	/// </summary>
	public int flagg;
	public GameObject startMission,unLock;
	public GameObject GunSelectionScene;
	/// <summary>
	/// Prices shown on the buy label, read at index i - 1 for i up to countUnlockLevels.
	/// </summary>
	public int[] levelScore ;
	public GameObject soundBtn;
	/// <summary>
	/// Indexed by levelNum while a mission is on offer, and by levelNum - 1 once the mission is
	/// owned.
	/// </summary>
	public GameObject[] taskToKillTarget;
	/// <summary>
	/// Element 20 is the backdrop for a locked mission, so the array needs 21 entries before that
	/// backdrop can show.
	/// </summary>
	public GameObject[] levelBG;
	public Text levelLeble,isLocked,soundText,Score,lockpng,lockOrBuy;
	public Sprite SoundOnTex,soundOffTex;
	public GameObject unlockThisLevelVar,bg,nowUnlock;
	/// <summary>
	/// One popup for each gun tier: index 0 covers missions 6–10, 1 covers 11–15, 2 covers 16–19
	/// and 3 covers 20.
	/// </summary>
	public GameObject[] gunPopUps;
	/// <summary>
	/// Set in Start to the most recently started instance.
	/// </summary>
	public static levelManager agent;


	// Use this for initialization
	void Start () {

		
		agent = this;
		// AudioListener.volume outlasts the scene, so the sound switch starts from it.
		soundOnOrOff = AudioListener.volume > 0f;
		soundText.text = soundOnOrOff ? "SOUND ON" : "SOUND OFF";

		// Mission 1 is always owned, so the count below starts at least one above the field's
		// starting value.
		PlayerPrefs.SetInt ("UNLOCKLEVEL1",1);
		levelNum=PlayerPrefs.GetInt("LEVEL");
		PlayerPrefs.SetInt("LEVEL",levelNum);
		// GetInt returns 0 for a missing key, so a fresh install, or one after deleteAllVals,
		// lands on mission 1.
		if (levelNum <= 0) {
			levelNum = 1;
			PlayerPrefs.SetInt ("LEVEL", levelNum);
		
		}
		// Pads single digits: 7 gives "MISSION 07" and 12 gives "MISSION 12".
		if (levelNum < 10) {
			levelLeble.text = "MISSION 0"+ levelNum;
		} else {
			levelLeble.text = "MISSION "+ levelNum;
		}
		Score.text =""+ PlayerPrefs.GetInt ("PRESENTSCORE");


		// Counts every key equal to 1 whether or not the owned missions are consecutive. For
		// example, keys 1, 2 and 5 give 3.
		for (int i = 1; i <= 20; i++) {
			if (PlayerPrefs.GetInt ("UNLOCKLEVEL" + i) == 1) {
				countUnlockLevels++;
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	
		// Each pass either marks the shown mission as the offer or marks it locked. Both branches
		// depend on levelNum versus countUnlockLevels + 1, not on i, so one branch wins on every
		// pass where its i range applies.
		for (int i = 1; i <= 20; i++) {
			flag = 0;
			// For example, with countUnlockLevels 3 and levelNum 4, passes i = 1..3 enter here.
			// With levelNum 5 they never do.
			if (i <countUnlockLevels + 1 && levelNum ==countUnlockLevels + 1 ) {
				flagg = 1;
				if (PlayerPrefs.GetInt ("UNLOCKLEVEL" + levelNum) != 1) {
					nowUnlock.SetActive (true);
				}
				// Shows only the target at index levelNum, and only once nowUnlock is hidden.
				for (int j = 0; j < taskToKillTarget.Length; j++) {
					if (j == levelNum && nowUnlock.activeInHierarchy==false) {
						taskToKillTarget [levelNum].SetActive (true);
					} else {
						taskToKillTarget [j].SetActive (false);
					}

				}
				unlockThisLevelVar.SetActive (false);
				// Later passes overwrite earlier ones, so the label ends as
				// levelScore[countUnlockLevels - 1]. With 3 owned missions and mission 4 shown, it
				// reads levelScore[2].
				lockOrBuy.text = "BUY @ " + levelScore [i - 1];
				flag = 1;
			}
			// Any mission but the one on offer hides the offer and clears flagg, even with 19 or 20
			// open. Missions two or more past the last unlocked one show "LOCKED" with no price.
			if (i >=countUnlockLevels&& flag != 1 && levelNum != countUnlockLevels+1 ) {
				nowUnlock.SetActive (false);
				flagg = 0;
				lockOrBuy.text = "LOCKED";
				flag = 0;
			}

		}


		// Mission 1 is always playable, and mission n is playable only when UNLOCKLEVELn is 1. A
		// levelNum outside 1..20 falls to the final else. That else leaves isLocked as it was.
		if (levelNum == 1) {
			lockpng.text = "      ";
			startMission.SetActive (true);
			isLocked.enabled=false;

		} else if (levelNum == 2 && PlayerPrefs.GetInt ("UNLOCKLEVEL2") == 1) {
			lockpng.text = "      ";
			startMission.SetActive (true);
			isLocked.enabled=false;
		} else if (levelNum == 3 && PlayerPrefs.GetInt ("UNLOCKLEVEL3") == 1) {
			lockpng.text = "      ";
			startMission.SetActive (true);
			isLocked.enabled=false;
		} else if (levelNum == 4 && PlayerPrefs.GetInt ("UNLOCKLEVEL4") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 5 && PlayerPrefs.GetInt ("UNLOCKLEVEL5") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 6 && PlayerPrefs.GetInt ("UNLOCKLEVEL6") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 7 && PlayerPrefs.GetInt ("UNLOCKLEVEL7") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 8 && PlayerPrefs.GetInt ("UNLOCKLEVEL8") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 9 && PlayerPrefs.GetInt ("UNLOCKLEVEL9") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 10 && PlayerPrefs.GetInt ("UNLOCKLEVEL10") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		}else if (levelNum == 11 && PlayerPrefs.GetInt ("UNLOCKLEVEL11") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 12 && PlayerPrefs.GetInt ("UNLOCKLEVEL12") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 13 && PlayerPrefs.GetInt ("UNLOCKLEVEL13") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 14 && PlayerPrefs.GetInt ("UNLOCKLEVEL14") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 15 && PlayerPrefs.GetInt ("UNLOCKLEVEL15") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 16 && PlayerPrefs.GetInt ("UNLOCKLEVEL16") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 17 && PlayerPrefs.GetInt ("UNLOCKLEVEL17") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 18 && PlayerPrefs.GetInt ("UNLOCKLEVEL18") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 19 && PlayerPrefs.GetInt ("UNLOCKLEVEL19") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else if (levelNum == 20 && PlayerPrefs.GetInt ("UNLOCKLEVEL20") == 1) {
			startMission.SetActive (true);
			lockpng.text = "      ";
			isLocked.enabled=false;
		} else {
			startMission.SetActive (false);
			lockpng.text = "- LOCKED -";
		}
		// These interactable flags are the only bounds on levelNum, because RigtClick and
		// LeftClick step without checking range.
		if (levelNum == 1) {
			leftClick.interactable = false;
		} else {
			leftClick.interactable = true;
		}
		if (levelNum == 20) {
			rightClick.interactable = false;
		} else {
			rightClick.interactable = true;
		}
	
		// startMission was set by the chain above in this same frame, so the targets follow the
		// shown mission's current lock state. Any locked mission hides every target and shows the
		// unlock prompt.
		if (flagg == 0) {
			for (int j = 0; j < taskToKillTarget.Length; j++) {
				if (!startMission.activeInHierarchy) {
					for (int k = 0; k < taskToKillTarget.Length; k++) {
						taskToKillTarget [k].SetActive (false);
					}
					unlockThisLevelVar.SetActive (true);
				} else if (j == levelNum - 1) {
					taskToKillTarget [j].SetActive (true);
					unlockThisLevelVar.SetActive (false);
				} else {
					taskToKillTarget [j].SetActive (false);
					unlockThisLevelVar.SetActive (false);
				}
		
			}
		}
		// Runs whatever flagg is, so backgrounds always follow startMission.
		for (int j = 0; j < levelBG.Length; j++) {
			if (!startMission.activeInHierarchy) {
				// When the mission is locked, only the element at index 20 stays active and every
				// per-mission backdrop is hidden.
				levelBG [j].SetActive (j == 20);
			}
			else if (j == levelNum - 1) {
				levelBG [j].SetActive (true);
			} else {
				levelBG [j].SetActive (false);
			}

		}
	}

	public void next(){
		SceneManager.LoadScene ("levelScene");

	}
	public void play(){
		loadingScene.SetActive (true);
	
		SceneManager.LoadScene ("GunSelection");

	}

	/// <summary>
	/// Chooses the tier from the stored "LEVEL" and loads the scene "Level" + levelNum, such as
	/// "Level7", when the equipped gun is good enough.
	/// </summary>
	public void levels(){

		// Missions up to 5, including any value of 0 or below, load with no gun check.
		if(PlayerPrefs.GetInt("LEVEL")<=5){
			OpenUrl.agent.buttonSound.Play ();
			loadingScene.SetActive (true);
			SceneManager.LoadScene ("Level" + int.Parse ("" + levelNum));
		} else{
		
			// A gun of 1 or higher passes. The else-if is reached only when currentGun is below 1.
			// For example, mission 7 with gun 0 opens popup 0 instead of loading.
			if (PlayerPrefs.GetInt ("LEVEL") >= 6 && PlayerPrefs.GetInt ("LEVEL") <= 10 && GunManager.agent.currentGun >= 1) {
				OpenUrl.agent.buttonSound.Play ();
				loadingScene.SetActive (true);
				SceneManager.LoadScene ("Level" + int.Parse ("" + levelNum));
			} else if (PlayerPrefs.GetInt ("LEVEL") >= 6 && PlayerPrefs.GetInt ("LEVEL") <= 10 && GunManager.agent.currentGun !=1) {
				bg.SetActive (true);
				gunPopUps [0].SetActive (true);
			}
			// Same pattern for missions 11–15, where gun 2 or higher passes and anything lower
			// opens popup 1.
			if (PlayerPrefs.GetInt ("LEVEL") >= 11 && PlayerPrefs.GetInt ("LEVEL") <= 15 && GunManager.agent.currentGun >= 2) {
				OpenUrl.agent.buttonSound.Play ();
				loadingScene.SetActive (true);
				SceneManager.LoadScene ("Level" + int.Parse ("" + levelNum));
			} else if (PlayerPrefs.GetInt ("LEVEL") >= 11 && PlayerPrefs.GetInt ("LEVEL") <= 15 && GunManager.agent.currentGun!=2) {
				bg.SetActive (true);
				gunPopUps [1].SetActive (true);
			}
			// Missions 16–19 need gun 3 or higher, otherwise popup 2 opens.
			if (PlayerPrefs.GetInt ("LEVEL") >= 16 && PlayerPrefs.GetInt ("LEVEL") <= 19 && GunManager.agent.currentGun >= 3) {
				OpenUrl.agent.buttonSound.Play ();
				loadingScene.SetActive (true);
				SceneManager.LoadScene ("Level" + int.Parse ("" + levelNum));
			} else if (PlayerPrefs.GetInt ("LEVEL") >= 16 && PlayerPrefs.GetInt ("LEVEL") <= 19 && GunManager.agent.currentGun!=3) {
				bg.SetActive (true);
				gunPopUps [2].SetActive (true);
			}
			// Mission 20, or any higher stored value, needs gun 4.
			if (PlayerPrefs.GetInt ("LEVEL") >= 20 && GunManager.agent.currentGun >= 4) {
				OpenUrl.agent.buttonSound.Play ();
				loadingScene.SetActive (true);
				SceneManager.LoadScene ("Level" + int.Parse ("" + levelNum));
			} else if (PlayerPrefs.GetInt ("LEVEL") >= 20&&GunManager.agent.currentGun !=4) {
				bg.SetActive (true);
				gunPopUps [3].SetActive (true);
			}
		}

	}

	/// <summary>
	/// Steps with no range check and relies on Update having disabled rightClick at 20. Writing
	/// "LEVEL" keeps levels and the next Start in step. Hiding isLocked clears any message left by
	/// an earlier purchase attempt.
	/// </summary>
	public void RigtClick(){
		OpenUrl.agent.buttonSound.Play ();
		levelNum++;
		PlayerPrefs.SetInt("LEVEL",levelNum);
		if (levelNum < 10) {
			levelLeble.text = "MISSION 0"+ levelNum;
		} else {
			levelLeble.text = "MISSION "+ levelNum;
		}
		isLocked.enabled = false;
	}


	/// <summary>
	/// Mirrors RigtClick. leftClick is disabled at mission 1, which keeps levelNum from reaching 0.
	/// </summary>
	public void LeftClick(){
		OpenUrl.agent.buttonSound.Play ();
		levelNum--;
		PlayerPrefs.SetInt("LEVEL",levelNum);
		if (levelNum < 10) {
			levelLeble.text = "MISSION 0"+ levelNum;
		} else {
			levelLeble.text = "MISSION "+ levelNum;
		}
		isLocked.enabled = false;
	}

	/// <summary>
	/// Removes every key, but this component's fields keep their values until Start runs again and
	/// rewrites UNLOCKLEVEL1 and LEVEL.
	/// </summary>
	public void deleteAllVals(){
		PlayerPrefs.DeleteAll ();

	}
		
	/// <summary>
	/// Reloads the current scene by its build index.
	/// </summary>
	public void Replay(){
		loadingScene.SetActive (true);
		Application.LoadLevel (Application.loadedLevel);
	}
	/// <summary>
	/// Shows the loading panel after the load request, and the load completes later in the frame.
	/// </summary>
	public void Back(){
		OpenUrl.agent.buttonSound.Play ();
		SceneManager.LoadScene ("GunSelection");
		loadingScene.SetActive (true);
	}
	/// <summary>
	/// Each mission from 2 to 20 has a fixed price. A purchase needs enough coins, the mission not
	/// yet owned, the previous mission owned and CANUNLOCKn equal to 1. With enough coins but a
	/// failed check, the message is "COMPLETE PREVIOUS MISSION"; otherwise it is "INSUFFICIENT
	/// COINS". Mission 1 matches no block.
	/// </summary>
	public void UnlockThisLevel(){
		OpenUrl.agent.buttonSound.Play ();
		// Each tier is checked on its own, and only the shown mission's block writes isLocked.
		if (levelNum == 2 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 500 && PlayerPrefs.GetInt ("UNLOCKLEVEL2") != 1&&PlayerPrefs.GetInt("CANUNLOCK2")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 500);
			PlayerPrefs.SetInt ("UNLOCKLEVEL2", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 2;
		}
		else if (levelNum == 2 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 500 ) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 2) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		// For example, 1600 coins with mission 2 owned and CANUNLOCK3 set leaves 100 coins and
		// makes mission 4 the next offer on the following frame.
		if (levelNum == 3 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 1500 && PlayerPrefs.GetInt ("UNLOCKLEVEL3") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL2")==1 &&PlayerPrefs.GetInt("CANUNLOCK3")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 1500);
			PlayerPrefs.SetInt ("UNLOCKLEVEL3", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 3;
		}
		else if (levelNum == 3 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 1500) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 3) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 4 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 3000 && PlayerPrefs.GetInt ("UNLOCKLEVEL4") != 1 &&PlayerPrefs.GetInt("UNLOCKLEVEL3")==1&&PlayerPrefs.GetInt("CANUNLOCK4")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 3000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL4", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 4;
		}
		else if (levelNum == 4 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 3000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 4) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 5 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 5000 && PlayerPrefs.GetInt ("UNLOCKLEVEL5") != 1 &&PlayerPrefs.GetInt("UNLOCKLEVEL4")==1 && PlayerPrefs.GetInt("CANUNLOCK5")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 5000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL5", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 5;
		}
		else if (levelNum == 5 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 5000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 5) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		// Buying mission 6 opens popup 0 at the same tier boundary that levels checks.
		if (levelNum == 6 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 6000 && PlayerPrefs.GetInt ("UNLOCKLEVEL6") != 1 &&PlayerPrefs.GetInt("UNLOCKLEVEL5")==1 && PlayerPrefs.GetInt("CANUNLOCK6")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 6000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL6", 1);
			nowUnlock.SetActive (false);
			bg.SetActive (true);
			gunPopUps [0].SetActive (true);
			countUnlockLevels = 6;
		}
			else if (levelNum == 6 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 6000) {
				isLocked.enabled = true;
				isLocked.text="COMPLETE PREVIOUS MISSION";
			} else if (levelNum == 6) {
				isLocked.enabled = true;
				isLocked.text="INSUFFICIENT COINS";
			}
		if (levelNum == 7 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 10500 && PlayerPrefs.GetInt ("UNLOCKLEVEL7") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL6")==1 && PlayerPrefs.GetInt("CANUNLOCK7")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 10500);
			PlayerPrefs.SetInt ("UNLOCKLEVEL7", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 7;
		}
		else if (levelNum == 7 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 10500) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 7) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 8 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 11000 && PlayerPrefs.GetInt ("UNLOCKLEVEL8") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL7")==1 && PlayerPrefs.GetInt("CANUNLOCK8")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 11000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL8", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 8;
		}
		else if (levelNum == 8 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 11000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 8) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 9 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 15000 && PlayerPrefs.GetInt ("UNLOCKLEVEL9") != 1 &&PlayerPrefs.GetInt("UNLOCKLEVEL8")==1 && PlayerPrefs.GetInt("CANUNLOCK9")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 15000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL9", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 9;
		}
			else if (levelNum == 9 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 15000) {
				isLocked.enabled = true;
				isLocked.text="COMPLETE PREVIOUS MISSION";
			} else if (levelNum == 9) {
				isLocked.enabled = true;
				isLocked.text="INSUFFICIENT COINS";
			}

		if (levelNum == 10 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 20000 && PlayerPrefs.GetInt ("UNLOCKLEVEL10") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL9")==1 && PlayerPrefs.GetInt("CANUNLOCK10")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 20000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL10", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 10;
		}
		else if (levelNum == 10 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 20000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 10) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		// Mission 11 starts the second gun tier, so popup 1 opens with the purchase.
		if (levelNum == 11 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 25000 && PlayerPrefs.GetInt ("UNLOCKLEVEL11") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL10")==1 && PlayerPrefs.GetInt("CANUNLOCK11")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 25000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL11", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 11;
			bg.SetActive (true);
			gunPopUps [1].SetActive (true);
		}
		else if (levelNum == 11 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 25000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 11) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 12 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 29000 && PlayerPrefs.GetInt ("UNLOCKLEVEL12") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL11")==1 && PlayerPrefs.GetInt("CANUNLOCK12")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 29000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL12", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 12;
		}
		else if (levelNum == 12 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 29000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 12) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 13 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 50000 && PlayerPrefs.GetInt ("UNLOCKLEVEL13") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL12")==1 && PlayerPrefs.GetInt("CANUNLOCK13")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 50000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL13", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 13;
		}
		else if (levelNum == 13 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 50000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 13) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 14 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 60000 && PlayerPrefs.GetInt ("UNLOCKLEVEL14") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL13")==1 && PlayerPrefs.GetInt("CANUNLOCK14")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 60000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL14", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 14;
		}
		else if (levelNum == 14 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 60000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 14) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 15 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 90000 && PlayerPrefs.GetInt ("UNLOCKLEVEL15") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL14")==1 && PlayerPrefs.GetInt("CANUNLOCK15")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 90000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL15", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 15;
		}
		else if (levelNum == 15 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 90000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 15) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		// Mission 16 starts the third gun tier, with popup 2.
		if (levelNum == 16 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 110000 && PlayerPrefs.GetInt ("UNLOCKLEVEL16") != 1 &&PlayerPrefs.GetInt("UNLOCKLEVEL15")==1 && PlayerPrefs.GetInt("CANUNLOCK16")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 110000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL16", 1);
			nowUnlock.SetActive (false);
			bg.SetActive (true);
			gunPopUps [2].SetActive (true);
			countUnlockLevels = 16;
		}
		else if (levelNum == 16 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 110000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 16) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 17 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 120000 && PlayerPrefs.GetInt ("UNLOCKLEVEL17") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL16")==1 && PlayerPrefs.GetInt("CANUNLOCK17")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 120000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL17", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 17;
		}
		else if (levelNum == 17 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 120000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 17) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 18 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 150000 && PlayerPrefs.GetInt ("UNLOCKLEVEL18") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL17")==1 && PlayerPrefs.GetInt("CANUNLOCK18")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 150000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL18", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 18;
		}
		else if (levelNum == 18 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 150000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 18) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		if (levelNum == 19 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 180000 && PlayerPrefs.GetInt ("UNLOCKLEVEL19") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL18")==1 && PlayerPrefs.GetInt("CANUNLOCK19")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 180000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL19", 1);
			nowUnlock.SetActive (false);
			countUnlockLevels = 19;
		}
		else if (levelNum == 19 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 180000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		} else if (levelNum == 19) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}
		// 2e5 is the double 200000, and the int score is widened for the comparison. This purchase
		// opens popup 3 for the last tier.
		if (levelNum == 20 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 2e5 && PlayerPrefs.GetInt ("UNLOCKLEVEL20") != 1&&PlayerPrefs.GetInt("UNLOCKLEVEL19")==1 && PlayerPrefs.GetInt("CANUNLOCK20")==1) {
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") - 200000);
			PlayerPrefs.SetInt ("UNLOCKLEVEL20", 1);
			nowUnlock.SetActive (false);
			bg.SetActive (true);
			gunPopUps [3].SetActive (true);
			countUnlockLevels = 20;
		}
		else if (levelNum == 20 && PlayerPrefs.GetInt ("PRESENTSCORE") >= 200000) {
			isLocked.enabled = true;
			isLocked.text="COMPLETE PREVIOUS MISSION";
		}
				else if (levelNum == 20) {
			isLocked.enabled = true;
			isLocked.text="INSUFFICIENT COINS";
		}

		// Refreshes the coin label after a possible deduction, or unchanged after a failed
		// attempt.
		Score.text =""+ PlayerPrefs.GetInt ("PRESENTSCORE");
	}

	/// <summary>
	/// Swaps the option panel for the shop, and backfromShop swaps them back.
	/// </summary>
	public void shop(){
		
		shopScene.SetActive(true);
		OptionScene.SetActive(false);
	}

	public void purchase1(){
	}
	public void purchase2(){

	}
	public void purchase3(){
	}
	public void backfromShop(){
		shopScene.SetActive(false);
		OptionScene.SetActive(true);
	}
	/// <summary>
	/// Flips the flag and the label, and mutes or unmutes all sound.
	/// </summary>
	public void soundOnOff(){
		soundOnOrOff = !soundOnOrOff;
		// Setting the global listener volume is what Start reads back when a later scene opens.
		AudioListener.volume = soundOnOrOff ? 1f : 0f;
		if (soundOnOrOff) {
			soundText.text = "SOUND ON";
		}
			
		if (!soundOnOrOff) {
			soundText.text = "SOUND OFF";
		}
	}
	/// <summary>
	/// Same swap as shop, but against the gun-selection panel, undone by backFromShopInGunscene.
	/// </summary>
	public void shopInGunScene(){
		shopScene.SetActive(true);
		GunSelectionScene.SetActive(false);
	}
	public void backFromShopInGunscene(){
		shopScene.SetActive(false);
		GunSelectionScene.SetActive(true);
	}
	/// <summary>
	/// Closes the shared backdrop and the gun popups.
	/// </summary>
	public void ok(){
		bg.SetActive (false);
		foreach (GameObject popUp in gunPopUps) popUp.SetActive (false);
	}

}
