/*
 * Hides the system mouse cursor when the object starts.
 */
using System;
using UnityEngine;


[Serializable]
public class pointer : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual void Start()
    {
        Screen.showCursor = false;
    }

    public virtual void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    }
}
