/*
 * Cycles a SmoothFollow camera through three distance and height presets on each button press.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

public class changeCamera : MonoBehaviour {
	public SmoothFollow SM ;
	public int Index;
	public void ChangeCamera(){
        SoundManager.Instance.ButtonSound();
        // Index is advanced before the wrap check, so starting from 0 presses give close (1), far
        // (2), then default (0).
        Index++;
		if (SM.target.name == "CameraTarget") {
			if (Index == 3) {
				Index = 0;
			}
			if (Index == 0) {
				SM.distance = 5;
				SM.height = 2.5f;
			}
			if (Index == 1) {
				SM.distance = 1;
				SM.height = 0.53f;
			}   
			if (Index == 2) {
				SM.distance = 7;
				SM.height = 3;
			}
		
		} else if(SM.target.name == "GoatCameraTarget"){
			if (Index == 3) {
				Index = 0;
			}
			if (Index == 0) {
				SM.distance = 5;
				SM.height = 2.5f;
			}
			if (Index == 1) {
				SM.distance = 1;
				SM.height = 0.5f;
			}   
			if (Index == 2) {
				SM.distance = 7;
				SM.height = 3f;
			}
		}
	}
}
