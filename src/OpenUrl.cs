/*
 * Menu button handlers. Each one except Exit first plays buttonSound, so buttonSound must be
 * assigned. The handlers then open a store page, show the loading panel and load the GunSelection
 * scene, or swap the home and shop panels. Start shows the saved score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class OpenUrl : MonoBehaviour 
{

	public GameObject LoadingUI;
	public GameObject HomeUI,ShopUI;
	public Text Score;
	public AudioSource bgMusic,buttonSound;

	public static OpenUrl agent;
	void Start()
	{
		agent = this;
		// Score is optional. When assigned, it shows "PRESENTSCORE", which reads as 0 if it was
		// never saved.
		if (Score) {
			Score.text = "" + PlayerPrefs.GetInt ("PRESENTSCORE");
		}
	}
	public void Rate()
	{
		buttonSound.Play ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}
	public void More()
	{
		buttonSound.Play ();
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
	public void LoadGunSelectionScene()
	{
		buttonSound.Play ();
	
		// The loading panel is turned on before the scene load. "GunSelection" must be in the
		// build's scene list.
		LoadingUI.SetActive (true);
		SceneManager.LoadScene ("GunSelection");
	}
	public void DisplayShop()
	{
		buttonSound.Play ();
		if (HomeUI) {
			HomeUI.SetActive (false);
		}
		if (ShopUI) {
			ShopUI.SetActive (true);
		}
	}
	public void DisplayHome()
	{
		buttonSound.Play ();
		if (HomeUI) {
			HomeUI.SetActive (true);
		}
		if (ShopUI) {
			ShopUI.SetActive (false);
		}
	}
    public void Exit()
    {
		Application.Quit();
    }
}
