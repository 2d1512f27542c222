/*
 * Runs a six-dial combination lock on a coffin. Main looks up the scene objects and the shared
 * components on the ClickManager object. While the camera is at position 3 and the shared globals
 * mark the puzzle active and unsolved, Update turns whichever dial a left click's raycast hits by
 * a quarter turn, tracking each dial as a counter from 1 to 4. After every click, checkdonestuff
 * compares all six counters with one fixed combination. On a match it marks the puzzle done,
 * lowers both columns through hideColumns, plays the coffin sound, moves the camera and slides the
 * coffin front down with a dust burst.
 */
using UnityEngine;

[System.Serializable]
public class numbersstuff : MonoBehaviour
{
    /// <summary>
    /// Reused on every click instead of being allocated per frame.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;

    /// <summary>
    /// Holds the name of the collider hit by the latest click, or null when the click hit nothing.
    /// </summary>
    private string clicked = null;
    public GameObject coffinfront= null;
    public GameObject coffindust = null;
    /// <summary>
    /// Main does not look this emitter up, so it must be assigned by other means before the puzzle
    /// is solved, because checkdonestuff calls Emit on it.
    /// </summary>
    public ParticleEmitter coffindustemitter = null;
    public audiomanager play;
    public globalvars globals;
    public clickmanager CM;
    public cameramovetools cameratools;

    /// <summary>
    /// Each dial counter cycles 1 to 4 and maps to a local y rotation of (pos - 1) * 90 degrees, so
    /// the starting value 1 matches 0 degrees.
    /// </summary>
    int leftPOS1 = 1;
    int leftPOS2 = 1;
    int leftPOS3 = 1;
    private GameObject number1l;
    private GameObject number2l;
    private GameObject number3l;
    int rightPOS1 = 1;
    int rightPOS2 = 1;
    int rightPOS3 = 1;
    private GameObject number1r;
    private GameObject number2r;
    private GameObject number3r;
    public bool numbersactive = false;
    private GameObject leftcolumn;
    private GameObject rightcolumn;

    public virtual void Main()
    {
		// GameObject.Find only returns active objects, so coffindust must still be active when
		// this runs, or the SetActive call below would fail on null.
		coffinfront = GameObject.Find ("coffinfront");
		coffindust  = GameObject.Find ("coffindust");
		coffindust.SetActive (false);
        // All four shared components come from the same ClickManager object, and Update reads CM
        // and globals every frame.
        play = GameObject.Find("ClickManager").GetComponent<audiomanager>();
        globals = GameObject.Find("ClickManager").GetComponent<globalvars>();
        CM = GameObject.Find("ClickManager").GetComponent<clickmanager>();
        cameratools = GameObject.Find("ClickManager").GetComponent<cameramovetools>();
        number1l = GameObject.Find("number1l");
        number2l = GameObject.Find("number2l");
        number3l = GameObject.Find("number3l");
        number1r = GameObject.Find("number1r");
        number2r = GameObject.Find("number2r");
        number3r = GameObject.Find("number3r");
        leftcolumn = GameObject.Find("numbersleft");
        rightcolumn = GameObject.Find("numbersright");
        // Both columns are placed at world y -2.3 with x and z kept, and hideColumns later moves
        // them down.
        leftcolumn.transform.position = new Vector3(leftcolumn.transform.position.x, -2.3f, leftcolumn.transform.position.z);
        rightcolumn.transform.position = new Vector3(rightcolumn.transform.position.x, -2.3f, rightcolumn.transform.position.z);
	
    }

    

