/*
 * Draws an invisible 500 by 100 button centred at the bottom of the screen. The first click loads
 * scene 0, and loadclicked stops later OnGUI calls from requesting the load again.
 */
using System;
using UnityEngine;


[Serializable]
public class restartgame : MonoBehaviour
{
    private bool loadclicked;

    public virtual void Main()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height - 100, 500f, 100f), string.Empty, GUIStyle.none))
        {
            print("You clicked the button!");
            if (!this.loadclicked)
            {
                this.loadclicked = true;
                Application.LoadLevel(0);
            }
        }
    }
}
