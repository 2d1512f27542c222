/*
 * Main finds the audio manager on the object named ClickManager. The two public methods each print
 * a trace line and ask it to play one sound, so they rely on play having been set by Main.
 */
using System;
using UnityEngine;


[Serializable]
public class sphereevent : MonoBehaviour
{
    public audiomanager play;

    public virtual void playbangSound()
    {
        print("PLAY BANG SOUND");
        this.play.playBang1();
    }

    public virtual void playupsound()
    {
        print("PLAY INV SOUND");
        this.play.playInvopen();
    }

    public virtual void Main()
    {
        this.play = GameObject.Find("ClickManager").GetComponent<audiomanager>();
    }
}
