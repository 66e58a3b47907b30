/*
 * Shows the saved coin total from PlayerPrefs "PRESENTSCORE". Four pack methods each add a fixed
 * amount, save the new total and refresh the text.
 */
using UnityEngine;

using UnityEngine.Purchasing;

using UnityEngine.UI;

public class UnityIAP : MonoBehaviour {
	public Text TotalScore;
	void Start () {
		TotalScore.text = string.Empty + PlayerPrefs.GetInt("PRESENTSCORE");
	}
	
	void Update () {
	
	}
	
	public void CoinsPack1(){
		// The value is read, increased and written back as an int, so a total of 1000 becomes
		// 51000.
		PlayerPrefs.SetInt("PRESENTSCORE",PlayerPrefs.GetInt("PRESENTSCORE")+50000);
		TotalScore.text = string.Empty + PlayerPrefs.GetInt("PRESENTSCORE");

	}
	
	public void CoinsPack2(){
		PlayerPrefs.SetInt("PRESENTSCORE",PlayerPrefs.GetInt("PRESENTSCORE")+120000);
		TotalScore.text = string.Empty + PlayerPrefs.GetInt("PRESENTSCORE");
	}
	
	public void CoinsPack3(){
		PlayerPrefs.SetInt("PRESENTSCORE",PlayerPrefs.GetInt("PRESENTSCORE")+300000);
		TotalScore.text = string.Empty + PlayerPrefs.GetInt("PRESENTSCORE");
	}
	
	public void CoinsPack4(){
		PlayerPrefs.SetInt("PRESENTSCORE",PlayerPrefs.GetInt("PRESENTSCORE")+700000);
		TotalScore.text = string.Empty + PlayerPrefs.GetInt("PRESENTSCORE");
	}
}
