/*
 * Sets each level's opening animations on a fixed cast of characters, chosen by the saved "LEVEL"
 * value, and then runs per-level timers and one-shot reactions every frame. Start only fires
 * Animator triggers. Update counts frames in the shared timer field, shows the fail screen on
 * time-out, and reacts to the public flags startPlayingAnimtion, starttimmer and
 * timetodestroyBike, which this class only reads or clears. The static agent lets other scripts
 * reach this instance and its character fields. Two sets of end screens are used: this class's own
 * levelComplite and levelFail, and the ones on DamageManager.agent.
 */
using UnityEngine;
using UnityEngine.UI;
public class OnHitShootBtn : MonoBehaviour
{
	
	/// <summary>
	/// Character slots filled per scene. A character's role comes from its tag, not from its slot:
	/// on several levels the targetPerson slot is animated only when tagged "innocent", and on
	/// level 11 pedestrian1 is animated when tagged "TargetPerson".
	/// </summary>
	public GameObject targetPerson,pedestrian,pedestrian1,pedestrian2,pedestrian3,pedestrianGrl,budha;
	/// <summary>
	/// One-shot request read by Update on levels 2, 5 and 12. Update resets it to 0 before acting,
	/// so setting it to 1 runs the reaction once.
	/// </summary>
	public int startPlayingAnimtion;
	/// <summary>
	/// Level 2 gate: the timer advances only while this equals 1.
	/// </summary>
	public int starttimmer;
	/// <summary>
	/// Frame counter shared by the level 2, 4, 9 and 17 branches of Update. Each branch needs a
	/// different level, so only one of them advances it in a scene. It counts frames, not seconds.
	/// </summary>
	public int timer;
	/// <summary>
	/// On levels 9 and 17, setting this to 1 starts the count that hides mBike after 200 frames.
	/// </summary>
	public int timetodestroyBike;
	public GameObject shootEffect;
	public GameObject levelComplite,levelFail;
	public GameObject mBike;
	public GameObject helicopter;
	/// <summary>
	/// Last started instance, assigned in Start; PedesterianCollied reads agent.pedestrian through
	/// it.
	/// </summary>
	public static OnHitShootBtn agent;
	public float delayVal;
	
	void Start ()
	{
	   agent = this;
		// Several checks read a tag before the level test or regardless of it, so targetPerson,
		// pedestrian, pedestrian1, pedestrian2, pedestrian3 and pedestrianGrl must be assigned in
		// every scene; budha is read only when LEVEL is 16. A missing "LEVEL" key reads as 0 and
		// matches no block, and levels with no block, such as 6, leave the animators in their
		// default state.
		if (targetPerson.tag == "TargetPerson") 
		{
			// Levels 1 and 11 share this opening pose. Trigger names must match the Animator's
			// parameter names exactly.
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 11) 
			{
				targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idle1");
			}
		}

