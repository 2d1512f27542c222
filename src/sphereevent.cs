using System;
using UnityEngine;


[Serializable]
public class sphereevent : MonoBehaviour
{
    public audiomanager play;
    public sphereevent()
    {
    }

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
        // This looks up "Click Manager" with a space; if nothing has that exact name, Find returns
        // null and this line throws.
        this.play = (audiomanager)GameObject.Find("Click Manager").GetComponent(typeof(audiomanager));
    }
}
