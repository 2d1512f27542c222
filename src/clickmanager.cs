/*
 * Runs a point-and-click puzzle room. Each left click is raycast into the scene, and the name of
 * the collider it hits is matched against a state machine keyed on camPOS, which chooses camera
 * moves, item pickups, puzzle steps and the ending. Progress flags live in the shared globals
 * component, so the inventory panel and later puzzles read what earlier clicks set. Choosing an
 * inventory item stores a code in itemactive and swaps the cursor texture, and a later click on
 * the matching scene object consumes it through itemUsed. Update and the helpers depend on the
 * references that Main looks up, and Main also randomises the disk puzzle and one note's position.
 */
using UnityEngine;

[System.Serializable]
public class clickmanager : MonoBehaviour {

/// <summary>
/// Shared progress flags for collected, used, opened and done states. Main replaces any inspector
/// value with the globalvars component on this same object.
/// </summary>
public globalvars globals;
public GameObject gameoverstuff;
/// <summary>
/// Compared with globals.spheresdone, which rises by one for each sphere button filled at camPOS 6.
/// The door button works once that count reaches this value.
/// </summary>
private int howmanyspherestocollect = 6;  //       SET THIS VALUE HERE - TO SET HOW MANY SPHERES NEED COLLECTING!!! 
private Ray ray;
private RaycastHit hit;
/// <summary>
/// Name of the collider under the current click. Every branch in Update and checkItemsclicked
/// compares against it, and Update clears it after each click.
/// </summary>
private string clicked;
/// <summary>
/// Update ignores all clicks while this is false.
/// </summary>
private bool clickable = true;
/// <summary>
/// Code for the item held on the cursor: 0 is nothing, 1 to 6 are the spheres, 7 is the key, and 8
/// and 9 are the two capstones. checkItemsclicked sets it; itemUsed and opening the panel clear it.
/// </summary>
private int itemactive = 0;
/// <summary>
/// True while the inventory panel is down. It gates the panel links, closing a note and item
/// selection.
/// </summary>
public bool inventoryopen = false;
private bool lookingatsphere = false;
public GUIText overText;
public GUIText timerText;
public timerScript timerstuff;
public GameObject coffinfront;
public GameObject duststorm;
public GameObject flame1;
public GameObject flame2;
public GameObject inventoryObject;
public GameObject inventoryObject2;
/// <summary>
/// Current view. Values 1 to 4 are the four walls reached with the side arrows; 5 to 9, 12, 13 and
/// 15 are close-ups left with the back arrow; 10, 11 and 14 are the ending sequence.
/// </summary>
public int camPOS = 1 ;
public GameObject leftarrowObject;
public GameObject rightarrowObject;
public GameObject uparrowObject;
public GameObject downarrowObject;
public Texture textureItem0;
public Texture textureItem1;
public Texture textureItem2;
public Texture textureItem3;
public Texture textureItem4;
public Texture textureItem5;
public Texture textureItem6;
public GUITexture pointerTexture2change;
public audiomanager play;
public cameramovetools cameratools;
public noteset note;
/// <summary>
/// These slab flags live on this component rather than in globals. Each is set as its slab
/// animation starts, so the animation plays only once.
/// </summary>
public bool slab1opened = false;
public bool slab2opened = false;
public GameObject sphereitem1;
public GameObject sphereitem2;
public GameObject sphereitem3;
public GameObject sphereitem4;
public GameObject sphereitem5;
public GameObject sphereitem6;
// 		ALL VALID ITEMS in inventory list
private GameObject iitem1;
private GameObject iitem2;
private GameObject iitem3;
private GameObject iitem4;
private GameObject iitem5;
private GameObject iitem6;
private GameObject iitem7;
private GameObject iitem8;
private GameObject iitem9;
private GameObject iitem10;
private GameObject iitem11;
private GameObject iitem12;
private GameObject iitem13;
private GameObject iitem14;
private GameObject iitem15;
private GameObject iitem16;
private GameObject iitem17;
private GameObject iitem18;
private GameObject diskinner;
private GameObject diskmiddle;
private GameObject diskouter;
private GameObject key1;
private GameObject capstone;
private GameObject capstone2;
private GameObject closeinventory;
private GameObject closei;
private GameObject closetopbar;
private GameObject closeovertext;
private GameObject closetimertext;
/// <summary>
/// Sphere models on the door. Each is activated when its sphere is placed at camPOS 6.
/// </summary>
public GameObject sphere4door1;
public GameObject sphere4door2;
public GameObject sphere4door3;
public GameObject sphere4door4;
public GameObject sphere4door5;
public GameObject sphere4door6;
/// <summary>
/// Sprites swapped onto the single note background when inventory notes 13 to 18 are opened.
/// </summary>
public Sprite notebg1;
public Sprite notebg2;
public Sprite notebg3;
public Sprite notebg4;
public Sprite notebg5;
public Sprite notebg6;
private GameObject notecollect1;
private GameObject notecollect2;
private GameObject notecollect3;
private GameObject notecollect4;
private GameObject notecollect5;
private GameObject notecollect6;
private GameObject notebgo;
/// <summary>
/// Main fills these from the sphere5 and sphere3 objects. The disk switch at camPOS 12 turns on
/// gravity for ball2.
/// </summary>
public ballcollide ball1;
public ballcollide ball2;
public GameObject button1;
public GameObject button2;
/// <summary>
/// Capstone models activated when the matching wall button receives its capstone.
/// </summary>
public GameObject capstone4but1;
public GameObject capstone4but2;

/// <summary>
/// checkifdisksaligned recomputes this after every disk step. The switch at camPOS 12 succeeds only
/// while it is true.
/// </summary>
public bool disksaligned = false;
/// <summary>
/// True from the start of a disk tween until its oncomplete callback. This makes Update refuse
/// further clicks on that disk while it is turning.
/// </summary>
public bool innerrotating = false;
/// <summary>
/// Disk positions run from 1 to 4. Position p shows the disk at a local z rotation of -90*(p-1).
/// </summary>
public int diskinnerpos = 1;
public bool middlerotating = false;
public int diskmiddlepos = 1;
public bool outerrotating = false;
public int diskouterpos = 1;
/// <summary>
/// Cleared when a note starts to slide in and set again by noteOpened. This stops a second note
/// from opening while the tween runs.
/// </summary>
private bool notecanopen = true;
/// <summary>
/// Number columns that Main lowers and showColumns raises.
/// </summary>
private GameObject leftcolumn;
private GameObject rightcolumn;





