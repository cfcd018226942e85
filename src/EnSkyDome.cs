using UnityEngine;

public class EnSkyDome : MonoBehaviour {

	// Starts or stops the sky dome's clock.
	public void SetSkyDome(bool opt)
	{
		GetComponent<TOD_Time>().enabled = opt;
	}
}
