using UnityEngine;

/// <summary>
/// Turns the object around Y with a swipe. Release minus press X sets the speed, capped to ±150
/// degrees per second and reduced by 1 each frame.
/// </summary>
public class RotateGun : MonoBehaviour {

	public Vector3 currentPoint;
	private float currentPointX;
	private float prevPointX;
	private float rotationValue;
    // Use this for initialization
    void Start () {
    }

	// Update is called once per frame
	void Update ()
	{
		// The clamp runs before the new swipe is read, so a large swipe is applied uncapped for
		// one frame.
		if(rotationValue>150f)
		{
			rotationValue=150f;
		}

		if(rotationValue < -150f)
		{
			rotationValue=-150f;
		}
		transform.Rotate(0,rotationValue*Time.deltaTime,0);

		
		if(Input.GetMouseButtonDown(0))
		{
			currentPointX=Input.mousePosition.x;
		}

		
		if(Input.GetMouseButtonUp(0))
		{
			prevPointX=Input.mousePosition.x;
			// A swipe from x=500 to x=300 gives 200, which is capped to 150 on the next frame.
			// Dragging left makes the value positive.
			rotationValue=currentPointX-prevPointX;
		}

		
		// Decaying by 1 per frame is tied to frame rate. A remainder under 1, such as 0.5, is set to 0.
		if (rotationValue > 0)
		{
			rotationValue--;
		}
		
		if(rotationValue<0)
		{
			rotationValue++;
		}
		
		if(rotationValue>-1f&&rotationValue<1f)
		{
			rotationValue=0;
		}	
	}

}
