/*
 * Plays the phone app by sending messages to the main camera, then checks the objects HomeSwitch
 * finds by tag: renderers, particle renderers and emitters, lights, sky components and the
 * camera's background. Most tests first set each object to the opposite of the expected result, so
 * a passing assertion proves the message changed it. Unknown names are sent after known ones to
 * show they leave the last state alone. The two colour tables are matched by index, name to value.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>What the phone app's messages do to the objects that HomeSwitch finds by tag.</summary>
public class TaggedObjectTests : SceneTest
{
    /// <summary>
    /// Entry i of colourNames must stay paired with entry i of colours; the colour test walks both
    /// by the same index.
    /// </summary>
    static readonly string[] colourNames = { "red", "blue", "green", "brown", "purple", "pink", "yellow", "black", "white", "gray" };
    static readonly Color[] colours =
    {
        new Color32(221, 33, 33, 255), new Color32(2, 27, 158, 255), new Color32(23, 158, 2, 255), new Color32(211, 91, 63, 255),
        new Color32(188, 63, 211, 255), new Color32(255, 0, 230, 255), new Color32(238, 255, 8, 255), new Color32(20, 20, 20, 255),
        new Color32(255, 255, 255, 255), new Color32(150, 150, 150, 255),
    };

    static GameObject Particles(string tag) => Make(tag, typeof(ParticleRenderer), typeof(ParticleEmitter), typeof(EnParticles));

    /// <summary>
    /// True only when both the renderer and the emitter are on; either one off counts as not
    /// emitting.
    /// </summary>
    static bool Emitting(GameObject o) => o.GetComponent<ParticleRenderer>().enabled && o.GetComponent<ParticleEmitter>().enabled;

    [Theory]
    [InlineData("scene1", 0)]
    [InlineData("scene2", 1)]
    [InlineData("scene3", 2)]
    public void SetScene_shows_only_that_group_children_included(string scene, int shown)
    {
        // Each group gets a child renderer, so the test shows that the children follow their
        // group.
        Renderer[] groups = new Renderer[3], children = new Renderer[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject group = Make("Scene" + (i + 1) + "Tag", typeof(Renderer));
            GameObject child = Make("Untagged", typeof(Renderer));
            child.transform.parent = group.transform;
            groups[i] = group.renderer;
            children[i] = child.renderer;
            // Every renderer starts in the opposite of its expected state.
            group.renderer.enabled = child.renderer.enabled = i != shown;
        }
        // "scene4" matches no group; sending it after the real scene must change nothing.
        foreach (string sent in new[] { scene, "scene4" })
        {
            Send("SetScene", sent);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(i == shown, groups[i].enabled);
                Assert.Equal(i == shown, children[i].enabled);
            }
        }
    }

    [Theory]
    [InlineData("none", 0)]
    [InlineData("background1", 1)]
    [InlineData("background2", 2)]
    [InlineData("background3", 3)]
    [InlineData("background4", 4)]
    public void SetBackground_shows_one_group_and_ignores_unknown_names(string background, int shown)
    {
        Renderer[] groups = new Renderer[4];
        for (int i = 0; i < 4; i++)
        {
            groups[i] = Make("Background" + (i + 1) + "Tag", typeof(Renderer)).renderer;
            groups[i].enabled = i + 1 != shown;
        }
        // For "none" shown is 0, so i + 1 never equals it and all four groups end hidden;
        // "background5" then changes nothing.
        foreach (string sent in new[] { background, "background5" })
        {
            Send("SetBackground", sent);
            for (int i = 0; i < 4; i++)
                Assert.Equal(i + 1 == shown, groups[i].enabled);
        }
    }

    [Fact]
    public void SetRain_brings_the_storm_and_the_rain()
    {
        GameObject sky = Make("SkyDomeTag", typeof(TOD_Time), typeof(TOD_Weather));
        GameObject rain = Make("RainTag", typeof(ParticleRenderer), typeof(ParticleEmitter), typeof(EnRain));
        // "no" clears the weather and rain flag and switches off both rain components; "yes" sets
        // "storm" and turns them all on.
        Send("SetRain", "no");
        Assert.Equal("clear", sky.GetComponent<TOD_Weather>().weather);
        Assert.False(sky.GetComponent<TOD_Time>().myRain);
        Assert.False(rain.GetComponent<ParticleRenderer>().enabled);
        Assert.False(rain.GetComponent<ParticleEmitter>().enabled);
        Send("SetRain", "yes");
        Assert.Equal("storm", sky.GetComponent<TOD_Weather>().weather);
        Assert.True(sky.GetComponent<TOD_Time>().myRain);
        Assert.True(rain.GetComponent<ParticleRenderer>().enabled);
        Assert.True(rain.GetComponent<ParticleEmitter>().enabled);
    }

    [Fact]
    public void SetClouds_hides_them_or_shows_them_and_tells_the_sky()
    {
        GameObject clouds = Make("CloudsTag", typeof(Renderer));
        GameObject sky = Make("SkyDomeTag", typeof(TOD_Weather));
        Send("SetClouds", "none");
        Assert.False(clouds.renderer.enabled);
        // "none" leaves the sky's cloud name null, while any other name is stored as sent.
        Assert.Null(sky.GetComponent<TOD_Weather>().clouds);
        Send("SetClouds", "cirrus");
        Assert.True(clouds.renderer.enabled);
        Assert.Equal("cirrus", sky.GetComponent<TOD_Weather>().clouds);
    }

    [Fact]
    public void Particles_fireworks_and_bonfire_switch_their_own_particles()
    {
        GameObject particles = Particles("ParticlesTag"), fireworks = Particles("FireworksTag"), bonfire = Particles("BonfireTag");
        GameObject fireLight = Make("BonfireLightTag", typeof(Light), typeof(EnLight));
        // Each message switches only its own tag: turning fireworks off leaves the bonfire
        // emitting, and only SetBonfire also turns off the bonfire's light.
        Send("SetParticles", "no");
        Assert.False(Emitting(particles));
        Send("SetFireworks", "no");
        Assert.False(Emitting(fireworks));
        Assert.True(Emitting(bonfire));
        Send("SetBonfire", "no");
        Assert.False(Emitting(bonfire));
        Assert.False(fireLight.light.enabled);
        Send("SetParticles", "yes");
        Send("SetFireworks", "yes");
        Send("SetBonfire", "yes");
        Assert.True(Emitting(particles) && Emitting(fireworks) && Emitting(bonfire) && fireLight.light.enabled);
    }

    [Theory]
    [InlineData("none", false, false)]
    [InlineData("normal", true, false)]
    [InlineData("toxic", false, true)]
    public void SetWaterType_shows_the_water_or_the_toxic_particles(string type, bool water, bool toxic)
    {
        Renderer plain = Make("WaterTag", typeof(Renderer)).renderer;
        GameObject poison = Make("ToxicWaterTag", typeof(ParticleRenderer), typeof(ParticleEmitter));
        plain.enabled = !water;
        // Both toxic components start opposite to the expected result, like the plain water above.
        poison.GetComponent<ParticleRenderer>().enabled = poison.GetComponent<ParticleEmitter>().enabled = !toxic;
        Send("SetWaterType", type);
        Assert.Equal(water, plain.enabled);
        Assert.Equal(toxic, poison.GetComponent<ParticleRenderer>().enabled);
        Assert.Equal(toxic, poison.GetComponent<ParticleEmitter>().enabled);
    }

    [Fact]
    public void SetRotation_turns_the_object_about_the_down_axis_at_its_speed()
    {
        GameObject thing = Make("ObjectTag", typeof(Rotate));
        Send("SetRotation", "yes");
        Frames(60);
        // Turning about the down axis lowers the y angle: 60 frames take it from 0 to 350, ten
        // degrees down, and after SetSpeed "30" the next 60 frames take it 30 further to 320.
        // After "no" it stays at 320.
        Assert.Equal(350f, thing.transform.eulerAngles.y, 2);
        thing.SendMessage("SetSpeed", "30");
        Frames(60);
        Assert.Equal(320f, thing.transform.eulerAngles.y, 2);
        Send("SetRotation", "no");
        Frames(60);
        Assert.Equal(320f, thing.transform.eulerAngles.y, 2);
    }

    [Theory]
    [InlineData("SetObjectShow", "ObjectTag")]
    [InlineData("SetEnabled", "ObjectTag")]
    [InlineData("SetTimeText", "TimeTag")]
    [InlineData("SetDateText", "DateTag")]
    [InlineData("SetBattery", "BatteryTag")]
    public void Show_messages_show_or_hide_their_objects(string method, string tag)
    {
        Renderer shown = Make(tag, typeof(Renderer)).renderer;
        Send(method, "no");
        Assert.False(shown.enabled);
        Send(method, "yes");
        Assert.True(shown.enabled);
    }

    [Theory]
    [InlineData("SetColor", "ObjectTag")]
    [InlineData("SetTexture", "TextureTag")]
    public void Materials_come_from_resources_and_a_missing_one_is_null(string method, string tag)
    {
        // Two objects share the tag, so both must get the loaded material.
        Renderer first = Make(tag, typeof(Renderer)).renderer, second = Make(tag, typeof(Renderer)).renderer;
        Send(method, "Wood");
        Assert.Equal("Wood", first.material.name);
        Assert.Equal("Wood", second.material.name);
        // No resource named "Marble" is loaded, so the material ends up null instead of keeping
        // "Wood".
        Send(method, "Marble");
        Assert.Null(first.material);
    }

    [Fact]
    public void Colour_names_tint_objects_texts_and_the_background_and_unknown_names_keep_the_last()
    {
        Renderer thing = Make("ObjectTag", typeof(Renderer)).renderer;
        Renderer[] texts = { Make("DateTag", typeof(Renderer)).renderer, Make("TimeTag", typeof(Renderer)).renderer,
            Make("BatteryTag", typeof(Renderer)).renderer, Make("TextReceiveTag", typeof(Renderer)).renderer };
        for (int i = 0; i < colourNames.Length; i++)
        {
            Send("SetObjectColor", colourNames[i]);
            Assert.Equal(colours[i], thing.material.color);
            Send("SetTextColor", colourNames[i]);
            Assert.All(texts, t => Assert.Equal(colours[i], t.material.color));
            // The background uses the next name, wrapping at the end: at i 9 it takes index 0,
            // red.
            Send("SetBackgroundColor", colourNames[(i + 1) % colourNames.Length]);
            Assert.Equal(colours[(i + 1) % colourNames.Length], cam.GetComponent<Camera>().backgroundColor);
        }
        Send("SetObjectColor", "red");
        Send("SetTextColor", "blue");
        // "orange" is not in the table, so the background keeps red from the last loop step.
        Send("SetBackgroundColor", "orange");
        Assert.Equal(colours[0], cam.GetComponent<Camera>().backgroundColor);
        Send("SetObjectColor", "orange");
        Send("SetTextColor", "orange");
        // The object keeps red and the texts keep blue after "orange".
        Assert.Equal(colours[0], thing.material.color);
        Assert.All(texts, t => Assert.Equal(colours[1], t.material.color));
    }

    [Fact]
    public void SetLightColor_colours_the_tagged_lights_and_nolight_blacks_them_out()
    {
        Light lamp = Make("LightTag", typeof(Light)).light;
        string[] names = { "white", "red", "blue", "green", "yellow", "cyan", "magenta", "nolight" };
        // "nolight" blacks the lights out by setting Color.clear rather than switching them off.
        Color[] expected = { Color.white, Color.red, Color.blue, Color.green, Color.yellow, Color.cyan, Color.magenta, Color.clear };
        for (int i = 0; i < names.Length; i++)
        {
            Send("SetLightColor", names[i]);
            Assert.Equal(expected[i], lamp.color);
        }
    }

    [Fact]
    public void SetLightColorRange_sets_the_range_from_digits_only()
    {
        Light lamp = Make("LightTag", typeof(Light), typeof(EnLightRange)).light;
        Send("SetLightColorRange", "25");
        Assert.Equal(25f, lamp.range);
        // "25.5" throws a FormatException, so the range must be sent as whole digits.
        Assert.Throws<FormatException>(() => Send("SetLightColorRange", "25.5"));
    }

    [Fact]
    public void SetSkyDome_sets_the_time_mode_and_stop_stops_the_clock()
    {
        GameObject sky = Make("SkyDomeTag", typeof(TOD_Time), typeof(EnSkyDome));
        TOD_Time time = sky.GetComponent<TOD_Time>();
        foreach (string mode in new[] { "real", "fast", "day", "night", "dawn" })
        {
            Send("SetSkyDome", mode);
            Assert.Equal(mode, time.myTime);
        }
        // "stop" disables the time component but leaves the last mode, "dawn", in place.
        Send("SetSkyDome", "stop");
        Assert.False(time.enabled);
        Assert.Equal("dawn", time.myTime);
    }
}
