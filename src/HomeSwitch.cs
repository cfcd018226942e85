/*
 * Drives a camera object's view and a scene's tagged props through setters that each take one
 * string argument. Most setters compare that string to fixed lowercase words such as "yes", a
 * colour name or an option name, then look up objects with FindGameObjectsWithTag. For each match
 * they flip Renderer.enabled, assign a material or colour, or pass a bool or string to a component
 * on that object. Camera sliding is split across calls: SetCamOffset and the two swipe helpers
 * only write camOffsetFactor, and LateUpdate eases the transform's x toward the position derived
 * from it every frame. Flags such as MyAccelerometer, MyAnimation, MyText and MyColor are written
 * by one setter and read by Update or another setter, so the order of calls decides what takes
 * effect.
 */
using UnityEngine;
using System;
using System.Globalization;

public class HomeSwitch : MonoBehaviour {
    // cam movement control
    public float scaleFactor = 4f;
    /// <summary>
    /// Horizontal offset as a fraction, where 0.5 maps to x = 0. LateUpdate multiplies (factor -
    /// 0.5) by scaleFactor, so with scaleFactor 4 the values 0, 0.5 and 1 target x of -2, 0 and 2.
    /// </summary>
    private float camOffsetFactor = 0.5f;        // center
    /// <summary>
    /// Lerp fraction applied once per LateUpdate. With 0.1 the camera closes a tenth of the
    /// remaining gap each frame, so the easing speed follows the frame rate.
    /// </summary>
    public float camSpeed = 0.1f;
    private Vector3 newPosition;
    private Vector3 newRotation;

    /// <summary>
    /// Optional label; SendTouchXY writes to it only when it is assigned.
    /// </summary>
    public TextMesh touchCoord;

    /// <summary>
    /// Gates the tilt rotation in Update; written by SetAccelerometer.
    /// </summary>
    private bool MyAccelerometer = false; 
    /// <summary>
    /// Written by SetAnimate; while false, every SetAnimation call takes its reset branch.
    /// </summary>
    private bool MyAnimation = false; 

    /// <summary>
    /// Converts device acceleration into change per second of the rotation components.
    /// </summary>
    private float speedaccelerometer = 0.5f;
    /// <summary>
    /// Running rotation that Update nudges and clamps; seeded in Start so tilt starts from the
    /// object's initial pose.
    /// </summary>
    private Quaternion localRotation;

    /// <summary>
    /// Read by SetReceiveText: while false, incoming text is replaced with an empty string.
    /// </summary>
    private bool MyText = false;//add this variable to receive text from iphone to unity

    /// <summary>
    /// Scratch colour shared by SetObjectColor and SetBackgroundColor. An unknown colour name in
    /// either one reapplies whatever the other last stored here.
    /// </summary>
    private Color32 MyColor = new Color32(155, 155, 155, 255);
    /// <summary>
    /// Last info-text colour. An unknown name in SetTextColor reapplies this value unchanged.
    /// </summary>
    private Color32 MyInfoTextColor = new Color32(155, 155, 155, 255);
        
    public Transform prefab;
    private Ray r;
    private RaycastHit HitInfo;

    private bool ShowTouch = false;        

	/// <summary>
	/// Captures the starting rotation, so the tilt offsets in Update build on it rather than on
	/// identity.
	/// </summary>
	void Start () {
        localRotation = transform.rotation;
    }
	
