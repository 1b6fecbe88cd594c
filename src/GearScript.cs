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
			// This runs in every FixedUpdate while the touch is held, not only on Began, so
			// holding the button makes the gear flip repeatedly. The break stops a second touch in
			// the same step from flipping it back.
			if (car.currentGear==1 && gear.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended) {
				gear.guiTexture.texture = backGear;
				car.currentGear = 0;
				break;
			}
			else if (car.currentGear==0 && gear.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended) {
				gear.guiTexture.texture = frontGear;
				car.currentGear = 1;
				break;
			}
		}
	}
}
