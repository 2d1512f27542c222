/*
 * On Awake, logs a fixed message, sets the font size of this GameObject's GUIText to 30 and
 * requests a 1280 by 720 full-screen resolution.
 */
using System;
using UnityEngine;


[Serializable]
public class sizebasedonplatform : MonoBehaviour
{
    public virtual void Awake()
    {
        Debug.Log("Android build");
         this.GetComponent<GUIText>().fontSize =30;
        Screen.SetResolution(1280, 720, true);
    }

    public virtual void Main()
    {
    }
}
