/*
 * Each physics step, a touch held on the brake pedal texture sets the car's brake flag and a touch
 * ending on it clears it.
 */
using UnityEngine;

public class BrakeScript : MonoBehaviour {
	
	public GUITexture brakePedal;
	public jCar car;
	
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		foreach(Touch touch in Input.touches) {
			if (brakePedal.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended) {
				car.brakeButton = true;
			}
			else if (brakePedal.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
				car.brakeButton = false;
			}
		}
	}
}
