using UnityEngine;

/// <summary>
/// The player's sniper: the scope overlay and the fire button. hit is the character under the
/// cross-hair, null for a miss.
/// </summary>
public class FPSController : MonoBehaviour {

	public GameObject m_scope;
	public static FPSController agent;

	void Start () {
		agent = this;
	}

	/// <summary>
	/// A shot starts mission 2's clock and crowd, missions 5 and 12's reactions and missions 9 and
	/// 17's bike countdown.
	/// </summary>
	public void Shoot (GameObject hit){
		if (hit != null) {
			DamageManager.agent.Hit (hit);
		}
		OnHitShootBtn.agent.startPlayingAnimtion = 1;
		OnHitShootBtn.agent.starttimmer = 1;
		OnHitShootBtn.agent.timetodestroyBike = 1;
	}
}
