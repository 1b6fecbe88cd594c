/*
 * Each physics step, a touch held on the gas pedal texture sets the car's speed to 1 and a touch
 * ending on it sets 0.
 */
using UnityEngine;

public class GasScript : MonoBehaviour {
	
	public GUITexture gasPedal;
	public jCar car;
	
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		foreach(Touch touch in Input.touches) {
			if (gasPedal.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended) {
				car.speed = 1;
			}
			else if (gasPedal.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
				car.speed = 0;
			}
		}
	}
}
