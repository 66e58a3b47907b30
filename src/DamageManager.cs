using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Resolves a shot: the target completes the mission, pays its reward and lets the next mission be
/// bought; an innocent fails it. Other tags are ignored.
/// </summary>
public class DamageManager : MonoBehaviour {

	public GameObject levelComplite,levelFailed;
	public static DamageManager agent;

	void Start () {
		agent = this;
	}

	public void Hit (GameObject victim){
		if (victim.tag == "TargetPerson") {
			victim.GetComponent<Enemy> ().anim.SetTrigger ("idelDie");
			levelComplite.SetActive (true);
			PlayerPrefs.SetInt ("PRESENTSCORE", PlayerPrefs.GetInt ("PRESENTSCORE") + ScoreManage.agent.gameScore);
			// Completing mission n is what lets UnlockThisLevel sell mission n + 1.
			PlayerPrefs.SetInt ("CANUNLOCK" + (PlayerPrefs.GetInt ("LEVEL") + 1), 1);
		} else if (victim.tag == "innocent") {
			victim.GetComponent<Enemy> ().anim.SetTrigger ("stayDownDie");
			levelFailed.SetActive (true);
		} else {
			return;
		}
		TireRotate.agent.uiDisable.SetActive (false);
		FPSController.agent.m_scope.GetComponent<RawImage> ().enabled = false;
		Destroy (victim, 2f);
	}
}
