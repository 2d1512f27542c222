/*
 * Handles the title screen. Each left-click casts a ray from the mouse, keeps the name of the
 * collider hit, and acts on it: the start button loads scene 2 once, the credits button shows a
 * credits panel, clicking that panel hides it again, and the remaining buttons open external web
 * pages. Main fades the title music and prepares the hidden credits panel.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;


[Serializable]
public class titlestuff : MonoBehaviour
{
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// The name that the last click hit; a click that hits nothing clears it.
    /// </summary>
    private object clicked;
    private bool loadclicked;
    public AudioSource TITLEMUSIC;
    private GameObject creditsbg;
    private bool creditson;

    public virtual void displayGUI(bool onoroff)
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            this.clicked = null;
            if (Physics.Raycast(this.ray, out this.hit))
            {
                print(this.hit.collider.name);
                this.clicked = this.hit.collider.name;
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttonstart") && !this.loadclicked)
            {
                // loadclicked stays true after the first start click, so further clicks while the
                // scene loads do not request it again.
                this.loadclicked = true;
                print("START BUTTON CLICKED");
                Camera.main.enabled = false;
                this.displayGUI(false);
                Application.LoadLevel(2);
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttoncredits"))
            {
                print("CREDITS BUTTON CLICKED");
                // creditson mirrors whether the panel is active, so each handler switches the
                // panel only in its own direction.
                if (!this.creditson)
                {
                    this.creditson = true;
                    this.creditsbg.SetActive(true);
                }
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "creditsbg"))
            {
                print("CREDITS BG CLICKED");
                if (this.creditson)
                {
                    this.creditson = false;
                    this.creditsbg.SetActive(false);
                }
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttonpsi"))
            {
                Application.OpenURL("http://www.selvonexgames.example");
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttonamazon"))
            {
                Application.OpenURL("http://www.amazon.co.uk/s?ie=UTF8&field-keywords=Selvonex%20Games&index=mobile-apps&search-type=ss");
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttongoogle"))
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Selvonex+Games&hl=en_GB");
            }
            if (RuntimeServices.EqualityOperator(this.clicked, "buttonwalkthrough"))
            {
                Application.OpenURL("http://www.selvonexgames.example/walkthroughs/escape-eternity-walkthrough/");
            }
        }
    }

    /// <summary>
    /// CameraFadeAdd comes first so iTween has a fade overlay for CameraFadeTo to animate toward
    /// the given amount over the given seconds.
    /// </summary>
    public virtual void cameraFadeout(float fadeouttoamount, float fadeouttime)
    {
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(fadeouttoamount, fadeouttime);
    }

    public virtual void Main()
    {
        Hash hash = new Hash();

        

        hash.Add("audiosource", this.TITLEMUSIC);
        hash.Add("volume", 1f);
        hash.Add("time", 4);
        // iTween animates the music source's volume to 1 over 4 seconds.
        iTween.AudioTo(this.gameObject, hash);
        // GameObject.Find only finds active objects, so the panel is looked up and kept in
        // creditsbg before it is deactivated. After that, only this reference can reach it.
        this.creditsbg = GameObject.Find("creditsbg");
        this.creditsbg.SetActive(false);
        // The renderer is enabled now so the panel is visible whenever SetActive(true) turns it
        // back on.
        this.creditsbg.GetComponent<Renderer>().enabled = true;
    }
}
