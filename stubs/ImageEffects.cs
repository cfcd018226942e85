// A stand-in for the camera's image effects that HomeSwitch switches: only their enabled switch
// is used, and nothing is drawn.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
}

public class SepiaToneEffect : MonoBehaviour
{
}

public class Bloom : MonoBehaviour
{
}

public class Vignetting : MonoBehaviour
{
}
