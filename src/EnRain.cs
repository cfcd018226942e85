using UnityEngine;

public class EnRain : MonoBehaviour {

	// Shows or hides this object's particles: both the renderer and the emitter, so hidden
	// particles also stop emitting.
	public void SetRain(bool opt)
	{
		GetComponent<ParticleRenderer>().enabled = opt;
		GetComponent<ParticleEmitter>().enabled = opt;
	}
}
