using UnityEngine;

public class EnParticles : MonoBehaviour {

	// Shows or hides this object's particles: both the renderer and the emitter, so hidden
	// particles also stop emitting.
	public void SetParticlesVisible(bool opt)
	{
		GetComponent<ParticleRenderer>().enabled = opt;
		GetComponent<ParticleEmitter>().enabled = opt;
	}
}
