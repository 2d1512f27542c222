/*
 * Holds the game's progress flags as public fields on a single component. gridpuzzle finds this
 * component on the ClickManager object and reads and writes switch2done and griddone through it.
 */
using UnityEngine;

public class globalvars : MonoBehaviour {
	public object finaltime;
	public bool sphere1got;
	public bool sphere1used;
	public bool sphere2got;
	public bool sphere2used;
	public bool sphere3got;
	public bool sphere3used;
	public bool sphere4got;
	public bool sphere4used;
	public bool sphere5got;
	public bool sphere5used;
	public bool sphere6got;
	public bool sphere6used;
	public int spheresdone;
	public bool dooropened;
	public bool gamecompleted;
	public bool tallthing1tipped;
	public bool tallthing2tipped;
	public bool box1opened;
	public bool key1got;
	public bool key1used;
	public bool capstonegot;
	public bool capstoneused;
	public bool capstone2got;
	public bool capstone2used;
	public bool capstonesdone;
	public bool switch1done;
	public bool note1got;
	public bool note2got;
	public bool note3got;
	public bool note4got;
	public bool note5got;
	public bool note6got;
	public int note3position;
	public bool switch2done;
	/// <summary>
	/// gridpuzzle rewrites griddone after every click in the grid view until switch2done is set, so
	/// it tracks the current button pattern rather than a one-time success.
	/// </summary>
	public bool griddone;
	public bool pot1broken;
	public bool pot2broken;
	public bool pot3broken;
	public bool pot4broken;
	public bool numbersdone;
	public bool numbersactive;
	public bool coffinopened;
}