		if (pedestrian.tag == "innocent") 
		{
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 11) 
			{
				pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleSad");
			}
		}

		if (pedestrian1.tag == "innocent") {
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 11) 
			{
				pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
			}
		}

		if (pedestrian2.tag == "innocent") 
		{
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 11) 
			{
				pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("walkPhone");
			}
		}


		////Level second///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 2) 
		{
			// From level 2 on, each character has one flat check that combines its tag and the
			// level.
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idle3");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 2) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idle2");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 2) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idle2");
		}
		// pedestrianGrl gets idle2 and then idleWalk in the same frame. Both triggers stay set
		// until the Animator's transitions consume them.
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 2) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}

		////level third///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 3) 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("weaponRun");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 3) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 3) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 3) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}


		///Level 4///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idle1");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}

		if (pedestrian3.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 4) 
		{
			pedestrian3.GetComponent<Enemy> ().anim.SetTrigger ("comeHere");
		}

		/// Level5///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("scapeAction");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian3.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			pedestrian3.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 5) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}


		///Level7///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger ("idleRun");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			pedestrian.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			pedestrian1.GetComponent<Enemy>().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			pedestrian2.GetComponent<Enemy>().anim.SetTrigger ("idleBriefCase");
		}
		if (pedestrian3.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			pedestrian3.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 7) 
		{
			pedestrianGrl.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}




		///Level 8//

		if (PlayerPrefs.GetInt("LEVEL") == 8 && targetPerson.tag == "innocent") 
		{
			// On levels 8, 9, 11, 13, 17, 19 and 20, the targetPerson slot is animated only when
			// it is tagged "innocent".
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 8 && pedestrian.tag == "innocent") 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 8 && pedestrian1.tag == "innocent") 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}



		//Level9///

		if (targetPerson.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 9) 
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger ("idlePhone");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 9) 
		{
			pedestrian1.GetComponent<Enemy>().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 9) 
		{
			pedestrian2.GetComponent<Enemy>().anim.SetTrigger ("idle2");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 9) 
		{
			pedestrianGrl.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}


		//Level10///

		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			// Level 10 plays the "Walk" state directly on dogallAnim instead of firing a trigger
			// on anim.
			targetPerson.GetComponent<Enemy> ().dogallAnim.Play ("Walk");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}
		if (pedestrian3.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			pedestrian3.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 10) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}


		///Level11///
		if (targetPerson.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 11) 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idle1");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 11) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleSad");
		}
		// On level 11 the opening block at the top already fires idle1 and idleBriefCase for the
		// other tag on targetPerson and pedestrian1. Each of them therefore gets the same trigger
		// whichever of the two tags it has. An innocent pedestrian or pedestrian2 gets its trigger
		// twice, which a trigger counts as once.
		if (pedestrian1.tag == "TargetPerson" && PlayerPrefs.GetInt ("LEVEL") == 11) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 11) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("walkPhone");
		}



		//Level12///
		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			// Level 12 repeats level 5's opening exactly, and Update treats both levels alike.
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("scapeAction");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrian3.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			pedestrian3.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleShoot");
		}




		///Level13///
		if (PlayerPrefs.GetInt("LEVEL") == 13 && targetPerson.tag == "innocent") 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("aimming");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 13 && pedestrian.tag == "innocent") 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("aimming");
		}
		if (PlayerPrefs.GetInt("LEVEL") == 13 && pedestrian1.tag == "innocent") 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("aimming");
		}



		///Level14///

		if (targetPerson.tag == "TargetPerson") 
		{
			// Level 1 also passes this test, so on level 1 these four triggers are set a second
			// time. This has no further effect, because a trigger stays a single flag until it is
			// consumed.
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 14) 
			{
				targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idle1");
			}
		}

		if (pedestrian.tag == "innocent")
		{
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 14)
			{
				pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleSad");
			} 
		}

		if (pedestrian1.tag == "innocent") {
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 14)
			{
				pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
			} 
		}

		if (pedestrian2.tag == "innocent")
		{
			if (PlayerPrefs.GetInt ("LEVEL") == 1 || PlayerPrefs.GetInt ("LEVEL") == 14)
			{
				pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("walkPhone");
			} 
		}


		///Level15///

		if (targetPerson.tag == "TargetPerson" && PlayerPrefs.GetInt ("LEVEL") == 15) 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("weaponRun");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 15) 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 15) 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt ("LEVEL") == 15) 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}



		///Level16///

		if (PlayerPrefs.GetInt ("LEVEL") == 16 && targetPerson.tag == "TargetPerson") 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleRun");
		}
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && pedestrian.tag == "innocent") 
		{
			pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
		}
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && pedestrian1.tag == "innocent") 
		{
			pedestrian1.GetComponent<Enemy> ().anim.SetTrigger ("SmsAnim");
		}
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && pedestrian2.tag == "innocent") 
		{
			pedestrian2.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && pedestrian3.tag == "innocent") 
		{
			pedestrian3.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && pedestrianGrl.tag == "innocent") 
		{
			pedestrianGrl.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}
		// budha is used only on level 16.
		if (PlayerPrefs.GetInt ("LEVEL") == 16 && budha.tag == "innocent") 
		{
			budha.GetComponent<Enemy> ().anim.SetTrigger ("idleBriefCase");
		}



		/// Level17///

		if (targetPerson.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 17) 
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger ("idlePhone");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 17) 
		{
			pedestrian1.GetComponent<Enemy>().anim.SetTrigger ("SmsAnim");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 17) 
		{
			pedestrian2.GetComponent<Enemy>().anim.SetTrigger ("idle2");
		}
		if (pedestrianGrl.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 17) 
		{
			pedestrianGrl.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}



		///Level18///

		if (PlayerPrefs.GetInt("LEVEL") == 18 && targetPerson.tag == "TargetPerson") 
		{
			targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("skyDivePull");

		}



		//Level19//

		if (targetPerson.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 19) 
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger ("readyWithWeapon");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 19) 
		{
			pedestrian.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 19) 
		{
			pedestrian1.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 19) 
		{
			pedestrian2.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}




		//Level20//

		if (targetPerson.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 20) 
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger ("readyWithWeapon");
		}
		if (pedestrian.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 20) 
		{
			pedestrian.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian1.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 20) 
		{
			pedestrian1.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}
		if (pedestrian2.tag == "innocent" && PlayerPrefs.GetInt("LEVEL") == 20) 
		{
			pedestrian2.GetComponent<Enemy>().anim.SetTrigger ("idleWalk");
		}



	}
	void Update ()
	{
		// Level 4 time limit. At 60 frames per second, 1800 frames is about 30 seconds, but the
		// limit is counted in frames, so it runs out sooner at higher frame rates. The check reads
		// DamageManager's levelComplite, not this class's field.
		if (PlayerPrefs.GetInt ("LEVEL") == 4) 
		{
			timer++;
			// Because the test is >=, these calls repeat every frame after frame 1800 for as long
			// as DamageManager's levelComplite is inactive.
			if (timer >= 1800 && DamageManager.agent.levelComplite.activeInHierarchy != true ) {
				DamageManager.agent.levelFailed.SetActive (true);
				ScoreManage.agent.warningText.text = "TIMEUP";
				TireRotate.agent.uiDisable.SetActive (false);
				FPSController.agent.m_scope.GetComponent<RawImage> ().enabled = false;

			}
		}

		if (PlayerPrefs.GetInt ("LEVEL") == 2) 
		{

			if (starttimmer == 1) 
			{
				timer++;
				// The exact comparison fires the fail screen once, on the 700th counted frame. It
				// is skipped if targetPerson, pedestrian or pedestrianGrl was destroyed by then,
				// since a destroyed Unity object compares equal to null.
				if (timer == 700 && targetPerson != null && pedestrian != null && pedestrianGrl != null) 
				{
					DamageManager.agent.levelFailed.SetActive (true);
					ScoreManage.agent.warningText.text = "TIMEUP";
					FPSController.agent.m_scope.GetComponent<RawImage> ().enabled = false;
					TireRotate.agent.uiDisable.SetActive (false);

				}
			}
			if (startPlayingAnimtion == 1) 
			{
				// Cleared first, so each request is used once even when the null check below
				// fails.
				startPlayingAnimtion = 0;
				// All six slots must still exist. If any one was destroyed, the request is used up
				// and no animation plays.
				if (targetPerson != null && pedestrian != null && pedestrianGrl != null && pedestrian1 != null && pedestrian2 != null && pedestrian3 != null) 
				{
					if (targetPerson.tag == "TargetPerson") 
					{
						targetPerson.GetComponent<Enemy> ().anim.SetTrigger ("idleRun");
					}
					if (pedestrian.tag == "innocent") 
					{
						pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleRun");
					}
				} 

			}
		}

		// Levels 5 and 12 share one reaction. If this class's levelComplite is showing, the
		// pedestrian walks off; otherwise the target's death is scheduled and the pedestrian
		// falls.
		if (PlayerPrefs.GetInt ("LEVEL") == 5 || PlayerPrefs.GetInt("LEVEL") == 12) 
		{
			if (startPlayingAnimtion == 1) 
			{
				startPlayingAnimtion = 0;
				if (targetPerson != null && pedestrian != null && pedestrianGrl != null && pedestrian1 != null && pedestrian2 != null && pedestrian3 != null) 
				{
					if (levelComplite.activeInHierarchy == true)
					{
						// SendMessage calls every method named StartMovement on the pedestrian's
						// components and logs an error if none has one.
						pedestrian.SendMessage ("StartMovement");
						pedestrian.GetComponent<Enemy> ().anim.SetTrigger ("idleWalk");
					}
					if (levelComplite.activeInHierarchy != true) 
					{
						if (targetPerson.tag == "TargetPerson") 
						{
							// Invoke looks the method up by name, so renaming Death or
							// PedestrianDeath stops these calls without a compile error. Death
							// runs 0.5 s later, so the levelFail test below does not yet see the
							// screen that Death shows.
							Invoke ("Death", 0.5f);
						}

						if (pedestrian.tag == "innocent" && levelFail.activeInHierarchy != true) 
						{
							Invoke ("PedestrianDeath", 0.0f);
						}
					}
				} 

			}
		}

		// Levels 9 and 17 share the bike countdown. Once timetodestroyBike is 1, mBike is hidden
		// after 200 frames and set inactive again on each later frame.
		if (timetodestroyBike == 1 && PlayerPrefs.GetInt ("LEVEL") == 9) 
		{
			timer++;
			if (timer >= 200) 
			{
				mBike.SetActive (false);
			}
		}
		if (timetodestroyBike == 1 && PlayerPrefs.GetInt ("LEVEL") == 17) 
		{
			timer++;
			if (timer >= 200) 
			{
				mBike.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Does nothing once targetPerson is destroyed or unassigned, since a Unity object converts to
	/// false then. Otherwise it fires the target's death trigger, shows this class's levelFail
	/// screen, hides the object held in TireRotate.agent.uiDisable and turns off the scope's
	/// RawImage.
	/// </summary>
	public void Death()
	{
		if(targetPerson)
		{
			targetPerson.GetComponent<Enemy>().anim.SetTrigger("idelDie");
			levelFail.SetActive(true);
			TireRotate.agent.uiDisable.SetActive (false);
			FPSController.agent.m_scope.GetComponent<RawImage> ().enabled=false;
		}
	}
	/// <summary>
	/// Shows shootEffect and fires the pedestrian's stayDownDie trigger. It needs shootEffect and
	/// pedestrian to be assigned.
	/// </summary>
	public void PedestrianDeath()
	{
		shootEffect.SetActive(true);
		pedestrian.GetComponent<Enemy>().anim.SetTrigger ("stayDownDie");
	}
}
