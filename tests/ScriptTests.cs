/*
 * Drives the scene's other scripts through engine frames, clicks and the camera's phone messages,
 * each test on the fresh camera scene built by SceneTest. Every test builds only the objects its
 * script needs, then reads back text, light colour, position, texture offset or log output. Order
 * within a test matters: messages and flags are set before the frames or clicks that act on them.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The scene's other scripts, as the engine's frames and clicks and the phone app drive them.</summary>
public class ScriptTests : SceneTest
{
    /// <summary>
    /// Builds an object under the given tag carrying a text mesh, a renderer and the script under
    /// test, and returns its text mesh for reading.
    /// </summary>
    static TextMesh Text(string tag, Type script) => Make(tag, typeof(TextMesh), typeof(Renderer), script).GetComponent<TextMesh>();

    [Fact]
    public void Info_texts_show_the_date_the_12_hour_time_and_the_battery()
    {
        TextMesh date = Text("DateTag", typeof(TextDate)), time = Text("TimeTag", typeof(TextTime));
        TextMesh battery = Text("BatteryTag", typeof(TextBattery));
        Send("SetMyBattery", "80");
        Engine.Frame();
        Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), date.text);
        Assert.Matches(@"^(0\d|1[0-2]):[0-5]\d:[0-5]\d$", time.text);
        // Accepts the current or the previous second, since the frame may have written the time
        // just before the clock ticked over; "hh" is the 12-hour hour.
        Assert.Contains(time.text, new[] { DateTime.Now.AddSeconds(-1).ToString("hh:mm:ss"), DateTime.Now.ToString("hh:mm:ss") });
        Assert.Equal("80 %", battery.text);
    }

    [Fact]
    public void Received_text_shows_only_while_receiving_is_on()
    {
        TextMesh received = Text("TextReceiveTag", typeof(TextReceiver));
        Send("SetReceiveText", "hello");
        Engine.Frame();
        // Before SetMyText "yes" the receiver keeps its text empty even though a message arrived.
        Assert.Equal("", received.text);
        Send("SetMyText", "yes");
        Send("SetReceiveText", "hello");
        Engine.Frame();
        Assert.Equal("hello", received.text);
        // Switching receiving off blanks the text on the next frame, even when new text arrives.
        Send("SetMyText", "no");
        Send("SetReceiveText", "again");
        Engine.Frame();
        Assert.Equal("", received.text);
    }

    [Fact]
    public void Touching_cycles_the_tagged_lights_and_clicks_count_only_while_enabled()
    {
        GameObject button = Make("Untagged", typeof(SphereCollider), typeof(OnTouchObj));
        button.transform.position = new Vector3(0f, 0f, 10f);
        Light lamp = Make("LightTag", typeof(Light)).light;
        // Seven steps: after magenta the cycle wraps back to red.
        Color[] cycle = { Color.red, Color.blue, Color.green, Color.yellow, Color.cyan, Color.magenta, Color.red };
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        for (int i = 0; i < cycle.Length; i++)
        {
            button.SendMessage("OnTouchObject");
            Assert.Equal(cycle[i], lamp.color);
        }
        // isEnabled starts false, so a click leaves the lamp on red; once it is set, the same
        // click moves it to blue.
        Engine.Click();
        Assert.Equal(Color.red, lamp.color);
        button.GetComponent<OnTouchObj>().isEnabled = true;
        Engine.Click();
        Assert.Equal(Color.blue, lamp.color);
        // A click in the corner misses the sphere, so the colour stays blue.
        Input.mousePosition = new Vector3(0f, 0f, 0f);
        Engine.Click();
        Assert.Equal(Color.blue, lamp.color);
    }

    [Fact]
    public void TouchFollow_moves_toward_the_touched_point_and_InitExp_spawns_its_prefab_there()
    {
        // This sphere gives the centre-screen ray a hit on its front surface at (0, 0, 9.5); the
        // follower starting at x 4 ends one unit nearer, at x 3.
        Make("Untagged", typeof(SphereCollider)).transform.position = new Vector3(0f, 0f, 10f);
        GameObject follower = Make("Untagged", typeof(TouchObj));
        follower.transform.position = new Vector3(4f, 0f, 9.5f);
        GameObject spawner = Make("Untagged", typeof(InitExp));
        GameObject spark = Make("Spark", typeof(Renderer));
        spark.renderer.material.color = Color.red;
        spawner.GetComponent<InitExp>().prefab = spark.transform;
        Engine.Frame();

        follower.SendMessage("TouchFollow", Screen.width / 2f, Screen.height / 2f);
        Assert.Equal(3f, follower.transform.position.x, 4);
        Assert.Equal(9.5f, follower.transform.position.z);
        spawner.SendMessage("TouchFollow", Screen.width / 2f, Screen.height / 2f);
        Assert.Equal(new Vector3(0f, 0f, 9.5f), spawner.transform.position);
        GameObject copy = GameObject.Find("Spark(Clone)");
        Assert.Equal(new Vector3(0f, 0f, 9.5f), copy.transform.position);
        Assert.Equal(Color.red, copy.renderer.material.color);
        // The clone keeps the prefab's red but holds its own material instance.
        Assert.NotSame(spark.renderer.material, copy.renderer.material);
    }

    [Fact]
    public void Parallax_scrolls_the_texture_with_time()
    {
        GameObject sky = Make("Untagged", typeof(Renderer), typeof(Parallax));
        sky.GetComponent<Parallax>().speedx = 0.2f;
        Frames(60);
        // Only speedx is set here; the y offset still moves at 0.4 per second of Time.time.
        Assert.Equal(Time.time * 0.2f, sky.renderer.material.mainTextureOffset.x, 4);
        Assert.Equal(Time.time * 0.4f, sky.renderer.material.mainTextureOffset.y, 4);
    }

    [Fact]
    public void Timer_logs_GameOver_after_ten_seconds()
    {
        Make("Untagged", typeof(Timer));
        // 590 frames stay under ten seconds and 20 more pass it, so the log appears only in the
        // second run.
        Assert.DoesNotContain("GameOver", Logged(() => Frames(590)));
        Assert.Contains("GameOver", Logged(() => Frames(20)));
    }
}
