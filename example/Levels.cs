// The player's level builders: levels 0 (skip screen), 1 (title) and 2 (the crypt), holding only the
// objects that the scripts find, click or hover, with the fields that Unity's inspector would set.
// Art is a blank placeholder: objects have an empty collider and renderer, textures, sprites and
// clips only a name (and a clip a length).
using System.Linq;
using UnityEngine;

/// <summary>
/// Engine.Load runs one of these builders while Engine.building is set, so the components added
/// here are not woken or shown until the builder returns. Load then sends Awake and then Main to
/// each MonoBehaviour on the active objects, in the order the objects were created and their
/// components were added.
/// </summary>
public static class Levels
{
    /// <summary>
    /// This must run before Engine.Load, which looks up the builder by its index in Engine.Levels.
    /// An index that was never registered throws from the dictionary.
    /// </summary>
    public static void Register()
    {
        Engine.Levels[0] = Skip;
        Engine.Levels[1] = Title;
        Engine.Levels[2] = Crypt;
    }

    private static void Skip()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        var skip = new GameObject("skip");
        var text = skip.AddComponent<GUIText>();
        // The text is set while the level is still being built, so GUIText.Show prints nothing
        // now. The text is printed only when it is later changed or the component is re-enabled.
        text.text = "skip";
        skip.AddComponent<admobskip>();
        skip.AddComponent<adsunityskip>().gtext = text;
    }

    private static void Title()
    {
        var eye = new GameObject("Main Camera");
        eye.AddComponent<Camera>();
        eye.AddComponent<camera>();
        var title = new GameObject("title");
        var music = title.AddComponent<AudioSource>();
        music.clip = new AudioClip { name = "titlemusic", length = 60 };
        music.loop = true;
        music.volume = 0;
        // Play prints the clip name at once, even during the build. Because loop is set, isPlaying
        // reads true from now on, whatever the clip length.
        music.Play();
        title.AddComponent<titlestuff>().TITLEMUSIC = music;
        Things("creditsbg buttonstart buttoncredits buttonpsi buttonamazon buttongoogle buttonwalkthrough titlelogo");
        // This must come after Things, which creates creditsbg. Without that object, Named would
        // return null and this line would throw.
        Engine.Named("creditsbg").renderer.enabled = false;
        Engine.Named("titlelogo").AddComponent<rotator>();
        var lamp = new GameObject("titlelight");
        lamp.AddComponent<Light>();
        lamp.AddComponent<lightmovetest>();
    }

    private static void Crypt()
    {
        var eye = new GameObject("Main Camera");
        // The eye starts at the origin at a height of 1.6.
        eye.transform.position = new Vector3(0, 1.6f, 0);
        eye.AddComponent<Camera>();
        eye.AddComponent<camera>();
        // Each target is a bare object with a position and Euler angles. For example, cameraview7
        // sits at (3, 1.4, -2.5), pitched 20 degrees about x and turned 135 degrees about y.
        Place("cameraview2", 3, 1.4f, 2.5f, 20, 45);
        Place("cameraview7", 3, 1.4f, -2.5f, 20, 135);
        Place("cameraview3z", 0, 2.5f, -2.5f, 50, 180);
        Place("cameraview8", -3, 1.4f, -2.5f, 20, 225);
        Place("cameraview9", -3, 1.4f, 2.5f, 20, 315);
        Place("cameraview4", 0, 1.6f, 0, 0, 270);
        Place("cameraview6", 0, 1.6f, 3, 0, 0);
        Place("cameraview10", 3, 1.8f, 0, 0, 90);
        Place("cameraview11", -3, 1.6f, 0, 0, 270);
        Place("cameraviewend1", 0, 1.6f, 6, 0, 0);
        Place("cameraviewend2", 0, 6, 9, -30, 0);
        Place("cameraviewend3", 0, 8, 12, 0, 0);
        // The two cubehit objects are made the same way, unturned, on opposite sides at x = -4.5
        // and x = 4.5.
        Place("cubehit2", -4.5f, 0, -1, 0, 0);
        Place("cubehit2r", 4.5f, 0, 1, 0, 0);

        // A "#n" suffix expands a name n times through string.Format, starting at 1. For example,
        // "gbut{0}#16" gives gbut1 to gbut16, and "number{0}l#3" gives number1l, number2l and
        // number3l.
        Things("DustStorm Flame1 Flame2 Inventorybg box1anim capstone capstone2 coffindust coffinfront door2move"
            + " gameoverstuff gbut{0}#16 iitem{0}#18 inner middle outer isprite key1 notecollect{0}#6 number{0}l#3"
            + " number{0}r#3 numbersleft numbersright overText potbreak{0}#4 potunbroken{0}#4 slab2move{0}#2 sphere3"
            + " sphere5 sphereitem{0}#6 switch1 switch2 tallthing{0}#2 timerText topbar topdoors ENDSTUFF arrowBack"
            + " arrowForward arrowLeft arrowRight box1 boxlid button1 button2 coffin corner{0}#4 corpse{0}#3"
            + " dooropenbut grid sphere1 sphere2 sphere4 sphere6 spherebut{0}#6 switchback Flame PSIlogo appamazon"
            + " appgoogle appyoutube floor sand{0}#4 wall{0}#4 capstone4but{0}#2 sphere4door{0}#6");
        // Each name must already exist from the list above, or Named returns null and AddComponent
        // throws. The names slab2move1, tallthing2 and potbreak1 to potbreak4 come from its #
        // expansions.
        foreach (var name in "box1anim door2move slab2move1 slab2move2 tallthing1 tallthing2 potbreak1 potbreak2 potbreak3 potbreak4 switch1 switch2 topdoors".Split(' '))
        {
            Engine.Named(name).AddComponent<Animation>();
        }
        // notebg is not in the list. It gets a SpriteRenderer, which the renderer property still
        // finds because SpriteRenderer derives from Renderer.
        var note = new GameObject("notebg");
        note.AddComponent<Collider>();
        note.AddComponent<SpriteRenderer>();
        Engine.Named("Inventorybg").transform.position = new Vector3(0, 1.1f, 0);
        Engine.Named("notecollect3").transform.position = new Vector3(4.2f, 0.04f, 3.3f);
        // Both balls start at height 3 with gravity on, so Engine.Fall drops them each frame.
        // Speed grows by 9.81/60 per frame and the drop after n frames is 9.81·n(n+1)/7200, which
        // first reaches 3 at n = 35. About 0.58 s after the build, each ball lands at y = 0 and
        // gets OnCollisionEnter.
        foreach (var name in new[] { "sphere3", "sphere5" })
        {
            var ball = Engine.Named(name);
            ball.transform.position = new Vector3(name == "sphere3" ? 4.5f : -4.5f, 3, 0);
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<ballcollide>();
        }
        Engine.Named("sphere5").AddComponent<sphereevent>();
        Engine.Named("Flame1").AddComponent<Light>();
        Engine.Named("Flame2").AddComponent<Light>();
        var flicker = Engine.Named("Flame1").AddComponent<lightTools>();
        flicker.colorLight = true;
        flicker.lightRange = true;
        Engine.Named("Flame2").AddComponent<lightTools>().pulseLight = true;
        Engine.Named("grid").AddComponent<gridpuzzle>();
        // The emitter sits on coffindust, but the reference to it is handed to numbersstuff on
        // numbersleft.
        Engine.Named("numbersleft").AddComponent<numbersstuff>().coffindustemitter = Engine.Named("coffindust").AddComponent<ParticleEmitter>();
        var overText = Engine.Named("overText").AddComponent<GUIText>();
        var timerText = Engine.Named("timerText").AddComponent<GUIText>();
        Engine.Named("timerText").AddComponent<sizebasedonplatform>();
        var finalTime = Engine.Named("gameoverstuff").AddComponent<GUIText>();
        Engine.Named("gameoverstuff").AddComponent<restartgame>();
        // The order of this array matters. Index 0 is used both for the pointer's GUITexture and
        // for textureItem0, and indexes 1 to 3 go to textureItem1 to textureItem3.
        var textures = new[] { "pointer", "sphere", "key", "capstone" }.Select(name => new Texture { name = name }).ToArray();
        var pointer = new GameObject("pointer");
        var pointerTexture = pointer.AddComponent<GUITexture>();
        pointerTexture.texture = textures[0];
        pointer.AddComponent<pointer>();

        // The manager's behaviours are woken, started and updated in the order they are added
        // below, so globalvars gets Awake before clickmanager.
        var manager = new GameObject("ClickManager");
        manager.AddComponent<AudioSource>();
        manager.AddComponent<globalvars>();
        var clicks = manager.AddComponent<clickmanager>();
        clicks.overText = overText;
        clicks.timerText = timerText;
        clicks.inventoryObject = Engine.Named("Inventorybg");
        clicks.leftarrowObject = Engine.Named("arrowLeft");
        clicks.rightarrowObject = Engine.Named("arrowRight");
        clicks.uparrowObject = Engine.Named("arrowForward");
        clicks.downarrowObject = Engine.Named("arrowBack");
        clicks.pointerTexture2change = pointerTexture;
        clicks.button1 = Engine.Named("button1");
        clicks.button2 = Engine.Named("button2");
        clicks.capstone4but1 = Engine.Named("capstone4but1");
        clicks.capstone4but2 = Engine.Named("capstone4but2");
        // Set needs a public instance field of that exact name, or GetField returns null and
        // SetValue throws. For example, i = 2 sets textureItem2 to the "key" texture.
        for (int i = 0; i < 4; i++)
        {
            Set(clicks, "textureItem" + i, textures[i]);
        }
        // Each pass fills two fields. For i = 4, sphere4door4 gets the object of that name and
        // notebg4 gets a sprite named note4.
        for (int i = 1; i <= 6; i++)
        {
            Set(clicks, "sphere4door" + i, Engine.Named("sphere4door" + i));
            Set(clicks, "notebg" + i, new Sprite { name = "note" + i });
        }
        var hover = manager.AddComponent<overStuff>();
        hover.overText = overText;
        hover.pointerObject = pointer;
        manager.AddComponent<cameramovetools>().cameraObject = eye;
        var sounds = manager.AddComponent<audiomanager>();
        // Every public AudioClip field gets a clip named after itself. Clips for endtune and for
        // fields starting with "music" are 30 s long; every other clip is 1 s, which is how long
        // isPlaying stays true after Play.
        foreach (var field in typeof(audiomanager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            bool music = field.Name == "endtune" || field.Name.StartsWith("music");
            field.SetValue(sounds, new AudioClip { name = field.Name, length = music ? 30 : 1 });
        }
        var timer = manager.AddComponent<timerScript>();
        timer.timertextObject = timerText;
        timer.finaltimetextObject = finalTime;
        manager.AddComponent<noteset>();
        manager.AddComponent<setupversions>().GUIovertext = overText;
        manager.AddComponent<backpuzzle>();
        // This runs after the references above are set, though Named would also find these objects
        // while inactive. Once inactive, Raycast misses them and the frame loop skips them. A
        // later SetActive(true) goes through Engine.Activated, which wakes any behaviours they
        // carry.
        foreach (var name in "capstone4but1 capstone4but2 sphere4door1 sphere4door2 sphere4door3 sphere4door4 sphere4door5 sphere4door6".Split(' '))
        {
            Engine.Named(name).SetActive(false);
        }
    }

    /// <summary>An object with a collider and a renderer for each name; "name{0}#n" stands for name1 to namen.</summary>
    private static void Things(string names)
    {
        foreach (var part in names.Split(' '))
        {
            var spec = part.Split('#');
            // A part with no "#" makes a single object. A count that is not a number makes
            // int.Parse throw.
            for (int i = 1; i <= (spec.Length > 1 ? int.Parse(spec[1]) : 1); i++)
            {
                // A name without {0} comes through string.Format unchanged.
                var thing = new GameObject(string.Format(spec[0], i));
                thing.AddComponent<Collider>();
                thing.AddComponent<Renderer>();
            }
        }
    }

    /// <summary>A camera target: a bare object at a position, turned by pitch and yaw.</summary>
    private static void Place(string name, float x, float y, float z, float pitch, float yaw)
    {
        var target = new GameObject(name);
        target.transform.position = new Vector3(x, y, z);
        // The angles are stored directly: x is the pitch, y is the yaw and there is no roll.
        target.transform.eulerAngles = new Vector3(pitch, yaw, 0);
    }

    private static void Set(object behaviour, string field, object value)
    {
        // The lookup is by exact field name, on the runtime type of behaviour.
        behaviour.GetType().GetField(field).SetValue(behaviour, value);
    }
}
