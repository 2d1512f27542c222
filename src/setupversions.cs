/*
 * On Awake, logs a fixed message, sets the assigned GUIText's font size to 24 and requests a 1280
 * by 720 full-screen resolution.
 */
using System;
using UnityEngine;


[Serializable]
public class setupversions : MonoBehaviour
{
    public GUIText GUIovertext;

    public virtual void Awake()
    {
        Debug.Log("Android build");
        this.GUIovertext.fontSize = 24;
        Screen.SetResolution(1280, 720, true);
    }

    public virtual void Main()
    {
    }
}
