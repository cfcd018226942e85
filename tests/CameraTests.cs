/*
 * Sends the phone app's messages to the main camera and checks what they and the following frames
 * leave on it: its position after panel moves, its tilt rotation, the image effects, the animation
 * and the touch text. Steps whose number parsing or formatting depends on culture run inside
 * OnCommaLocale.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>What the phone app's messages do to the main camera itself: panels, tilt, effects, animation, touch.</summary>
public class CameraTests : SceneTest
{
    /// <summary>
    /// Each row sends its arguments in turn, with 200 frames after each; from the rows, RIGHT
    /// lowers x by one panel (2 units, or 1 with five screens) and LEFT raises it, held within
    /// -2..2, so RIGHT RIGHT gives -2 and then stays at -2.
    /// </summary>
    [Theory]
    [InlineData("SetCamOffset", "1.0 0.75 junk", "2 1 -2")]
    [InlineData("SetSimulateCamOffset", "RIGHT RIGHT LEFT LEFT LEFT RIGHT", "-2 -2 0 2 2 0")]
    [InlineData("SetSimulateCamOffsetFiveScr", "RIGHT RIGHT RIGHT LEFT LEFT LEFT LEFT LEFT RIGHT", "-1 -2 -2 -1 0 1 2 2 1")]
    public void Panels_glide_the_camera_to_the_offset(string method, string args, string xs)
    {
        // Starting away from the origin shows that only x moves, since y and z must keep these
        // values.
        cam.transform.position = new Vector3(0f, 1f, -5f);
        string[] sent = args.Split(' ');
        string[] expected = xs.Split(' ');
        OnCommaLocale(() =>
        {
            for (int i = 0; i < sent.Length; i++)
            {
                Send(method, sent[i]);
                // At 1/60 s each, 200 frames advance the clock about 3.33 s, long enough for the
                // glide to settle to three decimals.
                Frames(200);
                // The expected values are whole numbers, so float.Parse reads them the same way in
                // any culture.
                Assert.Equal(float.Parse(expected[i]), cam.transform.position.x, 3);
                Assert.Equal(1f, cam.transform.position.y);
                Assert.Equal(-5f, cam.transform.position.z);
            }
        });
    }

    [Fact]
    public void Tilt_follows_the_device_within_its_bounds_until_turned_off()
    {
        Input.acceleration = new Vector3(100f, 100f, 0f);
        Send("SetAccelerometer", "yes");
        Frames(30);
        // These are quaternion components, not angles; a reading of 100 checks that tilt stops at
        // its bound.
        Assert.Equal(0.1f, cam.transform.rotation.y);
        Assert.Equal(0.05f, cam.transform.rotation.x);
        Assert.True(cam.GetComponent<SplineInterpolator>().myAccelerometer);

        Input.acceleration = new Vector3(-100f, -100f, 0f);
        Frames(30);
        // The bounds are uneven: y runs from -0.1 to 0.1, but x runs only from 0 to 0.05.
        Assert.Equal(-0.1f, cam.transform.rotation.y);
        Assert.Equal(0f, cam.transform.rotation.x);

        // Once turned off, the camera keeps its last tilt whatever the device reads.
        Send("SetAccelerometer", "no");
        Input.acceleration = new Vector3(100f, 100f, 0f);
        Frames(30);
        Assert.Equal(-0.1f, cam.transform.rotation.y);
        Assert.False(cam.GetComponent<SplineInterpolator>().myAccelerometer);
    }

    [Fact]
    public void Filters_bloom_and_vignette_switch_the_effects()
    {
        Send("SetFilter", "grayscale");
        Assert.True(cam.GetComponent<GrayscaleEffect>().enabled);
        Assert.False(cam.GetComponent<SepiaToneEffect>().enabled);
        Send("SetFilter", "sepia");
        Assert.False(cam.GetComponent<GrayscaleEffect>().enabled);
        Assert.True(cam.GetComponent<SepiaToneEffect>().enabled);
        // An unknown filter name leaves the current effect as it is.
        Send("SetFilter", "other");
        Assert.True(cam.GetComponent<SepiaToneEffect>().enabled);
        Send("SetFilter", "normal");
        Assert.False(cam.GetComponent<GrayscaleEffect>().enabled);
        Assert.False(cam.GetComponent<SepiaToneEffect>().enabled);

        Send("SetBloom", "no");
        Send("SetVignette", "no");
        Assert.False(cam.GetComponent<Bloom>().enabled);
        Assert.False(cam.GetComponent<Vignetting>().enabled);
        Send("SetBloom", "yes");
        Send("SetVignette", "yes");
        Assert.True(cam.GetComponent<Bloom>().enabled);
        Assert.True(cam.GetComponent<Vignetting>().enabled);
    }

    [Fact]
    public void Animation_plays_only_while_animate_is_on()
    {
        Animation animation = cam.GetComponent<Animation>();
        SplineInterpolator spline = cam.GetComponent<SplineInterpolator>();
        cam.transform.position = new Vector3(1f, 2f, 3f);
        cam.transform.eulerAngles = new Vector3(10f, 20f, 30f);
        // Before SetAnimate yes, SetAnimation plays nothing, turns both movers off and puts the
        // camera back at the origin, unturned.
        Send("SetAnimation", "fly");
        Assert.Null(animation.playing);
        Assert.False(animation.enabled);
        Assert.False(spline.enabled);
        Assert.Equal(new Vector3(0f, 0f, 0f), cam.transform.position);
        // Degrees maps 0 rad to (0 + 360) % 360 = 0, so an unturned camera reads exactly (0, 0,
        // 0).
        Assert.Equal(new Vector3(0f, 0f, 0f), cam.transform.eulerAngles);

        Send("SetAnimate", "yes");
        Send("SetAnimation", "fly");
        Assert.Equal("fly", animation.playing);
        Assert.True(animation.enabled);
        Assert.False(spline.enabled);
        // This name hands movement from the Animation to the SplineInterpolator.
        Send("SetAnimation", "animationaccelerometer");
        Assert.False(animation.enabled);
        Assert.True(spline.enabled);

        cam.transform.position = new Vector3(1f, 2f, 3f);
        // Turning animate off stops the spline and resets the camera again.
        Send("SetAnimate", "no");
        Assert.False(spline.enabled);
        Assert.Equal(new Vector3(0f, 0f, 0f), cam.transform.position);
    }

    [Fact]
    public void Touches_show_with_y_from_the_top_and_need_a_comma()
    {
        TextMesh coord = Make("Touch", typeof(TextMesh)).GetComponent<TextMesh>();
        cam.GetComponent<HomeSwitch>().touchCoord = coord;
        // y counts from the top: with Screen.height 1136, a y of 100 becomes 1036, giving
        // (10,1036).
        Send("SendTouchXY", "10,100");
        Assert.Equal("(10," + (Screen.height - 100) + ")", coord.text);
        // A message without a comma throws inside the script, and the exception arrives here as
        // its own type.
        Assert.Throws<IndexOutOfRangeException>(() => Send("SendTouchXY", "10"));
        OnCommaLocale(() =>
        {
            Send("SendTouchXY", "10.5,100");
            // String concatenation formats 10.5f with the current culture, so the expected text
            // uses that culture's separator, while the message keeps its dot.
            Assert.Equal("(" + 10.5f + "," + (Screen.height - 100) + ")", coord.text);
        });
    }
}
