/*
 * On level 4, when this trigger collider meets an object tagged "Stop", makes OnHitShootBtn's
 * pedestrian stand, starts runEnemy moving and hides briefCase.
 */
using UnityEngine;
public class PedesterianCollied : MonoBehaviour {

	public GameObject runEnemy,pedestrian,briefCase;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Stop"  && PlayerPrefs.GetInt ("LEVEL") == 4)
		{
			OnHitShootBtn.agent.pedestrian.GetComponent<Enemy>().anim.SetTrigger("idleStand");
			runEnemy.SendMessage ("StartMovement");
			briefCase.SetActive (false);

		}
	}
}
