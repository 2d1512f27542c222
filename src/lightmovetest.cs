/*
 * Applies flicker and pulse to the attached Light. Both effects are on by default, and the pulse
 * is written last, so it overrides the flicker each frame.
 */
using UnityEngine;


[RequireComponent (typeof(Light))]
public class lightmovetest : MonoBehaviour {
	public lightmovetest() {
		randomLight = true;
		minIntensity = 0.25f;
		maxIntensity = 0.5f;
		randomSpeed = 10;
		pulseLight = true;
		pulseDuration = 1f;
	}
	
	public bool randomLight;
	
	public float minIntensity;
	
	public float maxIntensity;
	
	public int randomSpeed;
	
	public bool pulseLight;
	
	public float pulseDuration;
	
	/// <summary>
	/// randomnoise is never assigned, so it stays 0.
	/// </summary>
	private float randomnoise;
	
	public void Update () {
		
		float x;
		
		if (randomLight) {
			x = Mathf.PerlinNoise(randomnoise, (Time.time * randomSpeed));
			light.intensity = Mathf.Lerp(minIntensity, maxIntensity, x);
		}
		
		if (pulseLight) {
			float changing = (Time.time / pulseDuration) * 2 * Mathf.PI;
			float pulsingnoise = ((Mathf.Cos(changing) * 0.5f) + 0.5f);
			light.intensity = pulsingnoise;
		}
	}
	
	public void Main () {
		
	}
}
