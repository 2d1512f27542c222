/*
 * Logs a message for note numbers 1 and 2; other numbers do nothing.
 */
using UnityEngine;

public class noteset : MonoBehaviour {
	public GameObject notegb;
	
	public static void showNotenumber (int notenumber) {
		if (notenumber == 1){
			Debug.Log("NOTE 1 WORKED");
		}
		else if (notenumber == 2){
			Debug.Log("NOTE 2 WORKED");
		}
	}
	
	public Sprite notebg1;
	
	public Sprite notebg2;
	
	public void Main () {
		
	}
}