	/// <summary>
	/// The collider is disabled along with the renderer, so a hidden note cannot catch raycasts.
	/// </summary>
	public virtual void hideNote () {
		notebgo.renderer.enabled = false;
		notebgo.collider.enabled = false;
	}

	/// <summary>
	/// Re-enables both, so the note can be seen and clicked to close it.
	/// </summary>
	public virtual void showNote () {
		notebgo.renderer.enabled = true;
		notebgo.collider.enabled = true;
	}
	/// <summary>
	/// Handles one left-button press per frame. Presses are dropped while the camera is tweening,
	/// so a view change finishes before the next branch runs. Within one click the order is:
	/// raycast, panel toggle and panel links, the camPOS branch, item selection if the panel is
	/// still open, and finally clearing clicked.
	/// </summary>
	public virtual void  Update (){
		if (Input.GetMouseButtonDown(0) && !cameratools.cameramoving && clickable == true){
			// BACKGROUND GAME
			ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			
			// If nothing is hit, clicked keeps the value cleared after the previous click, so no
			// branch fires.
			if (Physics.Raycast (ray,out hit)){
			clicked = hit.collider.name;
			}//RayCast
			

			// Opening the panel first refreshes which slots are visible from globals. It also
			// drops any held item by resetting itemactive and the cursor.
			if (clicked==  ("isprite") && inventoryopen == false){
				checkInventorygotstuff();
				play.playInvopen();
				timerText.enabled = true;
				pointerTexture2change.guiTexture.texture = textureItem0;
				itemactive = 0;
				inventoryObject.collider.enabled = true;
				Debug.Log("INVENTORY IS OPEN");
				inventoryopen = true;
				iTween.MoveTo(inventoryObject, iTween.Hash("y", 0, "time", 0.5f, "islocal", true));
			} else if (clicked==  ("isprite") && inventoryopen == true){
				play.playInvclose();
				timerText.enabled = false;
				
				inventoryObject.collider.enabled = false;
				overText.text = "YOU CLICKED THE CUBE WOOHOOOO!!!!";
				Debug.Log("INVENTORY IS CLOSED");
				inventoryopen = false;
				// Closing slides the panel to local y 1.1 over 1 second; opening brings it back to
				// 0 over 0.5 seconds.
				iTween.MoveTo(inventoryObject, iTween.Hash("y", 1.1f, "time", 1, "islocal", true));
			}

			// Panel links respond only while the panel is open, and each one opens an external web
			// page.
			if (clicked==  ("PSIlogo") && inventoryopen == true){
				Application.OpenURL("http://www.studio.example");
			} 
			if (clicked==  ("appamazon") && inventoryopen == true){
				Application.OpenURL("http://www.amazon.co.uk/s?ie=UTF8&field-keywords=Example%20Studio&index=mobile-apps&search-type=ss");
			} 
			if (clicked==  ("appgoogle") && inventoryopen == true){
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en_GB");
			} 
			if (clicked==  ("appyoutube") && inventoryopen == true){
				Application.OpenURL("http://www.studio.example/walkthroughs/escape-eternity-walkthrough/");
			} 
			// Opening a note does not close the panel, so inventoryopen is still true when the
			// note is clicked to dismiss it.
			if (clicked==  ("notebg") && inventoryopen == true){
				hideNote();
				play.playPaper();
				itemUsed();
			} 

			//START

			if (camPOS == 1){
				// Wall views rotate the camera to y = 90*(camPOS-1). From view 1, right goes to 2
				// at 90 degrees, and left goes to 4 with -90, which faces the same way as 270.
				if (clicked == ("arrowRight")){
					  camPOS = 2 ;
						Debug.Log("RIGHT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 90, 0, cameratools.cammovespeed);
				} else if (clicked == ("arrowLeft")){
						camPOS = 4 ;
						Debug.Log("LEFT ARROW CLICKED");
						cameratools.Rotatevector3 (0, -90, 0, cameratools.cammovespeed);
				}
				// The chain below is an else-if on camPOS as it was read, so a click that enters
				// view 6 is not also handled as a door action in the same press.
				if (clicked == ("door2move") || clicked == ("dooropenbut") || clicked == ("spherebut3") || clicked == ("spherebut4")){
					camPOS = 6 ;
					// Close-ups hide every arrow and show only the down arrow, which is used to go
					// back.
					arrowsHide();
					arrowdownON();
					Debug.Log("DOOR CLICKED");
					cameratools.Movetotarget("cameraview6", cameratools.cammovespeed);
				}
			} else if (camPOS == 2) {
					if (clicked == ("arrowRight")){
						camPOS = 3 ;
						Debug.Log("RIGHT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 180, 0, 1);
					} else if (clicked == ("arrowLeft")){
						camPOS = 1 ;
						Debug.Log("LEFT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 0, 0, 1);
					}
					// Clicking box1 from the wall also enters view 5, where the same object opens
					// with the key.
					if (clicked == ("corner1") || clicked == ("box1")){
						camPOS = 5 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("CORNERSTONE 1 CLICKED");
						cameratools.Movetotarget("cameraview2", cameratools.cammovespeed);
					}
					if (clicked == ("corner2")){
						camPOS = 7 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("CORNERSTONE 2 CLICKED");
						cameratools.Movetotarget("cameraview7", cameratools.cammovespeed);
					}
					// Clicking any of the three disks enters the disk puzzle view. Turning a disk
					// needs a further click there.
					if (clicked == ("inner") || clicked == ("middle") || clicked == ("outer") ){
						camPOS = 12 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("DISK PUZZLE CLICKED");
						cameratools.Movetotarget("cameraview10", cameratools.cammovespeed);
					}
			} else if (camPOS == 3) {
					if (clicked == ("arrowRight")){
						camPOS = 4 ;
						Debug.Log("RIGHT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 270, 0, 1);
					} else if (clicked == ("arrowLeft")){
						camPOS = 2 ;
						Debug.Log("LEFT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 90, 0, 1);
					}
					// A capstone is placed only while it is the held item: 8 for button1, 9 for
					// button2. Whichever button is filled second finds the other flag set,
					// completes the pair and raises the number columns.
					if (clicked == ("button1") && itemactive == 8 && globals.capstoneused == false){
						Debug.Log("BUTTON 1 CLICKED");
						globals.capstoneused = true;
						itemUsed();
						play.playUnlock();
						Destroy(button1);
						capstone4but1.SetActive(true);
						if (globals.capstone2used == true){
							globals.capstonesdone = true;
							play.playRandommusic();
							showColumns();
							play.playDrag1();
						}
					}					
					// Mirror of the button1 case, so the two capstones can be placed in either
					// order.
					if (clicked == ("button2") && itemactive == 9 && globals.capstone2used == false){
						Debug.Log("BUTTON 2 CLICKED");
						globals.capstone2used = true;
						itemUsed();
						play.playUnlock();
						Destroy(button2);
						capstone4but2.SetActive(true);
						if (globals.capstoneused == true){
							globals.capstonesdone = true;
							play.playRandommusic();
							showColumns();
							play.playDrag1();
						}
					}					
					// The coffin close-up can be reached only once globals.coffinopened is true.
					if ((clicked == ("coffin") && globals.coffinopened == true) || (clicked == ("corpse3") && globals.coffinopened == true)){
						camPOS = 15 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("COFFIN CLICKED");
						cameratools.Movetotarget("cameraview3z", cameratools.cammovespeed);
					}
			} else if (camPOS == 4) {
					if (clicked == ("arrowRight")){
						camPOS = 1 ;
						Debug.Log("RIGHT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 0, 0, 1);
					} else if (clicked == ("arrowLeft")){
						camPOS = 3 ;
						Debug.Log("LEFT ARROW CLICKED");
						cameratools.Rotatevector3 (0, 180, 0, 1);
						}
					if (clicked == ("corner3")){
						camPOS = 8 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("CORNERSTONE 3 CLICKED");
						cameratools.Movetotarget("cameraview8", cameratools.cammovespeed);
					}
					if (clicked == ("corner4")){
						camPOS = 9 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("CORNERSTONE 4 CLICKED");
						cameratools.Movetotarget("cameraview9", cameratools.cammovespeed);
					}
					// The grid and any of its sixteen buttons all lead into the grid view.
					if (clicked == ("grid") || clicked == ("gbut1") || clicked == ("gbut2") || clicked == ("gbut3") || clicked == ("gbut4") || clicked == ("gbut5") || clicked == ("gbut6") || clicked == ("gbut7") || clicked == ("gbut8") || clicked == ("gbut9") || clicked == ("gbut10") || clicked == ("gbut11") || clicked == ("gbut12") || clicked == ("gbut13") || clicked == ("gbut14") || clicked == ("gbut15") || clicked == ("gbut16")){
						camPOS = 13 ;
						arrowsHide();
						arrowdownON();
						Debug.Log("GRID PUZZLE CLICKED");
						cameratools.Movetotarget("cameraview11", cameratools.cammovespeed);
					}
			} else if (camPOS == 5) {
					// Back arrows restore the side arrows and return the camera to its previous
					// transform. The camPOS written here has to match the wall view this close-up
					// was entered from.
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("arrowBack CLICKED 2 GO BACK");
						camPOS = 2 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
					}
			// A pickup sets the got flag, which makes the item show in the panel, and destroys the
			// scene copy. The got check makes a repeated click do nothing.
			if (clicked == ("sphere3") && globals.sphere3got != true){
				globals.sphere3got = true;
				Destroy (sphereitem3);
				Debug.Log("SPHERE 3 CLICKED");
				play.playInvopen();
			}
				// && binds tighter than ||, so this reads as box1 or boxlid, with the box still
				// closed and the key held. It runs before the locked-sound check below, so opening
				// sets box1opened and that check then stays silent.
				if (clicked == ("box1") && globals.box1opened != true && itemactive == 7 || clicked == ("boxlid") && globals.box1opened != true && itemactive == 7 ){
					itemUsed();
					globals.key1used = true;
					globals.box1opened = true;
					GameObject.Find("box1anim").animation.Play("openBox");
					Debug.Log("BOX 1 CLICKED");
					play.playOpenbox();
					play.playRandommusic();
				}
				// Reached without the key or with another item held. It plays the locked sound and
				// leaves the held item in place.
				if (clicked == ("box1") && globals.box1opened != true || clicked == ("boxlid") && globals.box1opened != true ){
					play.playLockedbox();
				}
			if (clicked == ("sphere6") && globals.sphere6got != true){
				globals.sphere6got = true;
				Destroy (sphereitem6);
				Debug.Log("SPHERE 6 CLICKED");
				play.playInvopen();
			}
			if (clicked == ("notecollect6") && globals.note6got != true){
				globals.note6got = true;
				Destroy (notecollect6);
				Debug.Log("NOTE 6 CLICKED");
				play.playPaper();
			}

			} else if (camPOS == 6) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("arrowBack CLICKED 2 GO BACK");
						camPOS = 1 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
					}
			if (clicked == ("notecollect4") && globals.note4got != true){
				globals.note4got = true;
				Destroy (notecollect4);
				Debug.Log("NOTE 4 CLICKED");
				play.playPaper();
			}
					// This is a single else-if chain. The exit click counts only once the door is
					// open, and each sphere button needs its own sphere held and not yet placed.
					if (clicked == ("arrowForward") && globals.dooropened == true && globals.gamecompleted == false){
						globals.gamecompleted = true;
						Debug.Log("EXIT THE GAME AND SHOW THE END SCENE STUFF!!");
						turnOffinventory();
						cameratools.Movetotarget("cameraviewend1", cameratools.cammovespeed);
						camPOS = 10 ;
						overText.text = "";
					} else if (clicked == ("dooropenbut") && globals.spheresdone >= howmanyspherestocollect && globals.dooropened == false ){
						globals.dooropened = true;
						GameObject.Find("door2move").animation.Play("doorrise");
						Debug.Log("DOOR OPEN ANIMATION GOES HERE");
						play.playDrag1();
						play.playLockedbox();
						overText.text = "";
						play.playEndtune();
						arrowsHide();
						arrowupON();
					} else if (clicked == ("spherebut1") && globals.sphere1used != true && itemactive == 1){
						itemUsed();
						globals.sphere1used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 1 CLICKED");
						sphere4door1.SetActive(true);
						play.playBang2();
					} else if (clicked == ("spherebut2") && globals.sphere2used != true && itemactive == 2){
						itemUsed();
						globals.sphere2used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 2 CLICKED");
						sphere4door2.SetActive(true);
						play.playBang2();
					} else if (clicked == ("spherebut3") && globals.sphere3used != true && itemactive == 3){
						itemUsed();
						globals.sphere3used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 3 CLICKED");
						sphere4door3.SetActive(true);
						play.playBang2();
					} else if (clicked == ("spherebut4") && globals.sphere4used != true && itemactive == 4){
						itemUsed();
						globals.sphere4used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 4 CLICKED");
						sphere4door4.SetActive(true);
						play.playBang2();
					} else if (clicked == ("spherebut5") && globals.sphere5used != true && itemactive == 5){
						itemUsed();
						globals.sphere5used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 5 CLICKED");
						sphere4door5.SetActive(true);
						play.playBang2();
					} else if (clicked == ("spherebut6") && globals.sphere6used != true && itemactive == 6){
						itemUsed();
						globals.sphere6used = true;
						globals.spheresdone = globals.spheresdone + 1;
						Debug.Log("SPHERE BUTTON 6 CLICKED");
						sphere4door6.SetActive(true);
						play.playBang2();
					}

			} else if (camPOS == 7) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("arrowBack CLICKED 2 GO BACK");
						camPOS = 2 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
					}
					// The slab moves only after tallthing2 has been tipped in this same view.
					if (clicked == ("slab2move2") && slab2opened == false && globals.tallthing2tipped == true){	
						slab2opened = true;
						GameObject.Find("slab2move2").animation.Play("slab2moveanim");
						Debug.Log("SLAB CLICKED");
						play.playDrag1();
						play.playRandommusic();
					}
                	if (clicked == ("sphere2") && globals.sphere2got != true && globals.tallthing2tipped == true){
						globals.sphere2got = true;
						Destroy (sphereitem2);
						Debug.Log("SPHERE 2 CLICKED");
						play.playInvopen();
					}
					// Invoke calls playGONG by name half a second later, so renaming that method
					// breaks the call without a compile error.
					if (clicked == ("tallthing2") && globals.tallthing2tipped != true){
						globals.tallthing2tipped = true;
						GameObject.Find("tallthing2").animation.Play("t2fall");
						Debug.Log("TALL THING 2 CLICKED");
						Invoke("playGONG", 0.5f);
					}
					if (clicked == ("capstone2") && globals.capstone2got == false){
						globals.capstone2got = true;
						Debug.Log("CAPSTONE 2 GOT");
						capstone2.SetActive(false);
						play.playDragshort();
					}
					// The intact pot is deactivated, and a separate broken-pot object plays the
					// break animation.
					if (clicked == ("potunbroken1") && globals.pot1broken != true){
						globals.pot1broken = true;
						GameObject.Find("potunbroken1").SetActive(false);
						GameObject.Find("potbreak1").animation.Play("breakpot");
						Debug.Log("POT 1 BROKEN");
						play.playBreakpot();
					}
					if (clicked == ("potunbroken2") && globals.pot2broken != true){
						globals.pot2broken = true;
						GameObject.Find("potunbroken2").SetActive(false);
						GameObject.Find("potbreak2").animation.Play("breakpot");
						Debug.Log("POT 2 BROKEN");
						play.playBreakpot();
					}
			// The note3 pickup check appears in views 7, 8 and 9, matching the spots where Main
			// can place that note.
			if (clicked == ("notecollect3") && globals.note3got != true){
				globals.note3got = true;
				Destroy (notecollect3);
				Debug.Log("NOTE 3 CLICKED");
				play.playPaper();
			}

			} else if (camPOS == 8) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("arrowBack from cornerstone 3");
						camPOS = 4 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
					} else if (clicked == ("slab2move1") && slab1opened == false && globals.tallthing1tipped == true){
						slab1opened = true;
						GameObject.Find("slab2move1").animation.Play("slab1moveanim");
						Debug.Log("SLAB 1 CLICKED");
						play.playDrag1();
						play.playRandommusic();
					} else if (clicked == ("sphere1") && globals.sphere1got != true){
						globals.sphere1got = true;
						Destroy (sphereitem1);
						Debug.Log("SPHERE 1 CLICKED");
						play.playInvopen();
					} else if (clicked == ("tallthing1") && globals.tallthing1tipped != true){
						globals.tallthing1tipped = true;
						GameObject.Find("tallthing1").animation.Play("t1fall");
						Debug.Log("TALL THING 1 CLICKED");
						Invoke("playGONG", 0.5f);
					} else if (clicked == ("potunbroken3") && globals.pot3broken != true){
						globals.pot3broken = true;
						GameObject.Find("potunbroken3").SetActive(false);
						GameObject.Find("potbreak3").animation.Play("breakpot");
						Debug.Log("POT 3 BROKEN");
						play.playBreakpot();
					}
			// Runs after the chain above, independent of which action it took.
			if (clicked == ("notecollect3") && globals.note3got != true){
				globals.note3got = true;
				Destroy (notecollect3);
				Debug.Log("NOTE 3 CLICKED");
				play.playPaper();
			}

			} else if (camPOS == 9) {
					// Unlike the other close-ups, going back from view 9 moves to the named
					// cameraview4 target rather than to the previous transform.
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("arrowBack from cornerstone 4");
						camPOS = 4 ;
						cameratools.Movetotarget("cameraview4", cameratools.cammovespeed);
					}
					if (clicked == ("potunbroken4") && globals.pot4broken != true){
						globals.pot4broken = true;
						GameObject.Find("potunbroken4").SetActive(false);
						GameObject.Find("potbreak4").animation.Play("breakpot");
						Debug.Log("POT 4 BROKEN");
						play.playBreakpot();
					}
                	if (clicked == ("sphere4") && globals.sphere4got != true){
						globals.sphere4got = true;
						Destroy (sphereitem4);
						Debug.Log("SPHERE 4 CLICKED");
						play.playInvopen();
					}
					if (clicked == ("capstone") && globals.capstonegot == false){
						globals.capstonegot = true;
						Debug.Log("CAPSTONE GOT");
						capstone.SetActive(false);
						play.playDragshort();
					}
			if (clicked == ("notecollect5") && globals.note5got != true){
				globals.note5got = true;
				Destroy (notecollect5);
				Debug.Log("NOTE 5 CLICKED");
				play.playPaper();
			}
			// Sphere 5 and note 1 are also collected from view 9.
			if (clicked == ("sphere5") && globals.sphere5got != true){
				globals.sphere5got = true;
				Destroy (sphereitem5);
				Debug.Log("SPHERE 5 CLICKED");
				play.playInvopen();
			}
			if (clicked == ("notecollect1") && globals.note1got != true){
				globals.note1got = true;
				Destroy (notecollect1);
				Debug.Log("NOTE 1 CLICKED");
				play.playPaper();
			}
			if (clicked == ("notecollect3") && globals.note3got != true){
				globals.note3got = true;
				Destroy (notecollect3);
				Debug.Log("NOTE 3 CLICKED");
				play.playPaper();
			}

			} else if (camPOS == 10) {
				// The ending only moves forward: 10 goes to 11 on the forward arrow, 11 goes to 14
				// on ENDSTUFF, and view 14 has no handlers. The multiplied cammovespeed changes
				// the timing value passed for these longer moves.
				if (clicked == ("arrowForward")){
					arrowsHide();
					Debug.Log("GO UP THE STAIRS");
					camPOS = 11 ;
					cameratools.Movetotarget("cameraviewend2", cameratools.cammovespeed*4);
					overText.text = "";
					flame1.SetActive(false);
					flame2.SetActive(false);
					duststorm.SetActive(true); 
				}
			} else if (camPOS == 11) {
				// Stops the timer and shows the game-over objects that Main deactivated at setup.
				if (clicked == ("ENDSTUFF")){
					arrowsHide();
					Debug.Log("END OF GAME!!!!!!!!!!!!");
					camPOS = 14 ;
					cameratools.Movetotarget("cameraviewend3", cameratools.cammovespeed*2);
					play.playDrag1();
					GameObject.Find("topdoors").animation.Play("opendoors");
					overText.text = "";
					timerstuff.stopTimer();
					gameoverstuff.SetActive(true);
				}
			} else if (camPOS == 12) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("BACK TO CENTER");
						camPOS = 2 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
						overText.text = "";
					}
					// A disk click is refused while that disk is mid-tween, and also after the
					// switch has locked the puzzle.
					if (clicked == ("inner") && innerrotating == false && globals.switch1done == false){
						Debug.Log("INNER DISK CLICKED");
						play .playDragshort();
						rotateInnerdisk();
					}
					if (clicked == ("middle") && middlerotating == false && globals.switch1done == false){
						Debug.Log("MIDDLE DISK CLICKED");
						play .playDragshort();
						rotateMiddledisk();
					}
					if (clicked == ("outer") && outerrotating == false && globals.switch1done == false){
						Debug.Log("OUTER DISK CLICKED");
						play .playDragshort();
						rotateOuterdisk();
					}
					if (clicked == ("switch1") && globals.switch1done == true ){
						play.playLockedbox();
					}
					// The switch reads disksaligned as set by the last disk click. A disk that is
					// still tweening already counts at its new position.
					if (clicked == ("switchback") && globals.switch1done == false && disksaligned == false ){
						Debug.Log("SWITCH 1 CLICKED");
						play.playLockedbox();
						GameObject.Find("switch1").animation.Play("switchloop");
					}  else  if (clicked == ("switchback") && globals.switch1done == false && disksaligned == true ){
						Debug.Log("SWITCH 1 DONE - DISKS ALIGNED");
						play.playLockedbox();
						GameObject.Find("switch1").animation.Play("switchon");
						globals.switch1done = true;
						ball2.turnGravityon();
						cameratools.Lookattarget("cubehit2r" , 2);
						play.playRandommusic();
					} 
                	// Capstone 2 can also be picked up from the disk view.
                	if (clicked == ("capstone2") && globals.capstone2got == false){
						globals.capstone2got = true;
						Debug.Log("CAPSTONE 2 GOT");
						capstone2.SetActive(false);
						play.playDragshort();
					}
			} else if (camPOS == 13) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("BACK TO CENTER");
						camPOS = 4 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
						overText.text = "";
					}
					// Tall thing 1 can also be tipped from the grid view, which has the same
					// effect as tipping it in view 8.
					if (clicked == ("tallthing1") && globals.tallthing1tipped != true){
						globals.tallthing1tipped = true;
						GameObject.Find("tallthing1").animation.Play("t1fall");
						Debug.Log("TALL THING 1 CLICKED");
						Invoke("playGONG", 0.5f);
					}
			} else  if (camPOS == 14) {
				//end here
			} else  if (camPOS == 15) {
					if (clicked == ("arrowBack")){
						arrowsHide();
						arrowleftON();
						arrowrightON();
						Debug.Log("BACK TO CENTER");
						camPOS = 3 ;
						cameratools.Movetoprevious(cameratools.cammovespeed);
						overText.text = "";
					}
					// The key becomes inventory item 7 and is consumed on the box in view 5.
					if (clicked == ("key1") && globals.key1got != true){
						globals.key1got = true;
						Destroy (key1);
						Debug.Log("KEY 1 COLLECTED");
						play.playTakekey();
					}
					if (clicked == ("sphere4") && globals.sphere4got != true){
						globals.sphere4got = true;
						Destroy (sphereitem4);
						Debug.Log("SPHERE 4 CLICKED");
						play.playInvopen();
					}
					if (clicked == ("notecollect2") && globals.note2got != true){
						globals.note2got = true;
						Destroy (notecollect2);
						Debug.Log("NOTE 2 CLICKED");
						play.playPaper();
					}		
			}
			//END
			
			if (inventoryopen == true){
				// Item selection runs last. When the panel was opened earlier in this same click,
				// clicked holds isprite and matches no item.
				checkItemsclicked();
			}			
			// Cleared so that a later click that hits nothing does not replay this one.
			clicked = "";
		}//Mousedown
	}
	/// <summary>
	/// The solution is inner 1, middle 3 and outer 4. Any other combination clears the flag, so
	/// each disk step can either set it or undo it.
	/// </summary>
	public virtual void checkifdisksaligned () {
				Debug.Log ("DISK INNER POS = " + diskinnerpos + "DISK MIDDLE POS = " + diskmiddlepos + "DISK OUTER POS = " + diskouterpos);
				if (diskinnerpos == 1 && diskmiddlepos == 3 && diskouterpos == 4){	
				disksaligned = true;
			} else {
				disksaligned = false;
			} 
	}
	/// <summary>
	/// Steps the inner disk forward, wrapping 4 to 1, then tweens it to local z = -90*(pos-1); from
	/// 4 it goes to 1 at z 0. iTween finds Innercomplete by its string name, so renaming that
	/// method leaves innerrotating stuck on true.
	/// </summary>
	public virtual void rotateInnerdisk () {
				diskinnerpos = diskinnerpos + 1;
				if (diskinnerpos > 4){
					diskinnerpos = 1;
				}
				innerrotating = true;
				if (diskinnerpos == 1){
					iTween.RotateTo(diskinner, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1, "islocal", true, "oncomplete", "Innercomplete", "oncompletetarget",gameObject));
				} else if (diskinnerpos == 2) {
					iTween.RotateTo(diskinner, iTween.Hash("x", 0, "y", 0, "z", -90, "time", 1, "islocal", true, "oncomplete", "Innercomplete", "oncompletetarget",gameObject));
				} else if (diskinnerpos == 3) {
					iTween.RotateTo(diskinner, iTween.Hash("x", 0, "y", 0, "z", -180, "time", 1, "islocal", true, "oncomplete", "Innercomplete", "oncompletetarget",gameObject));
				} else if (diskinnerpos == 4) {
					iTween.RotateTo(diskinner, iTween.Hash("x", 0, "y", 0, "z", -270, "time", 1, "islocal", true, "oncomplete", "Innercomplete", "oncompletetarget",gameObject));
				}
				checkifdisksaligned();
	}
	public virtual void Innercomplete () {
				innerrotating = false;
	}
	/// <summary>
	/// The middle disk steps backward, wrapping 1 to 4. From 4 it goes to 3 at z -180, which is the
	/// solved middle position.
	/// </summary>
	public virtual void rotateMiddledisk (){
				diskmiddlepos = diskmiddlepos - 1;
				if (diskmiddlepos < 1){
					diskmiddlepos = 4;
				}
				middlerotating = true;
				if (diskmiddlepos == 1){
					iTween.RotateTo(diskmiddle, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1, "islocal", true, "oncomplete", "Middlecomplete", "oncompletetarget",gameObject));
				} else if (diskmiddlepos == 2) {
					iTween.RotateTo(diskmiddle, iTween.Hash("x", 0, "y", 0, "z", -90, "time", 1, "islocal", true, "oncomplete", "Middlecomplete", "oncompletetarget",gameObject));
				} else if (diskmiddlepos == 3) {
					iTween.RotateTo(diskmiddle, iTween.Hash("x", 0, "y", 0, "z", -180, "time", 1, "islocal", true, "oncomplete", "Middlecomplete", "oncompletetarget",gameObject));
				} else if (diskmiddlepos == 4) {
					iTween.RotateTo(diskmiddle, iTween.Hash("x", 0, "y", 0, "z", -270, "time", 1, "islocal", true, "oncomplete", "Middlecomplete", "oncompletetarget",gameObject));
				}
				checkifdisksaligned();
	}
	public virtual void Middlecomplete () {
				middlerotating = false;
	}
	/// <summary>
	/// The outer disk steps forward like the inner one. From 3 it goes to 4 at z -270, which is the
	/// solved outer position.
	/// </summary>
	public virtual void rotateOuterdisk () {
				diskouterpos = diskouterpos + 1;
				if (diskouterpos > 4){
					diskouterpos = 1;
				}
				outerrotating = true;
				if (diskouterpos == 1){
					iTween.RotateTo(diskouter, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1, "islocal", true, "oncomplete", "Outercomplete", "oncompletetarget",gameObject));
				} else if (diskouterpos == 2) {
					iTween.RotateTo(diskouter, iTween.Hash("x", 0, "y", 0, "z", -90, "time", 1, "islocal", true, "oncomplete", "Outercomplete", "oncompletetarget",gameObject));
				} else if (diskouterpos == 3) {
					iTween.RotateTo(diskouter, iTween.Hash("x", 0, "y", 0, "z", -180, "time", 1, "islocal", true, "oncomplete", "Outercomplete", "oncompletetarget",gameObject));
				} else if (diskouterpos == 4) {
					iTween.RotateTo(diskouter, iTween.Hash("x", 0, "y", 0, "z", -270, "time", 1, "islocal", true, "oncomplete", "Outercomplete", "oncompletetarget",gameObject));
				}	
				checkifdisksaligned();
	}
	public virtual void Outercomplete () {
				outerrotating = false;
	}
	/// <summary>
	/// Called both when an item is consumed and when a note is opened. It returns the cursor to the
	/// empty-hand texture.
	/// </summary>
	public virtual void itemUsed () {
					itemactive = 0;
					pointerTexture2change.guiTexture.texture = textureItem0;
	}

	/// <summary>
	/// Maps panel slot names to itemactive codes and cursor textures: all six spheres share
	/// textureItem1 and both capstones share textureItem3. Choosing an item closes the panel
	/// through closeInventory, which keeps the new itemactive.
	/// </summary>
	public virtual void checkItemsclicked () {
				if (clicked == ("iitem1")){
					Debug.Log("ITEM 1 CLICKED");
					itemactive = 1; 
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}
				if (clicked == ("iitem2")){
					Debug.Log("ITEM 2 CLICKED");
					itemactive = 2;
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}
				if (clicked == ("iitem3")){
					Debug.Log("ITEM 3 CLICKED");
					itemactive = 3;
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}			
				if (clicked == ("iitem4")){
					Debug.Log("ITEM 4 CLICKED");
					itemactive = 4;
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}
				if (clicked == ("iitem5")){
					Debug.Log("ITEM 5 CLICKED");
					itemactive = 5;
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}
				if (clicked == ("iitem6")){
					Debug.Log("ITEM 6 CLICKED");
					itemactive = 6;
					pointerTexture2change.guiTexture.texture = textureItem1;
					closeInventory();
				}
				if (clicked == ("iitem7")){
					Debug.Log("ITEM 7 = KEY 1 CLICKED");
					itemactive = 7;
					pointerTexture2change.guiTexture.texture = textureItem2;
					closeInventory();
					play.playTakekey();
				}
				if (clicked == ("iitem8")){
					Debug.Log("ITEM 8 CLICKED");
					itemactive = 8;
					pointerTexture2change.guiTexture.texture = textureItem3;
					closeInventory();
				}
				if (clicked == ("iitem9")){
					Debug.Log("ITEM 9 CLICKED");
					itemactive = 9;
					pointerTexture2change.guiTexture.texture = textureItem3;
					closeInventory();
				}
				// A note reuses the single note background: it is shown, given the matching sprite
				// and slid in from local z 2 over 0.2 seconds. GameObject.Find still finds notebg
				// because hideNote only disables its renderer and collider.
				if (clicked == ("iitem13") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 13 - NOTE 1 CLICKED");
					itemUsed();
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg1;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
				if (clicked == ("iitem14") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 14 - NOTE 2 CLICKED");
					itemUsed();
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg2;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
				if (clicked == ("iitem15") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 15 - NOTE 3 CLICKED");
					itemUsed();
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg3;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
				if (clicked == ("iitem16") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 16 - NOTE 4 CLICKED");
					itemUsed();
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg4;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
				if (clicked == ("iitem17") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 17 - NOTE 5 CLICKED");
					itemUsed();
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg5;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
				if (clicked == ("iitem18") && notecanopen == true){
					notecanopen = false;
					showNote ();
					Debug.Log("ITEM 18 - NOTE 6 CLICKED");
					itemUsed();
			
			GameObject.Find("notebg").GetComponent<SpriteRenderer>().sprite = notebg6;
			iTween.MoveFrom(notebgo, iTween.Hash("z", 2 , "time", 0.2f, "islocal", true, "oncomplete", "noteOpened", "oncompletetarget",gameObject));
			play.playPaper();
				}
	}

	/// <summary>
	/// iTween calls this by name when a note has finished sliding in, which re-enables note
	/// opening.
	/// </summary>
	public virtual void noteOpened () {
				Debug.Log("NOTE OPEN COMPLETED!!!!!!!!!");
				notecanopen = true;
	}
	/// <summary>
	/// Deactivates all four arrows. Callers then switch back on only the arrows that their view
	/// uses.
	/// </summary>
	public virtual void arrowsHide (){
			leftarrowObject.SetActive(false);
			rightarrowObject.SetActive(false);
			uparrowObject.SetActive(false);
			downarrowObject.SetActive(false);	
	}
	public virtual void arrowsShow (){
			leftarrowObject.SetActive(true);
			rightarrowObject.SetActive(true);
			uparrowObject.SetActive(true);
			downarrowObject.SetActive(true);	
	}
	public virtual void arrowleftON (){
			leftarrowObject.SetActive(true);
	}
	public virtual void arrowrightON (){
			rightarrowObject.SetActive(true);
	}
	public virtual void arrowupON (){
			uparrowObject.SetActive(true);
	}
	public virtual void arrowdownON (){
			downarrowObject.SetActive(true);	
	}
	/// <summary>
	/// Slides the panel up but keeps itemactive, so the item just chosen stays on the cursor.
	/// </summary>
	public virtual void closeInventory () {
				inventoryopen = false;
				iTween.MoveTo(inventoryObject, iTween.Hash("y", 1.1f , "time", 1, "islocal", true));
				play.playInvclose();
				timerText.enabled = false;
	}
	/// <summary>
	/// Same as closeInventory, but also drops the held item.
	/// </summary>
	public virtual void closeInventory0 () {
				itemactive = 0;
				inventoryopen = false;
				iTween.MoveTo(inventoryObject, iTween.Hash("y", 1.1f , "time", 1, "islocal", true));
				play.playInvclose();
				timerText.enabled = false;
	}
	/// <summary>
	/// Each sphere, key and capstone slot is visible only between being collected and being used,
	/// so placed items leave the panel.
	/// </summary>
	public virtual void checkInventorygotstuff () {
				if (globals.sphere1got == true && globals.sphere1used == false){
					showStuff(iitem1, true);
				} else  {
					showStuff(iitem1, false);
				}
				if (globals.sphere2got == true && globals.sphere2used ==false){
					showStuff(iitem2, true);
				} else  {
					showStuff(iitem2, false);
				}
				if (globals.sphere3got == true && globals.sphere3used == false){
					showStuff(iitem3, true);
				} else  {
					showStuff(iitem3, false);
				}
				if (globals.sphere4got == true && globals.sphere4used == false){
					showStuff(iitem4, true);
				} else  {
					showStuff(iitem4, false);
				}
				if (globals.sphere5got == true && globals.sphere5used == false){
					showStuff(iitem5, true);
				} else  {
					showStuff(iitem5, false);
				}
				if (globals.sphere6got == true && globals.sphere6used == false){
					showStuff(iitem6, true);
				} else  {
					showStuff(iitem6, false);
				}
				if (globals.key1got == true && globals.key1used == false){
					showStuff(iitem7, true);
				} else  {
					showStuff(iitem7, false);
				}
				if (globals.capstonegot == true && globals.capstoneused == false){
					showStuff(iitem8, true);
				} else  {
					showStuff(iitem8, false);
				}
				if (globals.capstone2got == true && globals.capstone2used == false){
					showStuff(iitem9, true);
				} else  {
					showStuff(iitem9, false);
				}
				//not used so always off
				showStuff(iitem10, false);
				showStuff(iitem11, false);
				showStuff(iitem12, false);
				//notes can only be on when unlocked, then they stay on
				if (globals.note1got == true){
					showStuff(iitem13, true);
				} else  {
					showStuff(iitem13, false);
				}
				if (globals.note2got == true){
					showStuff(iitem14, true);
				} else  {
					showStuff(iitem14, false);
				}
				if (globals.note3got == true){
					showStuff(iitem15, true);
				} else  {
					showStuff(iitem15, false);
				}
				if (globals.note4got == true){
					showStuff(iitem16, true);
				} else  {
					showStuff(iitem16, false);
				}
				if (globals.note5got == true){
					showStuff(iitem17, true);
				} else  {
					showStuff(iitem17, false);
				}
				if (globals.note6got == true){
					showStuff(iitem18, true);
				} else  {
					showStuff(iitem18, false);
				}
	}
	/// <summary>
	/// The collider is toggled with the renderer, so hidden slots cannot be hit by the raycast.
	/// </summary>
	public virtual void showStuff (GameObject name2show, bool yesorno ) {
				name2show.renderer.enabled = yesorno;
				name2show.collider.enabled = yesorno;
	}
   /// <summary>
   /// Called through Invoke by its string name, half a second after a tall thing falls.
   /// </summary>
   public virtual void  playGONG (){
		play.playGongbang();
   }
   /// <summary>
   /// Deactivates the panel button, the panel, the top bar and both text objects when the exit
   /// sequence starts.
   /// </summary>
   public virtual void  turnOffinventory (){
 					closei.SetActive(false);
					closeinventory.SetActive(false);
					closetopbar.SetActive(false);
					closeovertext.SetActive(false);
					closetimertext.SetActive(false);
   }
   /// <summary>
   /// Sets globals.numbersactive and raises both number columns to local y -1.2 over 2 seconds.
   /// </summary>
   public virtual void  showColumns (){
   				globals.numbersactive = true;
				iTween.MoveTo(leftcolumn, iTween.Hash("y", -1.2f , "time", 2, "islocal", true));
				iTween.MoveTo(rightcolumn, iTween.Hash("y", -1.2f , "time", 2, "islocal", true));
   }

   /// <summary>
   /// Fills in the references that every other method uses. A GameObject.Find that misses returns
   /// null, and the next use of that field throws.
   /// </summary>
   public virtual void Main () {
		globals=GetComponent<globalvars>();
		//setup
		gameoverstuff = GameObject.Find("gameoverstuff");
		gameoverstuff.SetActive(false);
		timerText.enabled = false;
		timerstuff = gameObject.GetComponent<timerScript>();
		coffinfront = GameObject.Find("coffinfront");
		duststorm = GameObject.Find("DustStorm");
		duststorm.SetActive(false);
		flame1 = GameObject.Find("Flame1");
		flame2 = GameObject.Find("Flame2");
		play = gameObject.GetComponent<audiomanager>();
		cameratools = gameObject.GetComponent<cameramovetools>();
		note = gameObject.GetComponent<noteset>();
		sphereitem1 = GameObject.Find("sphereitem1");
		sphereitem2 = GameObject.Find("sphereitem2");
		sphereitem3 = GameObject.Find("sphereitem3");
		sphereitem4 = GameObject.Find("sphereitem4");
		sphereitem5 = GameObject.Find("sphereitem5");
		sphereitem6 = GameObject.Find("sphereitem6");
		iitem1 = GameObject.Find("iitem1");
		iitem2 = GameObject.Find("iitem2");
		iitem3 = GameObject.Find("iitem3");
		iitem4 = GameObject.Find("iitem4");
		iitem5 = GameObject.Find("iitem5");
		iitem6 = GameObject.Find("iitem6");
		iitem7 = GameObject.Find("iitem7");
		iitem8 = GameObject.Find("iitem8");
		iitem9 = GameObject.Find("iitem9");
		iitem10 = GameObject.Find("iitem10");
		iitem11 = GameObject.Find("iitem11");
		iitem12 = GameObject.Find("iitem12");
		iitem13 = GameObject.Find("iitem13");
		iitem14 = GameObject.Find("iitem14");
		iitem15 = GameObject.Find("iitem15");
		iitem16 = GameObject.Find("iitem16");
		iitem17 = GameObject.Find("iitem17");
		iitem18 = GameObject.Find("iitem18");
		diskinner = GameObject.Find("inner");
		diskmiddle = GameObject.Find("middle");
		diskouter = GameObject.Find("outer");
		key1 = GameObject.Find("key1");
		capstone = GameObject.Find("capstone");
		capstone2 = GameObject.Find("capstone2");
		closeinventory = GameObject.Find("Inventorybg");
		closei = GameObject.Find("isprite");
		closetopbar = GameObject.Find("topbar");
		closeovertext = GameObject.Find("overText");
		closetimertext = GameObject.Find("timerText");
		notecollect1 = GameObject.Find("notecollect1");
		notecollect2 = GameObject.Find("notecollect2");
		notecollect3 = GameObject.Find("notecollect3");
		notecollect4 = GameObject.Find("notecollect4");
		notecollect5 = GameObject.Find("notecollect5");
		notecollect6 = GameObject.Find("notecollect6");
		
		// Random.Range with int bounds excludes the upper bound, so this picks 1 to 4. A value of
		// 1 leaves the note where the scene placed it; 2 to 4 move it to one of three fixed spots.
		globals.note3position = Random.Range(1, 5);
		if (globals.note3position == 2){
			notecollect3.transform.position = new Vector3 (3.9f, 0.04f, -3.1f);
		} else if (globals.note3position == 3){
			notecollect3.transform.position = new Vector3 (-4.6f, 0.04f, -2.8f);
		} else if (globals.note3position == 4){
			notecollect3.transform.position = new Vector3 (-5, 0.04f, 1.5f);
		}
		
		// The note is found while it is still active, then hidden by disabling its renderer and
		// collider rather than the object itself.
		notebgo = GameObject.Find("notebg");
		hideNote();
		ball1 = GameObject.Find("sphere5").GetComponent<ballcollide>();
		ball2 = GameObject.Find("sphere3").GetComponent<ballcollide>();
		// The game starts on wall view 1 with only the side arrows showing.
		arrowsHide();
		arrowleftON();
		arrowrightON();
		// Each disk starts at 1 to 3 and is then stepped once. Inner and outer end on 2 to 4, and
		// middle ends on 4, 1 or 2, because a start of 1 wraps to 4. Inner is never 1 after setup,
		// so the puzzle never starts solved.
		diskinnerpos = Random.Range(1, 4);
		diskmiddlepos = Random.Range(1, 4);
		diskouterpos = Random.Range(1, 4);
		rotateInnerdisk();
		rotateMiddledisk();
		rotateOuterdisk();
		checkifdisksaligned();
		leftcolumn = GameObject.Find ("numbersleft");
		rightcolumn = GameObject.Find ("numbersright");
		// Both columns are set to world y -4 until showColumns raises them.
		Vector3 leftpos = leftcolumn.transform.position;
		leftpos.y = -4;
		leftcolumn.transform.position = leftpos;
		Vector3 rightpos = rightcolumn.transform.position;
		rightpos.y = -4;
		rightcolumn.transform.position = rightpos;
		
   }
}
