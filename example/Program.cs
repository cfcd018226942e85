// The host's part: builds the one scene that the engine would load, then plays the phone app,
// sending each line of standard input to the scene, and prints what changed after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Type[] shown = { typeof(Renderer) };
// The three particle objects share this list; EnParticles switches their renderer and emitter
// together.
Type[] particles = { typeof(ParticleRenderer), typeof(ParticleEmitter), typeof(EnParticles) };
// Each row becomes an object with that name, tag and parts, made in row order, which is also the
// order in which Engine.Frame reaches their scripts; Camera.main finds the camera by its
// MainCamera tag.
var table = new (string name, string tag, Type[] parts)[]
{
    ("Camera", "MainCamera", new[] { typeof(HomeSwitch), typeof(Camera), typeof(Animation), typeof(SplineInterpolator),
        typeof(GrayscaleEffect), typeof(SepiaToneEffect), typeof(Bloom), typeof(Vignetting) }),
    ("TouchText", "Untagged", new[] { typeof(TextMesh) }),
    ("Scene1", "Scene1Tag", shown),
    ("Scene2", "Scene2Tag", shown),
    ("Scene3", "Scene3Tag", shown),
    ("SkyDome", "SkyDomeTag", new[] { typeof(TOD_Time), typeof(TOD_Weather), typeof(EnSkyDome) }),
    ("Rain", "RainTag", new[] { typeof(ParticleRenderer), typeof(ParticleEmitter), typeof(EnRain) }),
    ("Clouds", "CloudsTag", shown),
    ("Particles", "ParticlesTag", particles),
    ("Fireworks", "FireworksTag", particles),
    ("Bonfire", "BonfireTag", particles),
    ("BonfireLight", "BonfireLightTag", new[] { typeof(Light), typeof(EnLight) }),
    ("Object", "ObjectTag", new[] { typeof(Renderer), typeof(Rotate) }),
    ("Date", "DateTag", new[] { typeof(TextMesh), typeof(Renderer), typeof(TextDate) }),
    ("Time", "TimeTag", new[] { typeof(TextMesh), typeof(Renderer), typeof(TextTime) }),
    ("Battery", "BatteryTag", new[] { typeof(TextMesh), typeof(Renderer), typeof(TextBattery) }),
    ("TextReceive", "TextReceiveTag", new[] { typeof(TextMesh), typeof(Renderer), typeof(TextReceiver) }),
    ("Texture", "TextureTag", shown),
    ("Background1", "Background1Tag", shown),
    ("Background2", "Background2Tag", shown),
    ("Background3", "Background3Tag", shown),
    ("Background4", "Background4Tag", shown),
    ("Water", "WaterTag", shown),
    ("ToxicWater", "ToxicWaterTag", new[] { typeof(ParticleRenderer), typeof(ParticleEmitter) }),
    ("Light", "LightTag", new[] { typeof(Light), typeof(EnLightRange) }),
    ("Cube", "Untagged", new[] { typeof(Renderer), typeof(SphereCollider), typeof(OnTouchObj), typeof(TouchObj) }),
    ("Spawner", "Untagged", new[] { typeof(InitExp) }),
    ("Spark", "Untagged", shown),
    ("Sky", "Untagged", new[] { typeof(Renderer), typeof(Parallax) }),
    ("Clock", "Untagged", new[] { typeof(Timer) }),
};
foreach (var (name, tag, parts) in table)
{
    // The constructor adds the Transform first and puts the object in the scene, so transform
    // stays the first component and the listed parts follow it.
    GameObject made = new GameObject(name) { tag = tag };
    foreach (Type part in parts)
        made.AddComponent(part);
}
GameObject.Find("Camera").GetComponent<HomeSwitch>().touchCoord = GameObject.Find("TouchText").GetComponent<TextMesh>();
GameObject cube = GameObject.Find("Cube");
// With the camera still at the origin and unturned, a click at the screen centre (320, 568) casts
// straight along +z and meets this radius-3 ball at z = 7.
cube.transform.position = new Vector3(0f, 0f, 10f);
cube.GetComponent<SphereCollider>().radius = 3f;
cube.GetComponent<OnTouchObj>().isEnabled = true;
// Given Spark's Transform, Instantiate copies the whole Spark object and returns the copy's
// Transform.
GameObject.Find("Spawner").GetComponent<InitExp>().prefab = GameObject.Find("Spark").transform;

// Holds the last description printed for each object, so Run prints only new objects, such as
// clones, and changed ones.
Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();
// One frame first runs each enabled script's Start and prints every object's starting state.
Run(1);
string line;
while ((line = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so repeated spaces make no empty words and a blank line runs no
    // frame.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    int frames = 1;
    // The command words are checked first, so an object named frames, tilt or click can't be sent
    // messages.
    GameObject target = GameObject.Find(words[0]);
    // Any other first word names an object; the second word is the method, and the remaining words
    // go as strings that MonoBehaviour.Call converts to the parameter types with the invariant
    // culture.
    try
    {
        // A missing or non-numeric count throws before frames changes, so one frame still runs
        // after the error is printed.
        if (words[0] == "frames")
            frames = int.Parse(words[1]);
        else if (words[0] == "tilt")
            Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f);
        else if (words[0] == "click")
        {
            Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f);
            // OnMouseDown arrives at once, before the frame that Run advances afterwards.
            Engine.Click();
        }
        else if (target == null)
            Console.WriteLine("no object " + words[0]);
        else
            target.SendMessage(words[1], words.Skip(2).ToArray<object>());
    }
    catch (Exception e)
    {
        // Parse errors and script exceptions, which Call rethrows unwrapped, print as type and
        // message, and input goes on.
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
    Run(frames);
}

// Runs the frames, then prints a line for each object whose state changed.
void Run(int frames)
{
    for (int i = 0; i < frames; i++)
        Engine.Frame();
    foreach (GameObject o in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
    {
        string state = Describe(o);
        if (!printed.TryGetValue(o, out string before) || before != state)
            Console.WriteLine(state);
        printed[o] = state;
    }
}

// Two descriptions match only if every value formats alike; vectors print with two decimals, so a
// move from x 0.001 to 0.004 prints nothing.
static string Describe(GameObject o)
{
    string state = o.name + " at " + o.transform.position + " turned " + o.transform.eulerAngles;
    // The Transform adds nothing, and ParticleRenderer takes the Renderer arm; the specific arms
    // must stay above the general Behaviour arm, which would otherwise catch Light, Camera and the
    // rest.
    foreach (Component c in o.GetComponents<Component>())
        state += c switch
        {
            Renderer r => $" | {c.GetType().Name} {(r.enabled ? "shown" : "hidden")} {r.material?.name} {r.material?.color}",
            TextMesh t => $" | text \"{t.text}\"",
            Light l => $" | Light {(l.enabled ? "on" : "off")} {l.color} range {l.range}",
            Camera cam => $" | Camera clear {cam.backgroundColor}",
            Animation a => $" | Animation {(a.enabled ? "on" : "off")} {a.playing}",
            TOD_Time sky => $" | TOD_Time {(sky.enabled ? "running" : "stopped")} {sky.myTime} rain {sky.myRain}",
            TOD_Weather w => $" | TOD_Weather {w.weather} clouds {w.clouds}",
            SplineInterpolator s => $" | SplineInterpolator {(s.enabled ? "on" : "off")} accelerometer {s.myAccelerometer}",
            Behaviour b => $" | {c.GetType().Name} {(b.enabled ? "on" : "off")}",
            _ => "",
        };
    return state;
}
