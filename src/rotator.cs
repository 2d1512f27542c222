/*
 * Spins the object about its local z axis at 50 degrees per second, independent of frame rate.
 */
using System;
using UnityEngine;


[Serializable]
public class rotator : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public virtual void Update()
    {
        this.transform.Rotate(0f, 0f, 50f * Time.deltaTime);
    }
}
