// A stand-in for the sky-dome package's TOD_Time and TOD_Weather, which HomeSwitch calls: they keep
// the time mode, rain, weather and clouds that they are given, where a run can read them.
using UnityEngine;

public class TOD_Time : MonoBehaviour
{
    public string myTime;
    public bool myRain;

    public void SetMyTime(string mode)
    {
        myTime = mode;
    }

    public void SetMyRain(bool rain)
    {
        myRain = rain;
    }
}

public class TOD_Weather : MonoBehaviour
{
    public string weather;
    public string clouds;

    public void SetWeather(string kind)
    {
        weather = kind;
    }

    public void SetClouds(string kind)
    {
        clouds = kind;
    }
}
