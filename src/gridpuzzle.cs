/*
 * Turns the sixteen gbut objects into a toggle grid. While the click manager's camera position is
 * 13 and switch2 is not done, each left click raycasts from the mouse; a hit button flips its 0/1
 * state, slides along local z and plays a sound. After each such click, checkGridone compares all
 * sixteen states with one fixed pattern and stores the result in globals.griddone. Clicking the
 * switchback collider then plays the switch's default animation if the pattern is wrong; if it
 * matches, it plays "switchon", turns on sphere5's gravity, sets switch2done and calls
 * Lookattarget on cubehit2. Main, run from Awake, finds every object and component by name.
 */
using UnityEngine;

public class gridpuzzle : MonoBehaviour {
	/// <summary>
	/// ray and hit are refilled on each handled click; only the hit collider's name is carried on,
	/// in clicked.
	/// </summary>
	private Ray ray;
	
	private RaycastHit hit;
	
	private string clicked;
	
	/// <summary>
	/// Main overwrites this with the ballcollide on sphere5, replacing any Inspector value; its
	/// gravity is turned on when the solved grid is confirmed.
	/// </summary>
	public ballcollide ball1;
	
	private GameObject gbut1;
	
	private GameObject gbut2;
	
	private GameObject gbut3;
	
	private GameObject gbut4;
	
	private GameObject gbut5;
	
	private GameObject gbut6;
	
	private GameObject gbut7;
	
	private GameObject gbut8;
	
	private GameObject gbut9;
	
	private GameObject gbut10;
	
	private GameObject gbut11;
	
	private GameObject gbut12;
	
	private GameObject gbut13;
	
	private GameObject gbut14;
	
	private GameObject gbut15;
	
	private GameObject gbut16;
	
	/// <summary>
	/// Each gbutNpos is 0 when its button is out (local z -0.06) and 1 when pushed in (local z
	/// 0.01). All start at 0 as int defaults, whatever z the button starts at.
	/// </summary>
	private int gbut1pos;
	
	private int gbut2pos;
	
	private int gbut3pos;
	
	private int gbut4pos;
	
	private int gbut5pos;
	
	private int gbut6pos;
	
	private int gbut7pos;
	
	private int gbut8pos;
	
	private int gbut9pos;
	
	private int gbut10pos;
	
	private int gbut11pos;
	
	private int gbut12pos;
	
	private int gbut13pos;
	
	private int gbut14pos;
	
	private int gbut15pos;
	
	private int gbut16pos;
	
	public audiomanager play;
	
	public globalvars globals;
	
	public clickmanager CM;
	
	public cameramovetools cameratools;
	
	void Awake () {
		Main();
	}
	
