using UnityEngine;

public class camera : MonoBehaviour {

	public void Start () {
		
	}

	/// <summary>
	/// Fades from the given opacity back to clear; CameraFadeAdd must exist before iTween can fade.
	/// </summary>
	public void cameraFadein (float fadeintoamount, float fadeintime)  { //fade the camera in from black with itween
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom( fadeintoamount , fadeintime);
	}
	public void cameraFadeout (float fadeouttoamount, float fadeouttime)  { //fade the camera out to black with itween
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo( fadeouttoamount , fadeouttime);
	}

	public void Main () {
		// Starts each scene fully black and clears over one second.
		cameraFadein(1,1);
	}
}
