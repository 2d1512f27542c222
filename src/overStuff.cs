/*
 * Every frame this casts a ray from the mouse into the scene, keeps the name of the collider it
 * hits, and writes a description for that name into a single GUIText line. The description methods
 * run in a fixed order in Update: the inventory icon, then general scenery, then either inventory
 * items or movement arrows, then the set for the current camera position read from the click
 * manager. Each method writes only when its name, and any game-state flag, matches. So the last
 * match in that order wins, and with no match the earlier text stays. Game-state flags are read
 * from globalvars and the click manager and never written here.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;


[Serializable]
public class overStuff : MonoBehaviour
{
    /// <summary>
    /// Found on this same GameObject in Main. It supplies the flags, such as switch1done,
    /// box1opened, spheresdone and the tipped states, that choose between alternate texts.
    /// </summary>
    public globalvars globals;
    /// <summary>
    /// Looked up in Main by the name "ClickManager". Its camPOS chooses which position method runs,
    /// and its inventoryopen switches between inventory texts and arrow texts.
    /// </summary>
    public clickmanager CM;
    /// <summary>
    /// Rebuilt from the mouse position every Update; hit holds a valid result only after a Raycast
    /// that returned true.
    /// </summary>
    public Ray ray;
    public RaycastHit hit;
    /// <summary>
    /// Holds the hit collider's name as an object, and every text method compares it against fixed
    /// name strings. It stays null until the first hit.
    /// </summary>
    public object hovered;
    public object camPOS;
    /// <summary>
    /// When false, Update stops changing hovered, but the text methods still run every frame on the
    /// frozen name. The text can therefore still change if a game flag changes.
    /// </summary>
    public bool overActive;
    /// <summary>
    /// The one output line. Every description method writes here, and a later write in the same
    /// Update replaces an earlier one.
    /// </summary>
    public GUIText overText;
    /// <summary>
    /// Shown at the mouse position only while the camera is still; Update hides it while the camera
    /// moves.
    /// </summary>
    public GameObject pointerObject;
    /// <summary>
    /// Taken from this GameObject in Main; its cameramoving flag decides whether the pointer is
    /// shown.
    /// </summary>
    public cameramovetools cameratools2;
    public overStuff()
    {
        // Hover tracking is on by default, so hovered starts updating from the first frame.
        this.overActive = true;
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Wires up references and sets the opening line. Update dereferences globals, CM and
    /// cameratools2, and this class assigns them only here.
    /// </summary>
    public virtual void Main()
    {
        // globalvars must sit on the same GameObject as this component.
        this.globals = this.GetComponent<globalvars>();
        // GameObject.Find returns only an active object with exactly this name, so the click
        // manager must exist and be active when this runs.
        this.CM = GameObject.Find("ClickManager").GetComponent<clickmanager>();
        // This opening message stays until the mouse first lands on a collider whose name one of
        // the text methods knows.
        this.overText.text = "You awake in a crypt!";
        this.cameratools2 = this.gameObject.GetComponent<cameramovetools>();
    }

    /// <summary>
    /// Texts for the four navigation arrows. Update calls this only while the inventory is closed,
    /// so these texts are skipped while it is open.
    /// </summary>
    public virtual void OverArrows()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "arrowRight"))
        {
            this.overText.text = "Click to turn right.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "arrowLeft"))
        {
            this.overText.text = "Click to turn left.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "arrowForward"))
        {
            this.overText.text = "Click to move forward.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "arrowBack"))
        {
            this.overText.text = "Click to move back.";
        }
    }

    /// <summary>
    /// Position 10 knows only wall1. The same name gets a different text at position 1, because
    /// only the method for the current camPOS runs.
    /// </summary>
    public virtual void oPOS10()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "wall1"))
        {
            this.overText.text = "This must be the way out!";
        }
    }

    /// <summary>
    /// ENDSTUFF and wall1 are different names, so at most one of these two separate ifs writes in a
    /// frame.
    /// </summary>
    public virtual void oPOS11()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "ENDSTUFF"))
        {
            this.overText.text = "Touch the stone doors?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "wall1"))
        {
            this.overText.text = "This must be the way out!";
        }
    }

    /// <summary>
    /// Each of the four dial and lever names has a pair of branches on globals.switch1done, so the
    /// text is set whichever way the flag stands. For example, hovering switchback after
    /// switch1done turns true shows the already-activated text instead of the lever hint.
    /// </summary>
    public virtual void oPOS12()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "inner") && !this.globals.switch1done)
        {
            this.overText.text = "A small dial in the middle with strange symbols on it.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "inner") && this.globals.switch1done)
        {
            this.overText.text = "This mechanism has been used!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "middle") && !this.globals.switch1done)
        {
            this.overText.text = "A dial with the phases of the moon marked on it.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "middle") && this.globals.switch1done)
        {
            this.overText.text = "This mechanism has been used!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "outer") && !this.globals.switch1done)
        {
            this.overText.text = "A large dial with various star symbols on it.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "outer") && this.globals.switch1done)
        {
            this.overText.text = "This mechanism has been used!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "switchback") && !this.globals.switch1done)
        {
            this.overText.text = "A large lever, possibly connected to the dials?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "switchback") && this.globals.switch1done)
        {
            this.overText.text = "The lever has already been activated!";
        }
    }

    /// <summary>
    /// Runs first in Update, outside the inventoryopen split, so the inventory icon describes
    /// itself in both states. For example, hovering isprite with the inventory closed shows the
    /// open prompt, and with it open shows the close prompt.
    /// </summary>
    public virtual void Inventoryiovers()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "isprite") && !this.CM.inventoryopen)
        {
            this.overText.text = "Click to open inventory.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "isprite") && this.CM.inventoryopen)
        {
            this.overText.text = "Click to close inventory.";
        }
    }

    /// <summary>
    /// Position 13 covers the wall grid: the sixteen button names gbut1 to gbut16 all share one
    /// generic text, and the grid and its lever each get their own.
    /// </summary>
    public virtual void oPOS13()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "grid"))
        {
            this.overText.text = "A grid of buttons and a lever.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "switchback"))
        {
            this.overText.text = "A lever connected to the grid.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "gbut1") || RuntimeServices.EqualityOperator(this.hovered, "gbut2") || RuntimeServices.EqualityOperator(this.hovered, "gbut3") || RuntimeServices.EqualityOperator(this.hovered, "gbut4") || RuntimeServices.EqualityOperator(this.hovered, "gbut5") || RuntimeServices.EqualityOperator(this.hovered, "gbut6") || RuntimeServices.EqualityOperator(this.hovered, "gbut7") || RuntimeServices.EqualityOperator(this.hovered, "gbut8") || RuntimeServices.EqualityOperator(this.hovered, "gbut9") || RuntimeServices.EqualityOperator(this.hovered, "gbut10") || RuntimeServices.EqualityOperator(this.hovered, "gbut11") || RuntimeServices.EqualityOperator(this.hovered, "gbut12") || RuntimeServices.EqualityOperator(this.hovered, "gbut13") || RuntimeServices.EqualityOperator(this.hovered, "gbut14") || RuntimeServices.EqualityOperator(this.hovered, "gbut15") || RuntimeServices.EqualityOperator(this.hovered, "gbut16"))
        {
            this.overText.text = "A button.";
        }
        // Once tallthing1 is tipped, the line is set to an empty string instead of keeping the
        // previous text.
        if (RuntimeServices.EqualityOperator(this.hovered, "tallthing1") && !this.globals.tallthing1tipped)
        {
            this.overText.text = "Maybe I could topple this over?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "tallthing1") && this.globals.tallthing1tipped)
        {
            this.overText.text = "";
        }
    }

    /// <summary>
    /// Per-frame order: refresh hovered, place or hide the pointer, then run the text methods. The
    /// order of the calls below sets priority, because a later method's write replaces an earlier
    /// one in the same frame.
    /// </summary>
    public virtual void Update()
    {
        // Camera.main must exist. The ray starts at the mouse's screen pixel and points into the
        // scene.
        this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // With no hit, hovered keeps the previous name, so the last description stays on screen.
        if (Physics.Raycast(this.ray, out this.hit) && this.overActive)
        {
            // Only the collider's name is kept, so two objects with the same name share a
            // description.
            this.hovered = this.hit.collider.name;
        }
        // The pointer follows the mouse only while the camera is not moving.
        if (!this.cameratools2.cameramoving)
        {
            this.pointerObject.SetActive(true);
            // Dividing pixel coordinates by the screen size gives values from 0 to 1. For example,
            // a mouse at (640, 360) on a 1280 by 720 screen places the pointer at (0.5, 0.5, 0).
            this.pointerObject.transform.position = new Vector3(Input.mousePosition.x / Screen.width, Input.mousePosition.y / Screen.height, 0f);
        }
        else
        {
            this.pointerObject.SetActive(false);
        }
        // The inventory icon and general scenery texts run first, so any matching text from the
        // calls below replaces them for this frame.
        this.Inventoryiovers();
        this.AnytimeOvers();
        // Exactly one of these two runs each frame: inventory item texts when the inventory is
        // open, arrow texts when it is closed.
        if (this.CM.inventoryopen)
        {
            this.OverInventorystuff();
        }
        if (!this.CM.inventoryopen)
        {
            this.OverArrows();
        }
        // Chooses one position method by camPOS. Positions 1 to 13 and 15 each have one; any other
        // value, 14 included, adds no position text and leaves what the earlier calls wrote. For
        // example, camPOS 5 with the mouse on box1 before the box is opened ends the frame on the
        // locked-box text.
        if (this.CM.camPOS == 1)
        {
            this.oPOS1();
        }
        else if (this.CM.camPOS == 2)
        {
            this.oPOS2();
        }
        else if (this.CM.camPOS == 3)
        {
            this.oPOS3();
        }
        else if (this.CM.camPOS == 4)
        {
            this.oPOS4();
        }
        else if (this.CM.camPOS == 5)
        {
            this.oPOS5();
        }
        else if (this.CM.camPOS == 6)
        {
            this.oPOS6();
        }
        else if (this.CM.camPOS == 7)
        {
            this.oPOS7();
        }
        else if (this.CM.camPOS == 8)
        {
            this.oPOS8();
        }
        else if (this.CM.camPOS == 9)
        {
            this.oPOS9();
        }
        else if (this.CM.camPOS == 10)
        {
            this.oPOS10();
        }
        else if (this.CM.camPOS == 11)
        {
            this.oPOS11();
        }
        else if (this.CM.camPOS == 12)
        {
            this.oPOS12();
        }
        else if (this.CM.camPOS == 13)
        {
            this.oPOS13();
        }
        else if (this.CM.camPOS == 15)
        {
            this.oPOS15();
        }
    }

    /// <summary>
    /// Each inventory name maps to one fixed text. The background and logo checks repeat the
    /// inventoryopen test that Update already applies before calling this.
    /// </summary>
    public virtual void OverInventorystuff()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "Inventorybg") && this.CM.inventoryopen)
        {
            this.overText.text = "Inventory.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "PSIlogo") && this.CM.inventoryopen)
        {
            this.overText.text = "Play more games at www.selvonexgames.example?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "iitem1"))
        {
            this.overText.text = "Mystical sphere 1.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem2"))
        {
            this.overText.text = "Mystical sphere 2.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem3"))
        {
            this.overText.text = "Mystical sphere 3.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem4"))
        {
            this.overText.text = "Mystical sphere 4.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem5"))
        {
            this.overText.text = "Mystical sphere 5.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem6"))
        {
            this.overText.text = "Mystical sphere 6.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem7"))
        {
            this.overText.text = "A simple golden key.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem8"))
        {
            this.overText.text = "A heavy capstone with the number 1 scratched upon it.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem9"))
        {
            this.overText.text = "A heavy capstone with the number 2 scratched upon it.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem13"))
        {
            this.overText.text = "Old note number 1.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem14"))
        {
            this.overText.text = "Old note number 2.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem15"))
        {
            this.overText.text = "Old note number 3.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem16"))
        {
            this.overText.text = "Old note number 4.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem17"))
        {
            this.overText.text = "Old note number 5.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "iitem18"))
        {
            this.overText.text = "Old note number 6.";
        }
    }

    /// <summary>
    /// Scenery texts that apply at every camera position. Update runs them before the position
    /// method, so a position method that knows the same name would override them.
    /// </summary>
    public virtual void AnytimeOvers()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "floor"))
        {
            this.overText.text = "The floor.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "sand1"))
        {
            this.overText.text = "Sand...wow that's sooo creepy!";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "sand2"))
        {
            this.overText.text = "More sand in the corner";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "sand3"))
        {
            this.overText.text = "Sand and dust in the corner.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "sand4"))
        {
            this.overText.text = "Sand on the floor.";
        }
    }

    /// <summary>
    /// Position 1: the front wall, the corner flame and the large door. Flame gets different texts
    /// at positions 2 and 5 because only the current position's method runs.
    /// </summary>
    public virtual void oPOS1()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "wall1"))
        {
            this.overText.text = "A brick wall is in front of me.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "Flame"))
        {
            this.overText.text = "Mystical fire burning in the corner.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "door2move"))
        {
            this.overText.text = "Look closer at the big door?";
        }
    }

    /// <summary>
    /// This mixes an else-if chain with separate ifs, but each branch tests a different name, so at
    /// most one writes. Both corner guidestones share one prompt. The three dial names share one
    /// text here, unlike their separate texts at position 12.
    /// </summary>
    public virtual void oPOS2()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "corner1"))
        {
            this.overText.text = "Look closer at this guidestone?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "corner2"))
        {
            this.overText.text = "Look closer at this guidestone?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "wall2"))
        {
            this.overText.text = "A slimey brick wall.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "Flame"))
        {
            this.overText.text = "A strange fire that looks to be emanating from the stone itself!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "tallthing2"))
        {
            this.overText.text = "A tall golden ornament.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "box1") || RuntimeServices.EqualityOperator(this.hovered, "boxlid"))
        {
            this.overText.text = "A large solid box!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "inner") || RuntimeServices.EqualityOperator(this.hovered, "middle") || RuntimeServices.EqualityOperator(this.hovered, "outer"))
        {
            this.overText.text = "A set of large disks on the stone wall.";
        }
    }

    /// <summary>
    /// All checks here are independent ifs on distinct names, and capstone4but1 and capstone4but2
    /// share one text. Only the number cubes also depend on a flag.
    /// </summary>
    public virtual void oPOS3()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "tallthing2"))
        {
            this.overText.text = "A tall golden thing that has no use.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "wall3"))
        {
            this.overText.text = "a wall that was behind me is now in front of me.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "button1"))
        {
            this.overText.text = "A button marked number 1, looks like it's pressure activated?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "button2"))
        {
            this.overText.text = "A button marked number 2, looks like it's pressure activated?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "capstone4but1"))
        {
            this.overText.text = "The capstone is in place!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "capstone4but2"))
        {
            this.overText.text = "The capstone is in place!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "coffinfront"))
        {
            this.overText.text = "A large locked coffin!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "coffin"))
        {
            this.overText.text = "Look closer inside the coffin?";
        }
        // The six number-cube names get a text only while globals.numbersactive is true; otherwise
        // the previous text stays.
        if (RuntimeServices.EqualityOperator(this.hovered, "number1l") || RuntimeServices.EqualityOperator(this.hovered, "number2l") || RuntimeServices.EqualityOperator(this.hovered, "number3l") || RuntimeServices.EqualityOperator(this.hovered, "number1r") || RuntimeServices.EqualityOperator(this.hovered, "number2r") || RuntimeServices.EqualityOperator(this.hovered, "number3r"))
        {
            if (this.globals.numbersactive)
            {
                this.overText.text = "Some kind of spinning cube!";
            }
        }
    }

    /// <summary>
    /// tallthing1 gets a plain description here; its tipped state changes its text only at
    /// positions 8 and 13.
    /// </summary>
    public virtual void oPOS4()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "wall4"))
        {
            this.overText.text = "a wall, it's dark and slimey.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "corner3"))
        {
            this.overText.text = "Look closer at this flaming guidestone?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "corner4"))
        {
            this.overText.text = "Look closer at this guidestone?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "tallthing1"))
        {
            this.overText.text = "A tall golden ornament.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "grid"))
        {
            this.overText.text = "Look closer at this grid on the wall?";
        }
    }

    /// <summary>
    /// The box text depends on globals.box1opened. box1 and boxlid are treated as one object, so
    /// hovering either shows the same locked or opened text.
    /// </summary>
    public virtual void oPOS5()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "corner1"))
        {
            this.overText.text = "This guidestone is extremly hot to the touch!";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "Flame"))
        {
            this.overText.text = "The fire is far too hot to touch!";
        }
        // && binds tighter than ||, so this reads as (box1 and not opened) or (boxlid and not
        // opened).
        if (RuntimeServices.EqualityOperator(this.hovered, "box1") && !this.globals.box1opened || RuntimeServices.EqualityOperator(this.hovered, "boxlid") && !this.globals.box1opened)
        {
            this.overText.text = "This box is locked!";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "box1") && this.globals.box1opened || RuntimeServices.EqualityOperator(this.hovered, "boxlid") && this.globals.box1opened)
        {
            this.overText.text = "The box is already open!";
        }
    }

    /// <summary>
    /// Door texts are keyed on globals.spheresdone, the number compared against 1 and 6 here, and
    /// on globals.dooropened.
    /// </summary>
    public virtual void oPOS6()
    {
        // The exit prompt on the button needs six or more and does not check dooropened. The
        // idle-button text needs fewer than one and a closed door.
        if (RuntimeServices.EqualityOperator(this.hovered, "dooropenbut") && this.globals.spheresdone >= 6)
        {
            this.overText.text = "Push the door button...Are you sure you want to exit?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "dooropenbut") && this.globals.spheresdone < 1 && !this.globals.dooropened)
        {
            this.overText.text = "There is a button here but it does nothing!";
        }
        // The three door2move branches split the count into fewer than 1, 1 to 5, and 6 or more,
        // all only while the door is closed. For example, spheresdone 3 falls in the middle range
        // and shows the fill-the-holes hint.
        if (RuntimeServices.EqualityOperator(this.hovered, "door2move") && this.globals.spheresdone >= 1 && this.globals.spheresdone < 6 && !this.globals.dooropened)
        {
            this.overText.text = "Looks like all the holes need to be filled with the appropriate spheres?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "door2move") && this.globals.spheresdone >= 6 && !this.globals.dooropened)
        {
            this.overText.text = "All spheres are in position, time to try pushing that button in the middle again!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "door2move") && this.globals.spheresdone < 1 && !this.globals.dooropened)
        {
            this.overText.text = "There is no obvious way to open this door!";
        }
    }

    /// <summary>
    /// The slab text reads CM.slab2opened from the click manager, while the ornament's tipped state
    /// comes from globals.
    /// </summary>
    public virtual void oPOS7()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "corner2"))
        {
            this.overText.text = "Another guidestone!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "sphere2"))
        {
            this.overText.text = "A weird almost spherical object!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "slab2move2") && !this.CM.slab2opened)
        {
            this.overText.text = "Maybe I could move this loose slab?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "slab2move2") && this.CM.slab2opened)
        {
            this.overText.text = "The slab has been moved!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "tallthing2") && !this.globals.tallthing2tipped)
        {
            this.overText.text = "I could tip this thing over?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "tallthing2") && this.globals.tallthing2tipped)
        {
            this.overText.text = "This thing is of no use to me now.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "capstone2"))
        {
            this.overText.text = "It looks like I could lift this capstone!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "corpse2"))
        {
            this.overText.text = "Another dead body, I wonder who they were in life?";
        }
    }

    /// <summary>
    /// Mirror of position 7 for the other slab and ornament: CM.slab1opened and
    /// globals.tallthing1tipped pick the before and after texts.
    /// </summary>
    public virtual void oPOS8()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "corner3"))
        {
            this.overText.text = "This guidestone also has a weird mystical flame coming from it!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "sphere1"))
        {
            this.overText.text = "A strange ornate sphere!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "slab2move1") && !this.CM.slab1opened)
        {
            this.overText.text = "This slab is loose.";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "slab2move1") && this.CM.slab1opened)
        {
            this.overText.text = "I already moved this slab!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "tallthing1") && !this.globals.tallthing1tipped)
        {
            this.overText.text = "Maybe I could topple this over?";
        }
        else if (RuntimeServices.EqualityOperator(this.hovered, "tallthing1") && this.globals.tallthing1tipped)
        {
            this.overText.text = "This thing has no use to me now.";
        }
    }

    /// <summary>
    /// Position 9 has only unconditional texts, and every branch tests a different name.
    /// </summary>
    public virtual void oPOS9()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "corner4"))
        {
            this.overText.text = "This guidestone is extremely cold!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "capstone"))
        {
            this.overText.text = "It looks like I could lift this capstone!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "notecollect1"))
        {
            this.overText.text = "It looks like a note of some kind!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "notecollect2"))
        {
            this.overText.text = "An old tattered note!";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "corpse1"))
        {
            this.overText.text = "Looks like a well preserved corpse, perhaps one of my worshippers?";
        }
    }

    /// <summary>
    /// Position 15 gives coffin and notecollect2 texts of its own, different from other positions,
    /// because only the method for the current camPOS runs.
    /// </summary>
    public virtual void oPOS15()
    {
        if (RuntimeServices.EqualityOperator(this.hovered, "coffin"))
        {
            this.overText.text = "A big smelly coffin.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "sphere4"))
        {
            this.overText.text = "An ornate spherical object.";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "key1"))
        {
            this.overText.text = "A golden key?";
        }
        if (RuntimeServices.EqualityOperator(this.hovered, "notecollect2"))
        {
            this.overText.text = "A crusty old note!";
        }
    }
}
