using UnityEngine;

public class adsunityskip : MonoBehaviour {
	public GUIText gtext;
	private bool loadclicked;
	

	
	/// <summary>
	/// Runs five seconds after Main via Invoke; the skip button only appears once this turns the
	/// text on.
	/// </summary>
	public void ShowText() { //Called The Timer - Yep!
		gtext.enabled = true; //Bobs your uncle sir!  Access the guitext component and turn it on!
	}
	
	public void OnGUI() 
    {
		if(gtext.enabled)
		{
			// The button covers a 100 pixel band starting at mid-screen and only exists while
			// gtext is enabled.
			if (GUI.Button(new Rect(0,Screen.height / 2, Screen.width, 100),"")) 
        	{
				print("You clicked the button!");
				// Guards against loading scene 1 more than once from repeated clicks.
				if (!loadclicked)
				{
					loadclicked = true;
					Application.LoadLevel(1);
				}
                
        	}
		}
    }

	public void Main () {
		gtext.enabled = false; //Turn on this script and the GUI Text is turned off!
		Invoke("ShowText", 5); //...immediately call the timer to start the countdown to the guitext being turned on!
	}
}
