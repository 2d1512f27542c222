/*
 * Drives the attached Light each frame with up to four optional effects: noise flicker, colour
 * ping-pong, range ping-pong and cosine pulse. Pulse writes intensity after flicker, so with both
 * on, pulse wins.
 */
using UnityEngine;

[RequireComponent (typeof(Light))]
public class lightTools : MonoBehaviour {
	public lightTools() {
		randomLight = true;
		minIntensity = 0.25f;
		maxIntensity = 0.5f;
		randomSpeed = 10;
		colorduration = 1f;
		color0 = Color.red;
		color1 = Color.blue;
		pulseDuration = 1f;
		rangeduration = 3f;
		rangesize = 0.5f;
	}
	
	public bool randomLight;
	
	public float minIntensity;
	
	public float maxIntensity;
	
	public int randomSpeed;
	
	public bool colorLight;
	
	public float colorduration;
	
	public Color color0;
	
	public Color color1;
	
	public bool pulseLight;
	
	public float pulseDuration;
	
	public bool lightRange;
	
	public float rangeduration;
	
	public float rangesize;
	
	private float originalRange;
	
	private float randomnoise;
	
	void Awake () {
		Main();
	}
	
	public void Update () {
		
		float x;
		
		if (randomLight) {
			x = Mathf.PerlinNoise(randomnoise, (Time.time * randomSpeed));
			light.intensity = Mathf.Lerp(minIntensity, maxIntensity, x);
		}
		if (colorLight) {
			float changing1 = Mathf.PingPong(Time.time, colorduration) / colorduration;
			light.color = Color.Lerp(color0, color1, changing1);
		}
		if (lightRange) {
			float changeRange = Mathf.PingPong(Time.time, rangeduration);
			// PingPong runs from 0 to rangeduration and is scaled to 0..1, then times rangesize
			// plus rangesize. With rangesize 0.5, range swings between 0.5 and 1.0 times
			// originalRange.
			changeRange = (changeRange / rangeduration) * rangesize + rangesize;
			light.range = (originalRange * changeRange);
		}
		if (pulseLight) {
			float changing = (Time.time / pulseDuration) * 2 * Mathf.PI;
			float pulsingnoise = ((Mathf.Cos(changing) * 0.5f) + 0.5f);
			light.intensity = pulsingnoise;
		}
	}
	
	public void Main () {
		// The range is captured once here, so the scaling in Update never compounds.
		originalRange = light.range;
	}
}
