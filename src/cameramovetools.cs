using UnityEngine;

public class cameramovetools : MonoBehaviour {
	public overStuff overactive;
	public GameObject cameraObject;
	public GameObject cameraObjecttarget;
	public Vector3 cameratargetvector3;
	public Vector3 cameratargetrotation;
	public Vector3 cameraPREVIOUStargetvector3;
	public Vector3 cameraPREVIOUStargetrotation;
	public Vector3 cameralookPREVIOUStargetrotation;
	public Vector3 cameralooktargetrotation;
	public GameObject cameralookObjecttarget;
	public float cammovespeed = 1;
	public float camrotspeed = 1;
	public bool cameramoving = false;
	public string easingtype = "easeInOutQuad";

	public void Movetotarget (string targetname, float timetomove) { //move camera to position and rotation

		// Hover is off until a completion callback turns it back on.
		overactive.overActive = false; //when we start the camera is moving turn all the hovering off to avoid glitches
		cameramoving = true;
		
		// Saving the current pose first lets Movetoprevious return here; a second Movetotarget
		// overwrites it.
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		// Throws if no object has this name.
		cameraObjecttarget = GameObject.Find(targetname);
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		
		// Move and rotate both call Cameramovecomplete, so it runs twice; it only sets flags, so
		// the repeat does no harm.
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype ,"oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype ,"oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject));

		
	}

	public void Rotatevector3 (float rx, float ry, float rz, float rtimetorotate) { //camera look at specific rotate of objects
		overactive.overActive = false; //when we start the camera is moving turn all the hovering off to avoid glitches
		cameramoving = true;
		iTween.RotateTo(cameraObject, iTween.Hash("x", rx, "y", ry, "z", rz, "time", rtimetorotate,  "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject));
	}


	public void Movetoprevious (float timetomovep) {
		overactive.overActive = false; //when we start the camera is moving turn all the hovering off to avoid glitches
		cameramoving = true;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameraPREVIOUStargetvector3, "time", timetomovep, "easetype", easingtype ,"oncomplete", "Cameramovepreviouscomplete", "oncompletetarget", this.gameObject)); //move to previous vector3
		// Only the move has a callback, so the rotation may still be running when it fires.
		iTween.RotateTo(cameraObject, cameraPREVIOUStargetrotation, timetomovep);
	}

	public void Cameramovecomplete () {
		overactive.overActive = true; //Turn back hover active mode;
		cameramoving = false;
	}
	public void Cameramovepreviouscomplete () {
		//BWAA HA HA strange camera glitch if we don't reinforce the code after this piece has finished
		cameraObject.transform.position = cameraPREVIOUStargetvector3;
		cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
		
		overactive.overActive = true; //Turn back hover active mode;
		cameramoving = false;
		
	}

	public void Lookattarget (string ltargetname, float ltimetomove) { //look and rotate to a target
		overactive.overActive = false; //when we start the camera is moving turn all the hovering off to avoid glitches
		cameramoving = true;
		
		cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameralookObjecttarget = GameObject.Find(ltargetname);
		// Holds the target's position, not a rotation, since LookTo needs a point.
		cameralooktargetrotation = cameralookObjecttarget.transform.position;
		
		iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetrotation, "time", ltimetomove, "easetype", easingtype)); //look and rotate the object to the target
		// The delay of twice the look time leaves the camera held on the target for one look time
		// before turning back; e.g. with 1 second it looks over 0-1, holds over 1-2, returns over
		// 2-3.
		iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove * 2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //when look complete return to original rotation position
		
		
	}

	public void Lookinandout (float distancetomove, float timetomove) { //FLOATY BOBBING  IN and out script
		overactive.overActive = false; //when we start the camera is moving turn all the hovering off to avoid glitches
		cameramoving = true;

		
		// Local z moves along the camera's facing, so positive values push toward what it looks
		// at.
		iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true)); //move the camera closer to the target to simulate "zoom"
		// Delayed by one move time so it starts when the inward move ends, leaving the camera
		// where it began.
		iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //reverse the above script also telling the script that it is complete
		
		
	}

	public void Main () {
		// overStuff must sit on this same object, or every move call fails when it sets
		// overActive.
		overactive = gameObject.GetComponent<overStuff>();
	}
}
