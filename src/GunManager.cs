/*
 * Drives a gun-selection menu: it shows a 3D preview of the chosen gun, marks its button, and
 * shows either a play button or a price and buy button depending on saved unlock flags. currentGun
 * is the shared state; Next, Prev and the gun0–gun4 handlers change it, destroy the old preview
 * and call InstGun to spawn a new one. Update rereads PlayerPrefs every frame to refresh the lock
 * icon, buttons and spec panel. BuyGuns spends the "PRESENTSCORE" value and sets the matching
 * "FLAG" key, which Update then picks up.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
using UnityEngine.UI; 

public class GunManager : MonoBehaviour {


	public GameObject[] Guns;  // keep the Game Objects pointing to the different weapons.
	/// <summary>
	/// Panels shown one at a time; Update turns on only the entry whose index equals currentGun.
	/// </summary>
	public GameObject[] gunSpecification;

	public int currentGun;      // This number will be used to determine which of the above Game Objects are being used.
	public int fg1;
	/// <summary>
	/// BuyGuns compares this against fixed amounts for guns 6–9, but no purchase subtracts from it.
	/// </summary>
	public int currentCash;

	/// <summary>
	/// The single preview instance. Every selection change destroys it before InstGun assigns a new
	/// one, so only one preview exists at a time.
	/// </summary>
	public GameObject presentGun;


	public GameObject lockPng;

	public GameObject presentNote;
	public GameObject loadinig;
	public GameObject buyBtn;
	public GameObject playBtn;
	public GameObject displayPrice;

	public GameObject[] GunBtns;
	public Texture selectedSprite;
	public Texture unSelected;



	/// <summary>
	/// Static handle to this menu. It is only set in Start, so it is null before then.
	/// </summary>
	public static GunManager agent;



	/// <summary>
	/// Must have at least four slots from the Inspector, because Start writes indices 0–3. Update
	/// reads it with currentGun - 1, so slot 0 is gun 1's price.
	/// </summary>
	public int[] gunPriceArray;

	public Text GunPrice;
	public Text totalScore;



	/// <summary>
	/// Gun 0 is selected before any Start runs, so the preview and buttons open on the gun that is
	/// always unlocked.
	/// </summary>
	void Awake(){
		
		currentGun = 0;
	}

	// Use this for initialization
	void Start () {

		// These match the scores BuyGuns deducts for guns 1–4, so the shown price equals the
		// actual cost.
		gunPriceArray[0] = 15000;
		gunPriceArray[1] = 30000;
		gunPriceArray[2] = 55000;
		gunPriceArray [3] = 99000;

		agent = this;


		currentGun = 0;			   

		// The preview has to exist before any later switch calls Destroy on presentGun. With
		// currentGun at 0, BuyGuns falls to its else branch and only shows the lock, which the
		// next Update hides again.
		InstGun ();
		BuyGuns ();

		totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");
				





			// Needs at least five entries in GunBtns. The button at currentGun gets the selected
			// texture and the others get the unselected one.
			for (int i = 0; i <=4; i++) {
				if (i == currentGun) {
					GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

				} else {

					GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

				}

			}


	}
	
	// Update is called once per frame
	void Update () {

		// The unlock flag for gun n is stored under "FLAG" + (n + 1); for example, gun 2 checks
		// "FLAG3". Gun 0 has no flag and always counts as unlocked.
		if(currentGun == 0){
			//showing particular gun based on availability
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);
		}else if ( currentGun == 1 && PlayerPrefs.GetInt ("FLAG2") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 2 && PlayerPrefs.GetInt ("FLAG3") == 1) {

			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);
		}else if ( currentGun == 3 && PlayerPrefs.GetInt ("FLAG4") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 4 && PlayerPrefs.GetInt ("FLAG5") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 5 && PlayerPrefs.GetInt ("FLAG6") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 6 && PlayerPrefs.GetInt ("FLAG7") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 7 && PlayerPrefs.GetInt ("FLAG8") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 8 && PlayerPrefs.GetInt ("FLAG9") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else if ( currentGun == 9 && PlayerPrefs.GetInt ("FLAG10") == 1) {
			lockPng.SetActive (false);
			playBtn.SetActive (true);
			buyBtn.SetActive (false);
			displayPrice.SetActive (false);

		}else{
			lockPng.SetActive (true);
			playBtn.SetActive (false);
			buyBtn.SetActive (true);
			displayPrice.SetActive (true);

			// The price comes from gunPriceArray[currentGun - 1]. For example, with gun 2 locked
			// this shows gunPriceArray[1] = 30000.
			GunPrice.text = string.Empty + gunPriceArray [currentGun - 1];

		}



		// This runs every frame, so the spec panel follows currentGun no matter which handler
		// changed it.
		for (int i = 0; i < gunSpecification.Length; i++) {
			if (i == currentGun) {
				gunSpecification [i].SetActive (true);

			} else {
				gunSpecification [i].SetActive (false);
			}
		}


		    

		}



	/// <summary>
	/// Moving forward from the last index wraps to 1, not 0, so cycling with Next and Prev never
	/// returns to gun 0. Only gun0() selects it.
	/// </summary>
	public void Next() {
		

		currentGun ++;
		if(currentGun >= Guns.Length)      // Loop the guns, so on the last gun this will loop back to the first.
			currentGun = 1;




		Destroy (presentGun.gameObject);
		InstGun ();

	}
		
	public void Prev() {
		
		currentGun --;   // Remove 1 from the currentGun number and then check below what gun to show.
		// The lower bound is 1 for the same reason: stepping back from 1 (or 0) jumps to
		// Guns.Length - 1.
		if(currentGun < 1)     // If going past the first one, loop back to the end of the gun list.
			currentGun = Guns.Length - 1;



		Destroy (presentGun.gameObject);
		InstGun ();
	}




	/// <summary>
	/// The spawn position depends on the gun. Each branch except gun 4 places the preview at z = 25
	/// and tilts it to -25 degrees around the z axis.
	/// </summary>
	public void InstGun(){

		if(currentGun == 0){

			presentGun = Instantiate( Guns[currentGun], new Vector3(13,0,25), Quaternion.identity) ;
			presentGun.transform.eulerAngles = new Vector3 (0, 0, -25);

		}else if (currentGun == 2) {
			presentGun = Instantiate (Guns [currentGun], new Vector3 (7, 3f, 25), Quaternion.identity);
			presentGun.transform.eulerAngles = new Vector3 (0, 0, -25);

		}else if(currentGun == 3){


			presentGun = Instantiate (Guns [currentGun], new Vector3 (7.5f, 3f, 25), Quaternion.identity);
			presentGun.transform.eulerAngles = new Vector3 (0, 0, -25);

		}else if(currentGun == 4){


			// Gun 4 keeps the position and rotation stored on its prefab instead of a fixed pose.
			presentGun = Instantiate (Guns [currentGun], Guns[currentGun].transform.position, Guns[currentGun].transform.rotation);

		}else{
			presentGun = Instantiate (Guns [currentGun], new Vector3 (10f, 2f, 25), Quaternion.identity);
			presentGun.transform.eulerAngles = new Vector3 (0, 0, -25);

		}



	}


	/// <summary>
	/// Each branch runs only if the gun's flag is still 0 and the balance covers the cost. For
	/// example, gun 3 with a score of 60000 leaves 5000 and sets "FLAG4" to 1.
	/// </summary>
	public void BuyGuns(){


		if (currentGun == 1 && PlayerPrefs.GetInt ("FLAG2") == 0 &&  PlayerPrefs.GetInt ("PRESENTSCORE") >= 15000) {

			// The deduction is written back to PlayerPrefs right away, so the new balance is there
			// for Update and later scenes.
			PlayerPrefs.SetInt("PRESENTSCORE",  PlayerPrefs.GetInt ("PRESENTSCORE") - 15000);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");
			PlayerPrefs.SetInt ("FLAG2", 1);

			lockPng.gameObject.SetActive (false);

		} else if ( currentGun == 2 && PlayerPrefs.GetInt ("FLAG3") == 0 &&  PlayerPrefs.GetInt ("PRESENTSCORE") >= 30000) {
			lockPng.gameObject.SetActive (false);

			PlayerPrefs.SetInt("PRESENTSCORE",  PlayerPrefs.GetInt ("PRESENTSCORE") - 30000);
			PlayerPrefs.SetInt ("FLAG3", 1);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");

		} else if ( currentGun == 3 && PlayerPrefs.GetInt ("FLAG4") == 0 &&  PlayerPrefs.GetInt ("PRESENTSCORE") >= 55000) {
			lockPng.gameObject.SetActive (false);

			PlayerPrefs.SetInt("PRESENTSCORE",  PlayerPrefs.GetInt ("PRESENTSCORE") - 55000);
			PlayerPrefs.SetInt ("FLAG4", 1);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");

		} else if ( currentGun == 4 && PlayerPrefs.GetInt ("FLAG5") == 0 &&  PlayerPrefs.GetInt ("PRESENTSCORE") >= 99000) {
			lockPng.gameObject.SetActive (false);

			PlayerPrefs.SetInt("PRESENTSCORE",  PlayerPrefs.GetInt ("PRESENTSCORE") - 99000);
			PlayerPrefs.SetInt ("FLAG5", 1);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");

		} else if ( currentGun == 5 && PlayerPrefs.GetInt ("FLAG6") == 0 &&  PlayerPrefs.GetInt ("PRESENTSCORE") >= 99000) {
			lockPng.gameObject.SetActive (false);

			PlayerPrefs.SetInt("PRESENTSCORE",  PlayerPrefs.GetInt ("PRESENTSCORE") - 99000);
			PlayerPrefs.SetInt ("FLAG6", 1);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");

		} else if ( currentGun == 6 && PlayerPrefs.GetInt ("FLAG7") == 0 &&  currentCash >= 6000) {
			lockPng.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("FLAG7", 1);
			totalScore.text = string.Empty + PlayerPrefs.GetInt ("PRESENTSCORE");

		} else if ( currentGun == 7 && PlayerPrefs.GetInt ("FLAG8") == 0 &&  currentCash >= 7000) {
			lockPng.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("FLAG8", 1);

		} else if ( currentGun == 8 && PlayerPrefs.GetInt ("FLAG9") == 0 &&  currentCash >= 8000) {
			lockPng.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("FLAG9", 1);
		}else if ( currentGun == 9 && PlayerPrefs.GetInt ("FLAG10") == 0 &&  currentCash >= 9000) {
			lockPng.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("FLAG10", 1);
		}else{
			// This branch is reached when the gun is already owned, cannot be afforded, or has no
			// purchase branch. Update overrides the lock state on the next frame anyway.
			lockPng.gameObject.SetActive (true);
		}
	}
		




	/// <summary>
	/// Clears every PlayerPrefs key, including the score and all unlock flags, so only gun 0 stays
	/// usable.
	/// </summary>
	public void DeleteDictionaryValues(){
		PlayerPrefs.DeleteAll ();

	}

	public void play(){
		
		// Depends on an OpenUrl instance having set its static agent earlier.
		OpenUrl.agent.buttonSound.Play ();
		loadinig.SetActive (true);


		SceneManager.LoadScene("levelScene");
	}


	public void Back(){
		
		OpenUrl.agent.buttonSound.Play ();
		SceneManager.LoadScene("mainmenu");
		loadinig.SetActive (true);


	}




	/// <summary>
	/// The gun0–gun4 handlers share one pattern: mark the matching button, set currentGun, then
	/// replace the preview. Each assumes presentGun already exists from Start.
	/// </summary>
	public void gun0(){
		OpenUrl.agent.buttonSound.Play ();

		for (int i = 0; i <=4; i++) {
			if (i == 0) {
				GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

			} else {

				GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

			}

		}
		currentGun = 0;
		Destroy (presentGun.gameObject);
		InstGun ();
	}


	public void gun1(){
		OpenUrl.agent.buttonSound.Play ();

		for (int i = 0; i <=4; i++) {
			if (i == 1) {
				GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

			} else {

				GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

			}

		}
	

		currentGun = 1;

		Destroy (presentGun.gameObject);
		InstGun ();
	}


	public void gun2(){
		OpenUrl.agent.buttonSound.Play ();


		for (int i = 0; i <=4; i++) {
			if (i == 2) {
				GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

			} else {

				GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

			}

		}

		currentGun = 2;

		Destroy (presentGun.gameObject);
		InstGun ();
	}


	public void gun3(){
		OpenUrl.agent.buttonSound.Play ();

		for (int i = 0; i <=4; i++) {
			if (i == 3) {
				GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

			} else {

				GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

			}

		}

		currentGun = 3;

		Destroy (presentGun.gameObject);
		InstGun ();
	}



	public void gun4(){
		OpenUrl.agent.buttonSound.Play ();

		for (int i = 0; i <=4; i++) {
			if (i == 4) {
				GunBtns [i].GetComponent<RawImage> ().texture = selectedSprite;

			} else {

				GunBtns [i].GetComponent<RawImage> ().texture = unSelected;

			}

		}

		currentGun = 4;

		Destroy (presentGun.gameObject);
		InstGun ();
	}

}
