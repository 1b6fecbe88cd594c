/*
 * Turns touch drags on an on-screen steering wheel into a steering angle. A touch beginning inside
 * the wheel grabs it, and that finger is followed until it ends or is cancelled. While held, the
 * change in the finger's angle around the wheel centre turns the wheel, kept within plus or minus
 * maximumAngle, and once released the wheel eases back to zero. OnGUI draws the texture rotated to
 * match.
 */
using UnityEngine;

public class Direction : MonoBehaviour
{
	
	public Texture2D	wheelTexture;
	public float		maximumAngle	= 500.0f;
	public float		wheelSize		= 256.0f;
	public Vector2		deltaPivot		= Vector2.zero;
	public float		wheelFreeSpeed	= 200.0f;
	public float        RectX  = 25.0f;
	public float        RectY  = 25.0f;
	
	
	private float		wheelAngle;
	private bool		wheelBeingHeld;
	private Rect		wheelPosition;
	private Vector2		wheelCenter;
	private float		wheelTempAngle;
	private Vector2		touchPosition;
	private int			touchId			= -1;
	
	
	void Start ()
	{
		wheelBeingHeld	= false;
		// The rect is in GUI space with y measured from the top, so it sits RectY above the bottom
		// edge; the centre is kept in touch space, with y measured from the bottom.
		wheelPosition	= new Rect(RectX, Screen.height-wheelSize-RectY, wheelSize, wheelSize);
		wheelCenter		= new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle		= 0;
	}


	public float GetAngle()
	{
		// Scales the angle to -1..1: with maximumAngle 500, a wheel angle of 250 gives 0.5.
		return wheelAngle/maximumAngle;
	}

	void Update ()
	{
		print (wheelAngle);
		if(wheelBeingHeld)
		{
			foreach (Touch touch in Input.touches)
			{
				if(touch.fingerId == touchId)
				{
					touchPosition	= touch.position;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}
			
			// Vector2.Angle is unsigned, so the side of the centre the finger is on sets the sign;
			// drags within 20 pixels of the centre are ignored.
			float tempA = Vector2.Angle(Vector2.up, touchPosition-wheelCenter);
			if(Vector2.Distance(touchPosition, wheelCenter)>20)
			{
				if(touchPosition.x>wheelCenter.x)
				{
					wheelAngle	-= (tempA - wheelTempAngle);
				}
				else
				{
					wheelAngle	+= (tempA - wheelTempAngle);
				}
			}
				
			
			
			if(wheelAngle > maximumAngle)
			{
				wheelAngle = maximumAngle;
			}
			else if(wheelAngle < -maximumAngle)
			{
				wheelAngle = -maximumAngle;
			}
			
			wheelTempAngle = tempA;
		}
		
		else
		{
			foreach (Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began)
				{
					if(wheelPosition.Contains(new Vector2(touch.position.x, Screen.height-touch.position.y)))
					{
						wheelBeingHeld	= true;
						wheelTempAngle	= Vector2.Angle(Vector2.up, touch.position-wheelCenter);
						touchId			= touch.fingerId;
					}
				}
			}
			
			if(!Mathf.Approximately(0, wheelAngle))
			{
				float deltaAngle	= wheelFreeSpeed*Time.deltaTime;
				
				if(Mathf.Abs(deltaAngle)>Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
				}
				else if(wheelAngle>0)
				{
					wheelAngle -= deltaAngle;
				}
				else
				{
					wheelAngle += deltaAngle;
				}
				
				
			}
			
		}
		
		
	}
	
	void OnGUI()
	{
		Matrix4x4 temp	= GUI.matrix;
		
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center+deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		
		GUI.matrix		= temp;
	}
}