    public virtual void Update()
    {
        // Input is taken only at camera position 3, and only while globals says the puzzle is
        // active and not yet done.
        if (CM.camPOS == 3 && !globals.numbersdone && globals.numbersactive)
        {
            if (Input.GetMouseButtonDown(0))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // clicked is cleared first, so a click that hits nothing turns no dial.
                clicked = null;
                // The nearest collider under the cursor decides the dial, which is matched by
                // object name in the branches below.
                if (Physics.Raycast(ray, out hit))
                {

                    Debug.Log(hit.collider.name);
                    clicked = hit.collider.name;

                }

              


                // The else-if chain is what limits a click to one step: with plain ifs, setting
                // leftPOS1 to 2 would at once match the "== 2" branch and keep advancing. For
                // example, leftPOS1 at 4 goes back to 1 and rotates to y 0.
                if (clicked == "number1l" && leftPOS1 == 1)
                {
                    leftPOS1 = 2;
                    // Rotation is local and absolute, so the dial always ends at its target angle
                    // over 1 second.
                    iTween.RotateTo(number1l, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                } else if (clicked == "number1l" && leftPOS1 ==2)
                {
                    leftPOS1 = 3;
                    iTween.RotateTo(number1l, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number1l" && leftPOS1 ==3)
                {
                    leftPOS1 = 4;
                    iTween.RotateTo(number1l, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                } else if (clicked == "number1l" && leftPOS1 ==4)
                {
                    leftPOS1 = 1;
                    iTween.RotateTo(number1l, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }

                // Same four-step cycle for the second left dial.
                if (clicked == "number2l" && leftPOS2 == 1)
                {
                    leftPOS2 = 2;
                    iTween.RotateTo(number2l, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                }
                else if (clicked == "number2l" && leftPOS2 == 2)
                {
                    leftPOS2 = 3;
                    iTween.RotateTo(number2l, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number2l" && leftPOS2 == 3)
                {
                    leftPOS2 = 4;
                    iTween.RotateTo(number2l, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number2l" && leftPOS2 == 4)
                {
                    leftPOS2 = 1;
                    iTween.RotateTo(number2l, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }

                // Same cycle for the third left dial.
                if (clicked == "number3l" && leftPOS3 == 1)
                {
                    leftPOS3 = 2;
                    iTween.RotateTo(number3l, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                }
                else if (clicked == "number3l" && leftPOS3 == 2)
                {
                    leftPOS3 = 3;
                    iTween.RotateTo(number3l, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number3l" && leftPOS3 == 3)
                {
                    leftPOS3 = 4;
                    iTween.RotateTo(number3l, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number3l" && leftPOS3 == 4)
                {
                    leftPOS3 = 1;
                    iTween.RotateTo(number3l, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                //RIGHT BUTTONS

                if (clicked == "number1r" && rightPOS1 == 1)
                {
                    // The right dials use the same cycle with their own counters.
                    rightPOS1 = 2;
                    iTween.RotateTo(number1r, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                }
                else if (clicked == "number1r" && rightPOS1 == 2)
                {
                    rightPOS1 = 3;
                    iTween.RotateTo(number1r, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number1r" && rightPOS1 == 3)
                {
                    rightPOS1 = 4;
                    iTween.RotateTo(number1r, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number1r" && rightPOS1 == 4)
                {
                    rightPOS1 = 1;
                    iTween.RotateTo(number1r, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }

                if (clicked == "number2r" && rightPOS2 == 1)
                {
                    rightPOS2 = 2;
                    iTween.RotateTo(number2r, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                }
                else if (clicked == "number2r" && rightPOS2 == 2)
                {
                    rightPOS2 = 3;
                    iTween.RotateTo(number2r, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number2r" && rightPOS2 == 3)
                {
                    rightPOS2 = 4;
                    iTween.RotateTo(number2r, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number2r" && rightPOS2 == 4)
                {
                    rightPOS2 = 1;
                    iTween.RotateTo(number2r, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }

                if (clicked == "number3r" && rightPOS3 == 1)
                {
                    rightPOS3 = 2;
                    iTween.RotateTo(number3r, iTween.Hash("y", 90, "time", 1, "islocal", true));

                    play.playUnlock();
                }
                else if (clicked == "number3r" && rightPOS3 == 2)
                {
                    rightPOS3 = 3;
                    iTween.RotateTo(number3r, iTween.Hash("y", 180, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number3r" && rightPOS3 == 3)
                {
                    rightPOS3 = 4;
                    iTween.RotateTo(number3r, iTween.Hash("y", 270, "time", 1, "islocal", true));
                    play.playUnlock();
                }
                else if (clicked == "number3r" && rightPOS3 == 4)
                {
                    rightPOS3 = 1;
                    iTween.RotateTo(number3r, iTween.Hash("y", 0, "time", 1, "islocal", true));
                    play.playUnlock();
                }

                // Runs after every click, including misses and hits on objects that are not dials,
                // because it only reads the counters.
                checkdonestuff ();
                // Logs the six counters, left three then right three.
                Debug.Log(leftPOS1 + " " + leftPOS2 + " " + leftPOS3 + "   " + rightPOS1 + " " + rightPOS2 + " " + rightPOS3);
            }
            
        }
    }

    public virtual void checkdonestuff()
    {
        // The solution is left 4, 3, 2 and right 2, 1, 2, which means angles 270, 180 and 90, then
        // 90, 0 and 90. From the starting 1s, that takes at least 3+2+1+1+0+1 = 8 clicks. The
        // !numbersdone check keeps the opening sequence from running twice.
        if (leftPOS1 == 4 && leftPOS2 == 3 && leftPOS3 == 2 && rightPOS1 == 2 && rightPOS2 == 1 && rightPOS3 == 2 && !globals.numbersdone)
        {
            // These two flags close the gate in Update, so the dials take no further clicks.
            globals.numbersdone = true;
            globals.numbersactive = false;
            Debug.Log("NUMBERS COMPLETED!!!!!!!!!!!!!!");

            hideColumns();
            
            play.playOpencoffin();
            globals.coffinopened = true;
            // Moves the camera before the coffin animation starts.
            cameratools.Lookinandout(3, 1);
            // MoveBy is relative, so the front drops 4 units in local y over 2 seconds from
            // wherever it is.
            iTween.MoveBy(coffinfront, iTween.Hash("y", -4.0f, "time", 2, "islocal", true));
            // Main deactivated the dust object, so it is switched back on here before the emitter
            // fires a single burst.
            coffindust.SetActive(true);
            coffindustemitter.Emit();
        }
    }

    /// <summary>
    /// Clears globals.numbersactive itself, so calling it on its own also stops dial input, then
    /// lowers both columns to local y -3.6 over 4 seconds.
    /// </summary>
    public virtual void hideColumns()
    {
        globals.numbersactive = false;
        iTween.MoveTo(leftcolumn, iTween.Hash("y", -3.6f, "time", 4, "islocal", true));
        iTween.MoveTo(rightcolumn, iTween.Hash("y", -3.6f, "time", 4, "islocal", true));
    }

}
