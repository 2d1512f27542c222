/*
 * Draws an invisible full-width button over the bottom 100 pixels of the screen; its first click
 * loads scene 1.
 */
using UnityEngine;

public class admobskip : MonoBehaviour {
	private bool loadclicked;

	public void OnGUI() 
    {
		if (GUI.Button(new Rect(0,Screen.height - 100, Screen.width, 100),"")) 
        {
			print("You clicked the button!");
			if (!loadclicked)
			{
				loadclicked = true;
				Application.LoadLevel(1);
			}
                
        }
    }

	public void Main () {
	
	}
}