	// Update is called once per frame
	void Update () {

        // Tilt mode changes the quaternion's x and y components directly, not Euler angles, then
        // clamps them and writes the result back.
        if (MyAccelerometer.Equals(true))
        {
            // Multiplied by deltaTime so the change per second does not depend on frame rate. With
            // speed 0.5, acceleration.x of 1 and 60 fps, y grows by about 0.0083 per frame.
            float rotationRate = Time.deltaTime * speedaccelerometer;
            // Sideways tilt (acceleration.x) drives y, and forward tilt (acceleration.y) drives x.
            localRotation.y += Input.acceleration.x * rotationRate;
            localRotation.x += Input.acceleration.y * rotationRate;
            Debug.Log(newRotation);
            // Clamps y to [-0.1, 0.1] and x to [0, 0.05], so x only ever moves within a small
            // positive range.
            if (localRotation.y >= 0.1f)
            {
                localRotation.y = 0.1f;
            }
            if (localRotation.y <= -0.1f)
            {
                localRotation.y = -0.1f;
            }
			if (localRotation.x >= 0.05f)
            {
                localRotation.x = 0.05f;
            }
			if (localRotation.x <= -0.0f)
            {
                localRotation.x = -0.0f;
            }
            // Assigned every frame while tilt mode is on, replacing whatever rotation the
            // transform had.
            transform.rotation = localRotation;

        }
}
/// <summary>
/// Runs after all Update calls. Only x is targeted; y and z are copied from the current position,
/// so they stay where other code left them.
/// </summary>
void LateUpdate (){
      newPosition = new Vector3((camOffsetFactor - 0.5f) * scaleFactor, transform.position.y, transform.position.z);
      newRotation = new Vector3((camOffsetFactor - 0.5f) * scaleFactor, transform.eulerAngles.y, transform.eulerAngles.z);
      // Moves camSpeed of the remaining distance each frame. From x 0 toward 2 with 0.1, x goes
      // 0.2, 0.38, 0.542 and approaches 2 without landing exactly on it.
      transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
}

    /// <summary>
    /// Accepts any float, with no range check: "2" would target x = 6 with scaleFactor 4.
    /// </summary>
    public void SetCamOffset(string offset)
    {
        // The invariant culture keeps the dot as the decimal separator on every device locale, and
        // AllowThousands also accepts comma group separators. If parsing fails, TryParse writes 0
        // into camOffsetFactor, so bad input moves the camera to the factor-0 position.
        float.TryParse(offset, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out camOffsetFactor);
    }

    /// <summary>
    /// Steps among three stops (0, 0.5 and 1) when given the exact word RIGHT or LEFT; other
    /// strings are ignored. The centre is matched by a window from 0.49 to 0.51, so a value parsed
    /// near 0.5 still counts. At an end stop, the swipe toward that end does nothing.
    /// </summary>
    public void SetSimulateCamOffset(string swipe)
    {
        if (swipe == "RIGHT")
        {
            // Both ifs run in turn, but once the first has set 0.0 the second range no longer
            // matches. Each swipe therefore moves one step: 0.5 becomes 0.0, and 1.0 becomes 0.5.
            if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
            {
                SetCamOffset("0.0");
            }
            if (camOffsetFactor >= 0.51f && camOffsetFactor <= 1.0f)
            {
                SetCamOffset("0.5");
            }
        }
        else if (swipe == "LEFT")
        {
            // Tested before the lower range, so 0.5 becomes 1.0 and the following test, now seeing
            // 1.0, does not fire.
            if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
            {
                SetCamOffset("1.0");
            }
            if (camOffsetFactor >= 0.0f && camOffsetFactor <= 0.49f)
            {
                SetCamOffset("0.5");
            }
        }
    }

