/*
 * Holds the game's sound clips and plays them on request, either layered on this object's
 * AudioSource or as temporary sources at the main camera. Music methods share that same source and
 * mostly refuse to start while it is playing. Main starts a timed ambient roll that picks among
 * six clips.
 */
using UnityEngine;

public class audiomanager : MonoBehaviour {



//Sounds
	public	AudioClip	invopen;
	public	AudioClip	invclose;
	public  AudioClip	bang1;
	public 	AudioClip	bang2;
	public  AudioClip	stonebang;
	public  AudioClip	gongbang;
	public  AudioClip	drag1;
	public 	AudioClip	dragshort;
	public  AudioClip	openboxsound;
	public  AudioClip	lockedbox;
	public	AudioClip	unlocksomething;
	public	AudioClip	breakpot;
	public	AudioClip	opencoffin;
	public	AudioClip	takekey;
	public	AudioClip	paper;
	public	AudioClip	randomAmbient1;
	public	AudioClip	randomAmbient2;
	public	AudioClip	randomAmbient3;
	public	AudioClip	randomAmbient4;
	public	AudioClip	randomAmbient5;
	public	AudioClip	randomAmbient6;
	/// <summary>
	/// Exclusive upper bound of the ambient roll; only rolls 1 to 6 play, so with 20 about 6 rolls
	/// in 20 make a sound, and a larger value makes ambience rarer.
	/// </summary>
	public int			randomMAX = 20;
	public int			randomAmbient;
	public	int			randMusic = 1;


//Music
	public AudioClip endtune;
	public AudioClip musicreveal1;
	public AudioClip musicreveal2;
	public AudioClip musicreveal3;



public void RandomThing(){
	// Integer arguments pick Random.Range's int overload, so the delay is a whole 5 to 9 seconds.
	float randomThing = Random.Range(5, 10);
	// Reschedules itself, so one call starts an endless chain that does nothing else each time.
	Invoke("RandomThing", randomThing);
}


public void RandomAmbientSounds(){ 
	randomAmbient = Random.Range(0,randomMAX);//RandomNumberCounter the value will always be between 0 and randomMAX - 1
		// Rolls of 0 and 7 upward fail every test and stay silent; a roll of 4 plays only
		// randomAmbient4.
		if (randomAmbient == 1)
		 {
			playRandomambient1() ;
			print ("RANDOM AMBIENT 1 PLAYED");
         } 
		 if (randomAmbient == 2)
		 {
			playRandomambient2();
			print ("RANDOM AMBIENT 2 PLAYED");
         } 
		 if (randomAmbient == 3)
		 {
			playRandomambient3();
			print ("RANDOM AMBIENT 3 PLAYED");
         } 
		 if (randomAmbient == 4)
		 {
			playRandomambient4();
			print ("RANDOM AMBIENT 4 PLAYED");
         } 
		 if (randomAmbient == 5)
		 {
			playRandomambient5();
			print ("RANDOM AMBIENT 5 PLAYED");
         } 
		 if (randomAmbient == 6)
		 {
			playRandomambient6();
			print ("RANDOM AMBIENT 6 PLAYED");
         } 
}




public void	playRandomambient1(){
	// PlayOneShot layers the clip on this object's AudioSource without changing its clip, so
	// ambience overlaps any music instead of replacing it.
	audio.PlayOneShot(randomAmbient1);
}
public void	playRandomambient2(){
	audio.PlayOneShot(randomAmbient2);
}
public void	playRandomambient3(){
	audio.PlayOneShot(randomAmbient3);
}
public void	playRandomambient4(){
	audio.PlayOneShot(randomAmbient4);
}
public void	playRandomambient5(){
	audio.PlayOneShot(randomAmbient5);
}
public void	playRandomambient6(){
	audio.PlayOneShot(randomAmbient6);
}

public void	playBang1(){
	// PlayClipAtPoint spawns a temporary source at the main camera, so effects play at the
	// listener's position; Camera.main must exist.
	AudioSource.PlayClipAtPoint(bang1, Camera.main.transform.position);
}


public void	playBang2(){
	AudioSource.PlayClipAtPoint(bang2, Camera.main.transform.position);
}

public void	playStonebang(){
	AudioSource.PlayClipAtPoint(stonebang, Camera.main.transform.position);
}

public void	playGongbang(){
	AudioSource.PlayClipAtPoint(gongbang, Camera.main.transform.position);
}

public void	playDrag1(){
	AudioSource.PlayClipAtPoint(drag1, Camera.main.transform.position);
}

public void	playDragshort(){
	AudioSource.PlayClipAtPoint(dragshort, Camera.main.transform.position);
}

public void	playOpenbox(){
	AudioSource.PlayClipAtPoint(openboxsound, Camera.main.transform.position);
}

public void	playLockedbox(){
	AudioSource.PlayClipAtPoint(lockedbox, Camera.main.transform.position);
}

public void	playUnlock(){
	AudioSource.PlayClipAtPoint(unlocksomething, Camera.main.transform.position);
}

public void	playBreakpot(){
	AudioSource.PlayClipAtPoint(breakpot, Camera.main.transform.position);
}

public void	playTakekey(){
	AudioSource.PlayClipAtPoint(takekey, Camera.main.transform.position);
}

public void	playPaper(){
	AudioSource.PlayClipAtPoint(paper, Camera.main.transform.position);
}

public void	playOpencoffin(){
	AudioSource.PlayClipAtPoint(opencoffin, Camera.main.transform.position);
}

public void	playInvopen(){
	audio.PlayOneShot(invopen);
}

public void	playInvclose(){
	audio.PlayOneShot(invclose);
}


// MUSIC PLAYER
//
public void	playEndtune(){
	// Starts unconditionally, replacing whatever clip is playing; loop is never reset here, so
	// reveal tracks started afterwards would also repeat.
	audio.loop = true;
	audio.clip = endtune;
	audio.Play();
}


public void	playMusicreveal1(){
	// A reveal requested while the source is playing is dropped rather than queued; volume is set
	// to 0.7 just after Play.
	if (!audio.isPlaying) {
    		audio.clip = musicreveal1;
    		audio.Play();
    		audio.volume = 0.7f;
	}
}

public void	playMusicreveal2(){
	if (!audio.isPlaying) {
    		audio.clip = musicreveal2;
    		audio.Play();
    		audio.volume = 0.7f;
	}
}

public void	playMusicreveal3(){
	if (!audio.isPlaying) {
    		audio.clip = musicreveal3;
    		audio.Play();
    		audio.volume = 0.7f;
	}
}

public void	playRandommusic(){ //random music player playing random betwen these 3 tracks
	// The int overload gives 1, 2 or 3, so exactly one branch runs; a 2 starts musicreveal2 only
	// if the source is silent.
	randMusic = Random.Range(1, 4);
	Debug.Log("MUSIC PLAYED = " + randMusic);
		if(randMusic == 1) {
			if (!audio.isPlaying) {
    			audio.clip = musicreveal1;
    			audio.Play();
    			audio.volume = 0.7f;
			}
		}
		else if(randMusic == 2) {
			if (!audio.isPlaying) {
    			audio.clip = musicreveal2;
    			audio.Play();
    			audio.volume = 0.7f;
			}
		}
		else if(randMusic == 3) {
			if (!audio.isPlaying) {
    			audio.clip = musicreveal3;
    			audio.Play();
    			audio.volume = 0.7f;
			}
		}
}

public void Main()
{
	// First roll comes after 10 seconds, then one every 10 seconds.
	InvokeRepeating("RandomAmbientSounds", 10, 10);
}
}
