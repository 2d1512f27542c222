/*
 * Counts elapsed time from Start and, on each OnGUI call while running, writes it as mm:ss to both
 * a live text and a final text. Pausing stores the elapsed value, and resuming shifts startTime so
 * the count continues from it. Stopping freezes the display and copies the last string to the
 * final text.
 */
using System;
using UnityEngine;


[Serializable]
public class timerScript : MonoBehaviour
{
    public globalvars globals;
    private float startTime;
    private float pausedTime;
    private float currentTime;
    private float overallTime;
    public string textTime;
    public bool timeron;
    public int minutes;
    public int seconds;
    public int totalseconds;
    public GUIText timertextObject;
    public GUIText finaltimetextObject;
    public float guiTime;
    public timerScript()
    {
        this.timeron = true;
    }

    public virtual void Main()
    {
        this.globals = GameObject.Find("ClickManager").GetComponent<globalvars>();
    }

    public virtual void pauseTimer()
    {
        this.timeron = false;
        this.currentTime = this.guiTime;
    }

    public virtual void unpauseTimer()
    {
        this.timeron = true;
        // overallTime keeps following Time.time while paused, so startTime moves forward by the
        // paused span. For example, pausing at 75 s and resuming at Time.time 200 gives startTime
        // 125, so the display continues from 01:15.
        this.startTime = this.overallTime - this.currentTime;
    }

    public virtual void stopTimer()
    {
        this.timeron = false;
        this.finaltimetextObject.text = this.textTime;
    }

    public virtual void Start()
    {
        this.startTime = Time.time;
    }

    public virtual void OnGUI()
    {
        if (this.timeron)
        {
            this.overallTime = Time.time;
            this.guiTime = Time.time - this.startTime;
            this.minutes = (int)(this.guiTime / 60f);
            this.seconds = (int)(this.guiTime % 60f);
            this.totalseconds = (int)this.guiTime;
            this.textTime = string.Format("{0:00}:{1:00}", this.minutes, this.seconds);
            this.timertextObject.text = this.textTime;
            this.finaltimetextObject.text = this.textTime;
        }
        else
        {
            this.overallTime = Time.time;
        }
    }
}
