using UnityEngine;

public class ballcollide : MonoBehaviour {
	public audiomanager play;


	public void turnGravityon () //activated by colider script
	{
		 // The ball hangs in place until this is called, since Main switches gravity off.
		 rigidbody.useGravity = true; //turn on gravity for the object
	}

	public void OnCollisionEnter(Collision collision) 
	{	//if we hit something play bang sound
		// Every contact plays the sound, including bounces and resting contacts that re-enter.
		play.playStonebang();
	}

	public void Main () {
		play = GameObject.Find("ClickManager").GetComponent<audiomanager>();
		rigidbody.useGravity = false;
	}
}
