// A stand-in for the camera's spline mover: it keeps the accelerometer flag that HomeSwitch gives
// it, and moves nothing.
using UnityEngine;

public class SplineInterpolator : MonoBehaviour
{
    public bool myAccelerometer;

    public void SetMyAccelerometer(bool opt)
    {
        myAccelerometer = opt;
    }
}