	public void Update () {
		// Clicks are handled only on the frame the left button goes down, with the camera at
		// position 13 and switch2 not yet done; otherwise the whole method does nothing.
		if (CM.camPOS == 13 && !globals.switch2done && Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// clicked is cleared first, so clicking empty space presses no button or switch.
			clicked = null;
			if (Physics.Raycast(ray, out hit)){
				Debug.Log(hit.collider.name);
				clicked = hit.collider.name;
			}
			// The else-if keeps one click to one flip. As two plain ifs, the first would set
			// gbut1pos to 1 and the second would at once set it back to 0.
			if (clicked == "gbut1" && gbut1pos == 0){
				Debug.Log("G BUTTON 1 clicked pos = 0");
				gbut1pos = 1;
				// The move is in local space over 0.25 seconds, so the button slides relative to
				// its parent.
				iTween.MoveTo(gbut1, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			else if (clicked == "gbut1" && gbut1pos == 1){
				Debug.Log("G BUTTON 1 clicked pos = 1");
				gbut1pos = 0;
				iTween.MoveTo(gbut1, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			if (clicked == "gbut2" && gbut2pos == 0){
				Debug.Log("G BUTTON 2 clicked pos = 0");
				gbut2pos = 1;
				iTween.MoveTo(gbut2, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			else if (clicked == "gbut2" && gbut2pos == 1){
				Debug.Log("G BUTTON 2 clicked pos = 1");
				gbut2pos = 0;
				iTween.MoveTo(gbut2, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			if (clicked == "gbut3" && gbut3pos == 0){
				Debug.Log("G BUTTON 3 clicked pos = 0");
				gbut3pos = 1;
				iTween.MoveTo(gbut3, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			else if (clicked == "gbut3" && gbut3pos == 1){
				Debug.Log("G BUTTON 3 clicked pos = 1");
				gbut3pos = 0;
				iTween.MoveTo(gbut3, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				play.playUnlock();
			}
			// Buttons 4 to 16 use the same toggle in nested form, and the inner else-if again
			// prevents a double flip.
			if (clicked == "gbut4"){
				if (gbut4pos == 0){
					gbut4pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut4, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut4pos == 1){
					gbut4pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut4, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut5"){
				if (gbut5pos == 0){
					gbut5pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut5, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut5pos == 1){
					gbut5pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut5, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut6"){
				if (gbut6pos == 0){
					
					gbut6pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut6, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut6pos == 1){
					
					gbut6pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut6, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut7"){
				if (gbut7pos == 0){
					
					gbut7pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut7, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut7pos == 1){
					
					gbut7pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut7, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut8"){
				if (gbut8pos == 0){
					
					gbut8pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut8, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut8pos == 1){
					
					gbut8pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut8, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut9"){
				if (gbut9pos == 0){
					
					gbut9pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut9, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut9pos == 1){
					
					gbut9pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut9, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut10"){
				if (gbut10pos == 0){
					
					gbut10pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut10, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut10pos == 1){
					
					gbut10pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut10, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut11"){
				if (gbut11pos == 0){
					
					gbut11pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut11, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut11pos == 1){
					
					gbut11pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut11, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut12"){
				if (gbut12pos == 0){
					
					gbut12pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut12, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut12pos == 1){
					
					gbut12pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut12, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut13"){
				if (gbut13pos == 0){
					
					gbut13pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut13, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut13pos == 1){
					
					gbut13pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut13, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut14"){
				if (gbut14pos == 0){
					
					gbut14pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut14, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut14pos == 1){
					
					gbut14pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut14, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut15"){
				if (gbut15pos == 0){
					
					gbut15pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut15, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut15pos == 1){
					
					gbut15pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut15, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			if (clicked == "gbut16"){
				if (gbut16pos == 0){
					
					gbut16pos = 1;
					play.playUnlock();
					iTween.MoveTo(gbut16, iTween.Hash("z", 0.01f, "time", 0.25f, "islocal", true));
				}
				else if (gbut16pos == 1){
					
					gbut16pos = 0;
					play.playUnlock();
					iTween.MoveTo(gbut16, iTween.Hash("z", -0.06f, "time", 0.25f, "islocal", true));
				}
			}
			
			// checkGridone runs after every click in this view, even one that hit nothing, so
			// griddone matches the buttons before the switch test below reads it.
			if (!globals.switch2done){
				checkGridone();
			}
			// With the wrong pattern the switch plays its default animation and the locked-box
			// sound, but no state changes, so the player can keep trying.
			if (clicked == "switchback" && !globals.switch2done && !globals.griddone){
				Debug.Log("SWITCH 2 CLICKED");
				play.playLockedbox();
				GameObject.Find("switch2").animation.Play();
			}
			else if (clicked == "switchback" && !globals.switch2done && globals.griddone){
				Debug.Log("SWITCH 2 DONE - GRID COMPLETED");
				play.playLockedbox();
				GameObject.Find("switch2").animation.Play("switchon");
				ball1.turnGravityon();
				
				globals.switch2done = true;
				cameratools.Lookattarget("cubehit2",2);
				play.playRandommusic();
			}
		}
	}
	
	/// <summary>
	/// Writes griddone both ways, so pushing one button out of the solution clears the flag again
	/// before the switch is clicked.
	/// </summary>
	public void checkGridone () {
		// Read in fours, the target is 1001, 0110, 0110, 1001. For example, gbut1, 4, 6, 7, 10,
		// 11, 13 and 16 pushed in with the rest out gives true, and pushing gbut2 in as well gives
		// false.
		if (gbut1pos == 1 && gbut2pos == 0 && gbut3pos == 0 && gbut4pos == 1 && gbut5pos == 0 && gbut6pos == 1 && gbut7pos == 1 && gbut8pos == 0 && gbut9pos == 0 && gbut10pos == 1 && gbut11pos == 1 && gbut12pos == 0 && gbut13pos == 1 && gbut14pos == 0 && gbut15pos == 0 && gbut16pos == 1){
			globals.griddone = true;
		}
		else {
			globals.griddone = false;
		}
	}
	
	/// <summary>
	/// GameObject.Find returns null for names missing or inactive in the scene, so each of these
	/// objects must be present and active when Awake runs, or later calls on them fail.
	/// </summary>
	public void Main () {
		ball1 = GameObject.Find("sphere5").GetComponent<ballcollide>();
		gbut1 = GameObject.Find("gbut1");
		gbut2 = GameObject.Find("gbut2");
		gbut3 = GameObject.Find("gbut3");
		gbut4 = GameObject.Find("gbut4");
		gbut5 = GameObject.Find("gbut5");
		gbut6 = GameObject.Find("gbut6");
		gbut7 = GameObject.Find("gbut7");
		gbut8 = GameObject.Find("gbut8");
		gbut9 = GameObject.Find("gbut9");
		gbut10 = GameObject.Find("gbut10");
		gbut11 = GameObject.Find("gbut11");
		gbut12 = GameObject.Find("gbut12");
		gbut13 = GameObject.Find("gbut13");
		gbut14 = GameObject.Find("gbut14");
		gbut15 = GameObject.Find("gbut15");
		gbut16 = GameObject.Find("gbut16");
		// The audiomanager, globalvars, clickmanager and cameramovetools components are all
		// fetched from the one object named ClickManager, so all four must sit on it.
		play = GameObject.Find("ClickManager").GetComponent<audiomanager>();
		globals = GameObject.Find("ClickManager").GetComponent<globalvars>();
		CM = GameObject.Find("ClickManager").GetComponent<clickmanager>();
		cameratools = GameObject.Find("ClickManager").GetComponent<cameramovetools>();
	}
}