    /// <summary>
    /// Five stops (0, 0.25, 0.5, 0.75 and 1), one step per swipe: RIGHT lowers the factor by 0.25
    /// and LEFT raises it. The tests are ordered so a value set by one if cannot satisfy a later
    /// one in the same branch; for example, RIGHT from 0.5 sets 0.25, and the 0.75 and above-0.76
    /// tests then fail. A factor outside every window, such as 0.15, stays unchanged.
    /// </summary>
    public void SetSimulateCamOffsetFiveScr(string swipe)
    {
        if (swipe == "RIGHT")
        {
            if (camOffsetFactor > 0.24f && camOffsetFactor < 0.26f)
            {
                SetCamOffset("0.0");
            }
            if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
            {
                SetCamOffset("0.25");
            }
            if (camOffsetFactor > 0.74f && camOffsetFactor < 0.76f)
            {
                SetCamOffset("0.5");
            }
            // Anything above 0.76, including 1.0, steps down to 0.75.
            if (camOffsetFactor > 0.76f)
            {
                SetCamOffset("0.75");
            }
        }
        else if (swipe == "LEFT")
        {
            // Anything at or above 0.75 yields 1.0, so LEFT from 1.0 keeps 1.0. The lowest window
            // is below 0.1, so 0.0 steps to 0.25.
            if (camOffsetFactor >= 0.75f)
            {
                SetCamOffset("1.0");
            }
            if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f)
            {
                SetCamOffset("0.75");
            }
            if (camOffsetFactor > 0.24f && camOffsetFactor < 0.26f)
            {
                SetCamOffset("0.5");
            }
            if (camOffsetFactor >= 0.0f && camOffsetFactor < 0.1f)
            {
                SetCamOffset("0.25");
            }
        }
    }
    
    /// <summary>
    /// Anything other than the exact lowercase "yes" turns tilt off. The same flag goes to the
    /// SplineInterpolator, so this needs one on the same GameObject.
    /// </summary>
    public void SetAccelerometer(string opt) 
    {
        if (opt == "yes")
        {
            MyAccelerometer = true;
            GetComponent<SplineInterpolator>().SetMyAccelerometer(true);
        }
        else
        {
            MyAccelerometer = false;
            GetComponent<SplineInterpolator>().SetMyAccelerometer(false);
        }
    }

    /// <summary>
    /// Shows every Renderer under objects tagged for the chosen scene and hides those under the
    /// other two scene tags. An unrecognised option changes nothing. FindGameObjectsWithTag returns
    /// only active objects, so this switches drawing, not activation, and reaches only objects that
    /// are already active.
    /// </summary>
    public void SetScene(string opt)
    {
        if (opt == "scene1")
        {
            foreach (GameObject scene1TagInfo in GameObject.FindGameObjectsWithTag("Scene1Tag"))
            {
                // Includes the tagged object's own Renderer plus those of active descendants; this
                // overload skips inactive children.
                Renderer[] renderChildren = scene1TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = true;
                }
            }

            foreach (GameObject scene2TagInfo in GameObject.FindGameObjectsWithTag("Scene2Tag"))
            {
                Renderer[] renderChildren = scene2TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }

            foreach (GameObject scene3TagInfo in GameObject.FindGameObjectsWithTag("Scene3Tag"))
            {
                Renderer[] renderChildren = scene3TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }
        }
 
        if (opt == "scene2")
        {
            foreach (GameObject scene1TagInfo in GameObject.FindGameObjectsWithTag("Scene1Tag"))
            {
                Renderer[] renderChildren = scene1TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }

            foreach (GameObject scene2TagInfo in GameObject.FindGameObjectsWithTag("Scene2Tag"))
            {
                Renderer[] renderChildren = scene2TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = true;
                }
            }

            foreach (GameObject scene3TagInfo in GameObject.FindGameObjectsWithTag("Scene3Tag"))
            {
                Renderer[] renderChildren = scene3TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }
        }

        if (opt == "scene3")
        {
            foreach (GameObject scene1TagInfo in GameObject.FindGameObjectsWithTag("Scene1Tag"))
            {
                Renderer[] renderChildren = scene1TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }

            foreach (GameObject scene2TagInfo in GameObject.FindGameObjectsWithTag("Scene2Tag"))
            {
                Renderer[] renderChildren = scene2TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = false;
                }
            }

            foreach (GameObject scene3TagInfo in GameObject.FindGameObjectsWithTag("Scene3Tag"))
            {
                Renderer[] renderChildren = scene3TagInfo.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in renderChildren)
                {
                    r.enabled = true;
                }
            }
        }
    }
        
    /// <summary>
    /// Chooses storm or clear weather and the matching rain flag for each sky dome, then passes the
    /// same bool to EnRain on each RainTag object. Every SkyDomeTag object needs both TOD_Weather
    /// and TOD_Time.
    /// </summary>
    public void SetRain(string opt)
    {
        bool rainOptVal;

        if (opt == "yes")
        {
            rainOptVal = true;
            foreach (GameObject rainControlTag in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
            {
                rainControlTag.GetComponent<TOD_Weather>().SetWeather("storm");
            }
            foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
            {
                s.GetComponent<TOD_Time>().SetMyRain(true);
            }
        }
        else
        {
            rainOptVal = false;
            foreach (GameObject rainControlTag in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
            {
                rainControlTag.GetComponent<TOD_Weather>().SetWeather("clear");
            }
            foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
            {
                s.GetComponent<TOD_Time>().SetMyRain(false);
            }
        }

        // Runs in both branches, using the bool chosen above.
        foreach (GameObject rainTag in GameObject.FindGameObjectsWithTag("RainTag"))
        {
            rainTag.GetComponent<EnRain>().SetRain(rainOptVal);
        }
    }

    /// <summary>
    /// The word "none" only hides the cloud renderers and leaves the sky dome's cloud setting as it
    /// was. Any other word shows the clouds and is passed unchanged to TOD_Weather.SetClouds on
    /// every sky dome.
    /// </summary>
    public void SetClouds(string opt)
    {
        if (opt == "none"){
            foreach (GameObject choiceTag in GameObject.FindGameObjectsWithTag("CloudsTag"))
            {
                choiceTag.renderer.enabled = false;
            }
        }
        else
        {
            foreach (GameObject choiceTag in GameObject.FindGameObjectsWithTag("CloudsTag"))
            {
                choiceTag.renderer.enabled = true;
            }
            foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
            {
                s.GetComponent<TOD_Weather>().SetClouds(opt);
            }
        }
    }

    /// <summary>
    /// Passes a yes/no flag to EnParticles on each ParticlesTag object; any word other than "yes"
    /// means hide.
    /// </summary>
    public void SetParticles(string opt)
    {
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }
        foreach (GameObject particleTag in GameObject.FindGameObjectsWithTag("ParticlesTag"))
        {
            particleTag.GetComponent<EnParticles>().SetParticlesVisible(opVal);
        }
    }

    /// <summary>
    /// Same flag handling as SetParticles, aimed at FireworksTag objects, each of which needs an
    /// EnParticles component.
    /// </summary>
    public void SetFireworks(string opt)
    {
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }

        foreach (GameObject fireworksTag in GameObject.FindGameObjectsWithTag("FireworksTag"))
        {
            fireworksTag.GetComponent<EnParticles>().SetParticlesVisible(opVal);
        }
    }

    /// <summary>
    /// One bool drives both the bonfire particles and the bonfire lights, so the two always switch
    /// together.
    /// </summary>
    public void SetBonfire(string bf)
    {
        bool bfOpVal;

        if (bf == "yes")
        {
            bfOpVal = true;
        }
        else
        {
            bfOpVal = false;
        }

        foreach (GameObject bfTag in GameObject.FindGameObjectsWithTag("BonfireTag"))
        {
            bfTag.GetComponent<EnParticles>().SetParticlesVisible(bfOpVal);
        }

        foreach (GameObject lgtTag in GameObject.FindGameObjectsWithTag("BonfireLightTag"))
        {
            lgtTag.GetComponent<EnLight>().SetLight(bfOpVal);
        }
    }

    /// <summary>
    /// Passes the flag to the Rotate component, which each ObjectTag object must carry.
    /// </summary>
    public void SetRotation(string opt)
    {
        bool opVal;

        if (opt == "yes")
        { 
            opVal = true;
        } 
        else
        {
            opVal = false;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("ObjectTag"))
        {
            objectTag.GetComponent<Rotate>().SetRotation(opVal);
        }
    }

    /// <summary>
    /// Hides or shows ObjectTag renderers without deactivating the objects, so their other
    /// components keep running.
    /// </summary>
    public void SetEnabled(string opt)
    {
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("ObjectTag"))
        {	
            	objectTag.renderer.enabled = opVal;
        }
    }

    /// <summary>
    /// Resources.Load takes the argument as a path inside a Resources folder. It returns null when
    /// no Material matches, and that null is assigned to each renderer as is.
    /// </summary>
    public void SetColor(string opt)
    {
        Material objMat = Resources.Load(opt, typeof(Material)) as Material;

        foreach(GameObject objectTag in GameObject.FindGameObjectsWithTag("ObjectTag"))
        {
            objectTag.renderer.material = objMat;
        }
	}

    /// <summary>
    /// Same effect on ObjectTag renderers as SetEnabled.
    /// </summary>
    public void SetObjectShow(string opt){
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }

        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("ObjectTag"))
        {
            objectTag.renderer.enabled = opVal;
        }
    }

    /// <summary>
    /// Picks a preset by lowercase name; the names are distinct, so at most one if matches. An
    /// unknown name keeps MyColor as last set here or by SetBackgroundColor, and that colour is
    /// still applied. Reading renderer.material makes a per-object material instance, so the tint
    /// does not alter the shared asset.
    /// </summary>
    public void SetObjectColor(string opt){
        if (opt == "red")
        {
            MyColor = MyColorRed;
        }
        if (opt == "blue")
        {
            MyColor = MyColorBlue;
        }
        if (opt == "green")
        {
            MyColor = MyColorGreen;
        }
        if (opt == "brown")
        {
            MyColor = MyColorBrown;
        }
        if (opt == "purple")
        {
            MyColor = MyColorPurple;
        }
        if (opt == "pink")
        {
            MyColor = MyColorPink;
        }
        if (opt == "yellow")
        {
            MyColor = MyColorYellow;
        }
        if (opt == "black")
        {
            MyColor = MyColorBlack;
        }
        if (opt == "white")
        {
            MyColor = MyColorWhite;
        }
        if (opt == "gray")
        {
            MyColor = MyColorGray;
        }

        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("ObjectTag"))
        {
            objectTag.renderer.material.color = MyColor;
        }
    }

    /// <summary>
    /// Preset palette shared by the three colour setters; every entry is fully opaque (alpha 255).
    /// </summary>
    Color32 MyColorRed = new Color32(221, 33, 33, 255);
    Color32 MyColorBlue = new Color32(2, 27, 158, 255);
    Color32 MyColorGreen = new Color32(23, 158, 2, 255);
    Color32 MyColorBrown = new Color32(211, 91, 63, 255);
    Color32 MyColorPurple = new Color32(188, 63, 211, 255);
    Color32 MyColorPink = new Color32(255, 0, 230, 255);
    Color32 MyColorYellow = new Color32(238, 255, 8, 255);
    Color32 MyColorBlack = new Color32(20, 20, 20, 255);
    Color32 MyColorWhite = new Color32(255, 255, 255, 255);
    Color32 MyColorGray = new Color32(150, 150, 150, 255);

    /// <summary>
    /// Same name lookup as SetObjectColor, but stored in its own field, so text colour and object
    /// colour do not overwrite each other. The result tints the date, time, battery and
    /// received-text objects.
    /// </summary>
    public void SetTextColor(string opt){
        if (opt == "red")
        {
            MyInfoTextColor = MyColorRed;
        }
        if (opt == "blue")
        {
            MyInfoTextColor = MyColorBlue;
        }
        if (opt == "green")
        {
            MyInfoTextColor = MyColorGreen;
        }
        if (opt == "brown")
        {
            MyInfoTextColor = MyColorBrown;
        }
        if (opt == "purple")
        {
            MyInfoTextColor = MyColorPurple;
        }
        if (opt == "pink")
        {
            MyInfoTextColor = MyColorPink;
        }
        if (opt == "yellow")
        {
            MyInfoTextColor = MyColorYellow;
        }
        if (opt == "black")
        {
            MyInfoTextColor = MyColorBlack;
        }
        if (opt == "white")
        {
            MyInfoTextColor = MyColorWhite;
        }
        if (opt == "gray")
        {
            MyInfoTextColor = MyColorGray;
        }

        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("DateTag"))
        {
            objectTag.renderer.material.color = MyInfoTextColor;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("TimeTag"))
        {
            objectTag.renderer.material.color = MyInfoTextColor;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("BatteryTag"))
        {
            objectTag.renderer.material.color = MyInfoTextColor;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("TextReceiveTag"))
        {
            objectTag.renderer.material.color = MyInfoTextColor;
        }
    }


    /// <summary>
    /// Same loading as SetColor, applied to TextureTag objects; a path with no matching Material
    /// assigns null.
    /// </summary>
    public void SetTexture(string opt){
        Material objMat = Resources.Load(opt, typeof(Material)) as Material;

        foreach(GameObject objectTag in GameObject.FindGameObjectsWithTag("TextureTag"))
        {
            objectTag.renderer.material = objMat;
        }
    }

    /// <summary>
    /// For background1 to background4, shows exactly one of the four tag groups and hides the rest;
    /// "none" hides all four. Any other word leaves every group as it was.
    /// </summary>
    public void SetBackground(string opt){

        if (opt == "none")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background1Tag"))
            {
                objectTag.renderer.enabled = false;
            }
            
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background2Tag"))
            {
                objectTag.renderer.enabled = false;
            }
            
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background3Tag"))
            {
                objectTag.renderer.enabled = false;
            }
            
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background4Tag"))
            {
                objectTag.renderer.enabled = false;
            }
        }

        if (opt == "background1")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background1Tag"))
            {
                objectTag.renderer.enabled = true;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background2Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background3Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background4Tag"))
            {
                objectTag.renderer.enabled = false;
            }
        }

        if (opt == "background2")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background1Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background2Tag"))
            {
                objectTag.renderer.enabled = true;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background3Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background4Tag"))
            {
                objectTag.renderer.enabled = false;
            }
        }

        if (opt == "background3")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background1Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background2Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background3Tag"))
            {
                objectTag.renderer.enabled = true;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background4Tag"))
            {
                objectTag.renderer.enabled = false;
            }
        }

        if (opt == "background4")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background1Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background2Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background3Tag"))
            {
                objectTag.renderer.enabled = false;
            }

            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("Background4Tag"))
            {
                objectTag.renderer.enabled = true;
            }
        }
    }

    /// <summary>
    /// Uses this object's own Camera component. Because MyColor is shared, an unknown name paints
    /// the background with the colour SetObjectColor last chose.
    /// </summary>
    public void SetBackgroundColor(string opt){
        if (opt == "red")
        {
            MyColor = MyColorRed;
        }
        if (opt == "blue")
        {
            MyColor = MyColorBlue;
        }
        if (opt == "green")
        {
            MyColor = MyColorGreen;
        }
        if (opt == "brown")
        {
            MyColor = MyColorBrown;
        }
        if (opt == "purple")
        {
            MyColor = MyColorPurple;
        }
        if (opt == "pink")
        {
            MyColor = MyColorPink;
        }
        if (opt == "yellow")
        {
            MyColor = MyColorYellow;
        }
        if (opt == "black")
        {
            MyColor = MyColorBlack;
        }
        if (opt == "white")
        {
            MyColor = MyColorWhite;
        }
        if (opt == "gray")
        {
            MyColor = MyColorGray;
        }
        camera.backgroundColor = MyColor;
        
    }

    /// <summary>
    /// Plain water is drawn by renderers and toxic water by legacy particle components, so each
    /// mode sets both kinds. "none" turns all off, "normal" shows only the plain water and "toxic"
    /// shows only the particles; other words change nothing.
    /// </summary>
    public void SetWaterType(string opt){
        if (opt == "none")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("WaterTag"))
            {	
                objectTag.renderer.enabled = false;
            }
            foreach(GameObject objectTag in GameObject.FindGameObjectsWithTag("ToxicWaterTag"))
            {
                // The emitter controls whether particles are created and the renderer whether they
                // are drawn, so both are switched together.
                objectTag.GetComponent<ParticleRenderer>().enabled = false;
                objectTag.GetComponent<ParticleEmitter>().enabled = false;
            }
        }
        
        if (opt == "normal")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("WaterTag"))
            {
                objectTag.renderer.enabled = true;
            }
            foreach(GameObject objectTag in GameObject.FindGameObjectsWithTag("ToxicWaterTag"))
            {
                objectTag.GetComponent<ParticleRenderer>().enabled = false;
                objectTag.GetComponent<ParticleEmitter>().enabled = false;
            }
        }
        
        if (opt == "toxic")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("WaterTag"))
            {
                objectTag.renderer.enabled = false;
            }
            foreach(GameObject objectTag in GameObject.FindGameObjectsWithTag("ToxicWaterTag"))
            {
                objectTag.GetComponent<ParticleRenderer>().enabled = true;
                objectTag.GetComponent<ParticleEmitter>().enabled = true;
            }
        }
    }

    public void SetRandomLightColor(string opt)
    {
        if (opt == "yes")
        {
            MyRandomLightColor = true;
        }
        else
        {
            MyRandomLightColor = false;
        }
    }

    bool MyRandomLightColor = false;

    /// <summary>
    /// Assigns a built-in Color constant to the Light on each LightTag object. "nolight" uses
    /// Color.clear, which is black with zero alpha, so the light adds no colour while staying
    /// enabled. Unknown words leave the colours unchanged.
    /// </summary>
    public void SetLightColor(string opt)
    {
        if (opt == "nolight")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.clear;
            }
        }
        if (opt == "white")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.white;
            }
        }
        if (opt == "red")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.red;
            }
        }
        if (opt == "blue")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.blue;
            }
        }
        if (opt == "green")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.green;
            }
        }
        if (opt == "yellow")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.yellow;
            }
        }
        if (opt == "cyan")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.cyan;
            }
        }
        if (opt == "magenta")
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
            {
                objectTag.light.color = Color.magenta;
            }
        }
    }

    /// <summary>
    /// int.Parse uses the current culture and throws for input that is not a whole number, such as
    /// "2.5", before any light is touched.
    /// </summary>
    public void SetLightColorRange(string lgt)
    {
        int lightVal = int.Parse(lgt);
        
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("LightTag"))
        {
            objectTag.GetComponent<EnLightRange>().SetLightRange(lightVal);
        }
    }

    /// <summary>
    /// Each case sets both effects explicitly, so grayscale and sepia are never on together; other
    /// words leave both as they are.
    /// </summary>
    public void SetFilter(string opt){
        
        if (opt == "normal")
        {
            GetComponent<GrayscaleEffect>().enabled = false;
            GetComponent<SepiaToneEffect>().enabled = false;
        }
        
        if (opt == "grayscale")
        {
            GetComponent<GrayscaleEffect>().enabled = true;
            GetComponent<SepiaToneEffect>().enabled = false;
        }
        
        if (opt == "sepia")
        {
            GetComponent<GrayscaleEffect>().enabled = false;
            GetComponent<SepiaToneEffect>().enabled = true;
        }
    }

    /// <summary>
    /// Needs a Bloom component on this object; any word but "yes" disables it.
    /// </summary>
    public void SetBloom(string opt){
        if (opt == "yes")
        {
        	GetComponent<Bloom>().enabled = true;
        }
        else
        {
        	GetComponent<Bloom>().enabled = false;
        }
    }

    /// <summary>
    /// Needs a Vignetting component on this object; any word but "yes" disables it.
    /// </summary>
    public void SetVignette(string opt){
        if (opt == "yes")
        {
        	GetComponent<Vignetting>().enabled = true;
        }
        else
        {
        	GetComponent<Vignetting>().enabled = false;
        }
    }
        
    /// <summary>
    /// The words real, fast, day, night and dawn are passed unchanged to TOD_Time.SetMyTime on
    /// every sky dome. "stop" instead calls EnSkyDome.SetSkyDome(false). Any other word does
    /// nothing.
    /// </summary>
    public void SetSkyDome(string opt){

            if (opt == "real")
            {
                foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
                {
                    s.GetComponent<TOD_Time>().SetMyTime(opt);
                }
            }
    
            if (opt == "fast")
            {
                foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
                {
                    s.GetComponent<TOD_Time>().SetMyTime(opt);
                }
            }
        
            if (opt == "stop")
            {
                foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
                {
                    s.GetComponent<EnSkyDome>().SetSkyDome(false);
                }
            }
        
            if (opt == "day")
            {	
                foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
                {
                    s.GetComponent<TOD_Time>().SetMyTime(opt);
                }
            }
        
            if (opt == "night")
            {
                foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
                {
                    s.GetComponent<TOD_Time>().SetMyTime(opt);
                }
            }
        
            if (opt == "dawn")
            {	
			foreach (GameObject s in GameObject.FindGameObjectsWithTag("SkyDomeTag"))
			{
				s.GetComponent<TOD_Time>().SetMyTime(opt);
			}
            }

    }

    /// <summary>
    /// Shows or hides TimeTag renderers; SetTextColor tints the same objects.
    /// </summary>
    public void SetTimeText(string opt){
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("TimeTag"))
        {	
            objectTag.renderer.enabled = opVal;
        }
    }

    /// <summary>
    /// Shows or hides DateTag renderers with the same yes/else rule.
    /// </summary>
    public void SetDateText(string opt){
        bool opVal;

        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("DateTag"))
        {	
            objectTag.renderer.enabled = opVal;
        }
    }

    /// <summary>
    /// Shows or hides BatteryTag renderers without touching the text that SetMyBattery sends them.
    /// </summary>
    public void SetBattery(string opt){
        bool opVal;
        
        if (opt == "yes")
        {
            opVal = true;
        }
        else
        {
            opVal = false;
        }
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("BatteryTag"))
        {	
            objectTag.renderer.enabled = opVal;
        }
    }

    /// <summary>
    /// Passes the raw string, unparsed, to TextBattery on each BatteryTag object.
    /// </summary>
    public void SetMyBattery(string bat){
        foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("BatteryTag"))
        {
        	objectTag.GetComponent<TextBattery>().SetMyBattery(bat);
        }
    }

    /// <summary>
    /// Only records the flag: text already shown is not cleared, and the change applies from the
    /// next SetReceiveText call.
    /// </summary>
    public void SetMyText(string mtxt){
        if (mtxt == "yes")
        {
            MyText = true;
        }
        else
        {
            MyText = false;
        }

    }

    /// <summary>
    /// When receiving is off, an empty string is sent in place of the message, so any incoming text
    /// blanks the receivers instead of appearing.
    /// </summary>
    public void SetReceiveText(string mtxt){

        if (MyText.Equals(true))
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("TextReceiveTag"))
            {
                objectTag.GetComponent<TextReceiver>().SetTextReceived(mtxt);
            }
        }
        else
        {
            foreach (GameObject objectTag in GameObject.FindGameObjectsWithTag("TextReceiveTag"))
            {
                objectTag.GetComponent<TextReceiver>().SetTextReceived(string.Empty);
            }
        }
    }

    /// <summary>
    /// Until SetAnimate("yes") has set MyAnimation, every call resets this object instead. When on,
    /// it cross-fades the Animation to the named clip and turns the SplineInterpolator off. The
    /// name "animationaccelerometer" reverses that right after the cross-fade: Animation is
    /// disabled and the spline enabled.
    /// </summary>
    public void SetAnimation(string opt)
    {
        if (MyAnimation.Equals(true))
        {
            animation.enabled = true;
            animation.CrossFade(opt);
            GetComponent<SplineInterpolator>().enabled = false;
            if (opt.Equals("animationaccelerometer"))
            {
                animation.enabled = false;
                GetComponent<SplineInterpolator>().enabled = true;
            }
        }
        else
        {
            animation.enabled = false;
            GetComponent<SplineInterpolator>().enabled = false;
            // After this reset LateUpdate still drives x, so the camera eases back from x = 0
            // toward the current offset position. If tilt mode is on, Update reapplies
            // localRotation on the next frame, replacing this zero rotation.
            transform.position = new Vector3(0f, 0f, 0f);
            transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Turning on only enables Animation and sets the flag; no clip starts until SetAnimation names
    /// one. Turning off also disables the spline and resets the transform, like SetAnimation's off
    /// branch.
    /// </summary>
    public void SetAnimate(string opt)
    {
        if (opt == "yes")
        {
            animation.enabled = true;
            MyAnimation = true;
        }
        else
        {
            animation.enabled = false;
            GetComponent<SplineInterpolator>().enabled = false;
            MyAnimation = false;
            transform.position = new Vector3(0f, 0f, 0f);
            transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
    }

    public void SetShowTouch(string opt)
    {
    
        if (opt == "yes")
        {
            ShowTouch = true;
        }
        else
        {
            ShowTouch = false;
        }
    }   

    /// <summary>
    /// Expects "x,y" with dot decimals, parsed with the invariant culture. The y value is flipped
    /// with Screen.height, because Unity screen space has its origin at the bottom left; on a
    /// 1000-pixel-high screen, "100,36" shows (100,964). Fewer than two parts throws
    /// IndexOutOfRangeException, and a non-numeric part throws FormatException.
    /// </summary>
    private void SendTouchXY(string xy)
    {
        String[] xyVal = xy.Split(',');
		Vector3 coord = new Vector3(float.Parse(xyVal[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(xyVal[1], CultureInfo.InvariantCulture), 0);

        // The label is optional; without it the parsing above still runs, and can still throw, but
        // nothing is shown.
        if (touchCoord != null)
        {
            touchCoord.text = "(" + coord.x + "," + coord.y + ")";
        }
    }
}
