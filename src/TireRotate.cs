/*
 * Spins wheels and a helicopter rotor every frame and holds the pause, resume, restart, home and
 * mission-info button handlers. Start stores the instance in the static agent, which StopAnimation
 * uses to reach uiDisable. Pause stops time and hides the gameplay UI, while Resume, Restart and
 * Home set time back to normal speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TireRotate : MonoBehaviour {
	public GameObject[] car1;
	public GameObject[]car2;
	public GameObject[]car3;
	public GameObject[]car4;
	public GameObject[]bike;
	public GameObject heliFan;
	public GameObject pauseP;
	public GameObject uiDisable;
	public bool isPaused;

	public GameObject infoScene;

	public GameObject[] missions;
	public static TireRotate agent;
	// Use this for initialization
	void Start () {
		agent = this;
	}
	
	// Update is called once per frame
	void Update () {
		foreach(GameObject tireCar1 in car1 ){
			
			// 1800 degrees per second on local X is five turns per second; bike wheels use 1080,
			// or three turns.
			tireCar1.transform.Rotate(1800f*Time.deltaTime,0,0);
		}
		
		foreach(GameObject tireBike in bike){
			if(tireBike!=null){
				tireBike.transform.Rotate(1080f*Time.deltaTime,0,0);	
			}
			
		}
		foreach(GameObject tireCar2 in car2 ){
			
			tireCar2.transform.Rotate(1800f*Time.deltaTime,0,0);
		}
		foreach(GameObject tireCar3 in car3 ){
			
			tireCar3.transform.Rotate(1800f*Time.deltaTime,0,0);
		}
		foreach(GameObject tireCar4 in car4 ){
			
			tireCar4.transform.Rotate(1800f*Time.deltaTime,0,0);
		}

		if(PlayerPrefs.GetInt("LEVEL")==6 && heliFan!=null){
			heliFan.transform.Rotate(0,1080f*Time.deltaTime,0);
		}
		if(PlayerPrefs.GetInt("LEVEL")==13){
			// Level 13 turns the rotor at 360 degrees per second, one turn per second.
			heliFan.transform.Rotate(0,360f*Time.deltaTime,0);
		}
	}

	public void Pause(){	
		OpenUrl.agent.buttonSound.Play();	
		isPaused=true;
		pauseP.SetActive(true);
		// With timeScale at 0, Time.deltaTime is 0, so all the rotations in Update stop while
		// paused.
		Time.timeScale=0;	
		uiDisable.SetActive(false);
	}

	public void Resume(){
		isPaused=false;
		pauseP.SetActive(false);
		Time.timeScale=1;
		uiDisable.SetActive(true);
	}

	public void Restart(){
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Home(){
		Time.timeScale=1;
		SceneManager.LoadScene("mainmenu");
	}
	public void MissionInfo(){
		OpenUrl.agent.buttonSound.Play();
		infoScene.SetActive(true);
		
		// Missions are indexed from level minus one, so LEVEL 5 shows missions[4].
		for(int temp=0;temp<=20;temp++){
			if(PlayerPrefs.GetInt("LEVEL")==temp){
				missions[temp-1].SetActive(true);
			}
		}


	}

	public void OffMissionInfo(){
		OpenUrl.agent.buttonSound.Play();
		infoScene.SetActive(false);
	}

}
