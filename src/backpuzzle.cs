/*
 * While the click manager reports camera position 13, logs and stores the name of the collider
 * under each left click; Main fetches the shared components from ClickManager.
 */
using UnityEngine;

public class backpuzzle : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	private object clicked;
	public audiomanager play;
	public globalvars globals;

	public clickmanager CM;
	public cameramovetools cameratools;

	public void Update () {
		// Clicks at other camera positions are ignored, and clicked keeps its last value.
		if(CM.camPOS == 13){
		if (Input.GetMouseButtonDown (0)) {
	        	ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	        	if (Physics.Raycast (ray, out hit))
	        	{
	            	print (hit.collider.name);
	            	clicked = hit.collider.name;
	        	}
			}
		}
	}

	public void Main () {
		play = GameObject.Find("ClickManager").GetComponent<audiomanager>();
		globals = GameObject.Find("ClickManager").GetComponent<globalvars>();
		CM = GameObject.Find("ClickManager").GetComponent<clickmanager>();
		cameratools = GameObject.Find("ClickManager").GetComponent<cameramovetools>();
	}
}
