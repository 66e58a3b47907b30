using UnityEngine;

/// <summary>
/// Moves this object 0.1 world units along +X every frame with no limit, so its speed depends on
/// frame rate.
/// </summary>
public class RotateUi : MonoBehaviour {

	public GameObject uiRace;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		transform.position = new Vector3 (transform.position.x + 0.1f, transform.position.y, transform.position.z);
	}
}
