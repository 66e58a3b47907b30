using UnityEngine;

/// <summary>
/// A character of a mission: its Animator (mission 10's target plays legacy clips on dogallAnim),
/// and walking forward at speed between StartMovement and stopMoving, both sent by SendMessage.
/// </summary>
public class Enemy : MonoBehaviour {

	public Animator anim;
	public Animation dogallAnim;
	public float speed;
	private bool isMoving;

	// Update is called once per frame
	void Update () {
		if (isMoving) {
			transform.position = transform.position + transform.forward * speed * Time.deltaTime;
		}
	}

	public void StartMovement(){
		isMoving = true;
	}

	public void stopMoving(){
		isMoving = false;
	}
}
