using UnityEngine;

/// <summary>
/// Toggles between gears 0 and 1 on touch.
/// </summary>
public class GearScript : MonoBehaviour {
	
	public GUITexture gear;
	public Texture2D backGear;
	public Texture2D frontGear;
	public jCar car;
	
	void FixedUpdate () {
		foreach(Touch touch in Input.touches) {
			// The break stops a second touch in the same step from flipping it back.
			if (car.currentGear==1 && gear.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
				gear.guiTexture.texture = backGear;
				car.currentGear = 0;
				break;
			}
			else if (car.currentGear==0 && gear.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
				gear.guiTexture.texture = frontGear;
				car.currentGear = 1;
				break;
			}
		}
	}
}
