/*
 * Drives an enemy's animation from this object's trigger, with the behaviour picked by the level
 * number saved in PlayerPrefs under "LEVEL". Levels 8 and 19 switch the target between
 * weapon-ready on enter and walking on exit, and level 16 makes it stand on enter. On levels 7 and
 * 10, entering puts the target in an idle pose and starts a frame counter. After 60 frames, Update
 * stops two humans, spawns a blast at the target and plays death animations. On those two levels
 * it also shows level-failed UI through the static agent fields of DamageManager, TireRotate and
 * FPSController.
 */
using UnityEngine;

public class StopAnimation : MonoBehaviour {
	public int startTimmer;
	public int timmer;
	public int flag;
	public int StopIdleAnimFg;
	public GameObject objectToStopAnimation;
	public GameObject blastBomb;
	public GameObject human;
	public GameObject human1;
	public GameObject human2;
	public GameObject human3;
	public GameObject human4;
	public static StopAnimation agent;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The counter advances once per rendered frame, not per second, so the 60-frame delay
		// lasts about one second at 60 fps and changes with frame rate.
		if(startTimmer==1){
			timmer++;

			if(timmer==60 && flag==0){
				// Setting flag first means the blast and deaths run at most once for this
				// component.
				flag=1;
				human.SendMessage("stopMoving");
				human1.SendMessage("stopMoving");

				Instantiate(blastBomb,objectToStopAnimation.transform.position, Quaternion.identity);	
				// Levels 7 and 10 end the attempt as failed; level 10 plays "Death" directly on
				// dogallAnim instead of setting an Animator trigger.
				if(PlayerPrefs.GetInt("LEVEL")==7){
				objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("idleDeath");
                    DamageManager.agent.levelFailed.SetActive(true);
					TireRotate.agent.uiDisable.SetActive(false);
					FPSController.agent.m_scope.GetComponent<UnityEngine.UI.RawImage>().enabled = false;	
				}

				if(PlayerPrefs.GetInt("LEVEL")==10){
				objectToStopAnimation.GetComponent<Enemy>().dogallAnim.Play("Death");
                    DamageManager.agent.levelFailed.SetActive(true);
					TireRotate.agent.uiDisable.SetActive(false);
					FPSController.agent.m_scope.GetComponent<UnityEngine.UI.RawImage>().enabled = false;	
				}
					
				human.GetComponent<Enemy>().anim.SetTrigger("idleDeath");
				human1.GetComponent<Enemy>().anim.SetTrigger("idleDeath");
				human2.GetComponent<Enemy>().anim.SetTrigger("idleDeath");
				human3.GetComponent<Enemy>().anim.SetTrigger("idleDeath");

			}
		}
		
	}

	void OnTriggerEnter(Collider other){
	    
		// On level 7, every entry sets startTimmer again. On level 10, StopIdleAnimFg lets only
		// the first entry start the timer.
		if(PlayerPrefs.GetInt("LEVEL")==7 && objectToStopAnimation!=null){
			startTimmer=1;
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("idleStand");
		}

		if(PlayerPrefs.GetInt("LEVEL")==10 && StopIdleAnimFg==0){
			StopIdleAnimFg=1;
			startTimmer=1;
			objectToStopAnimation.GetComponent<Enemy>().dogallAnim.Play("Idled");
		}

		
		if(PlayerPrefs.GetInt("LEVEL")==8 && objectToStopAnimation!=null ){
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("readyWithWeapon");
		}
		
		if(PlayerPrefs.GetInt("LEVEL")==16 && objectToStopAnimation!=null ){
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("idleStand");
		}

		if(PlayerPrefs.GetInt("LEVEL")==19 && objectToStopAnimation!=null ){
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("readyWithWeapon");
		}

	}

	/// <summary>
	/// Exiting reverses the level 8 and 19 enter reactions by sending the target back to walking.
	/// </summary>
	void OnTriggerExit(Collider other){
	    if(PlayerPrefs.GetInt("LEVEL")==8 && objectToStopAnimation!=null){
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("idleWalk");
		}
		if(PlayerPrefs.GetInt("LEVEL")==19 && objectToStopAnimation!=null){
			objectToStopAnimation.GetComponent<Enemy>().anim.SetTrigger("idleWalk");
		}
		
	}



}
