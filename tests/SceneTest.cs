using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The scene and the engine's clock are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene holding the main camera, as the phone app finds it, and
/// builds only the other objects it needs.
/// </summary>
public abstract class SceneTest
{
    protected readonly GameObject cam;

    protected SceneTest()
    {
        Engine.Clear();
        cam = Make("MainCamera", typeof(HomeSwitch), typeof(Camera), typeof(Animation), typeof(SplineInterpolator),
            typeof(GrayscaleEffect), typeof(SepiaToneEffect), typeof(Bloom), typeof(Vignetting));
    }

    protected static GameObject Make(string tag, params Type[] parts)
    {
        GameObject made = new GameObject(tag) { tag = tag };
        foreach (Type part in parts)
            made.AddComponent(part);
        return made;
    }

    /// <summary>A message from the phone app to the main camera.</summary>
    protected void Send(string method, string arg) => cam.SendMessage(method, arg);

    /// <summary>Runs the steps on a comma-decimal locale; the phone sends dot decimals whatever the device's.</summary>
    protected static void OnCommaLocale(Action steps)
    {
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            steps();
        }
        finally
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    /// <summary>What Debug.Log wrote while the action ran.</summary>
    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
