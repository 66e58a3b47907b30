using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Shows the failure screen when any collider enters this trigger.
/// </summary>
public class LevelFailed : MonoBehaviour {

	public GameObject levelFailed;

	// Use this for initialization
	void Start () {




	}
	
	// Update is called once per frame
	void Update () {
	  



	}












	void OnTriggerEnter(Collider other){

		levelFailed.SetActive (true);
		// Hides the gameplay UI and scope overlay behind the failure panel.
		TireRotate.agent.uiDisable.SetActive (false);
		FPSController.agent.m_scope.GetComponent<RawImage> ().enabled = false;

	}



}
