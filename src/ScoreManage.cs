/*
 * Each frame writes gameScore and the saved PRESENTSCORE into their labels, and enables the total
 * label whenever the score label is enabled. Other scripts reach it through agent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManage : MonoBehaviour 
{
	public int gameScore;
	public int totalGmScore;
	public Text scoreLable,totalScoreLable,warningText;
	public static ScoreManage agent;
	void Start () 
	{
		agent = this;
	}
	void Update ()
	{
		scoreLable.text= "REWARD : "+ gameScore;
		if (scoreLable.enabled) {
			totalScoreLable.enabled=true;
		}

		totalScoreLable.text = "TOTAL : " + PlayerPrefs.GetInt ("PRESENTSCORE");
	}
}
