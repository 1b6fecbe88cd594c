using UnityEngine;

/// <summary>
/// Records where a touch starts and ends and classifies it as a horizontal or vertical drag. No
/// action is taken for either direction yet.
/// </summary>
public class SwipeControl : MonoBehaviour {

	private Vector3 fp; // first finger position
	private Vector3 lp; // last touch position
	/// <summary>
	/// Measured in screen pixels on each axis separately. A drag counts when either axis exceeds
	/// it.
	/// </summary>
	public float dragDistance; // minimum distance for a swipe to be registered

	void Update () 
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}

			if(touch.phase == TouchPhase.Moved)
			{
				// Without this, lp keeps the Began position and an Ended touch is never a drag.
				lp = touch.position;
			}

			if (touch.phase == TouchPhase.Ended)
			   {
			      //check if the finger is removed from the screen
				
                  if (Mathf.Abs (lp.x - fp.x) > dragDistance || Mathf.Abs (lp.y - fp.y) > dragDistance) 
				  {//It's a drag            
					

			            if (Mathf.Abs (lp.x - fp.x) > Mathf.Abs (lp.y - fp.y)) { //If the horizontal movement is greater than the vertical movement...
						if (lp.x > fp.x) {
							
						} 
					} else { //the vertical movement is greater than the horizontal movement
						
					
							
					}
				}
			}
		}
	}
}
