/*
 * Switches this object's Light on or off when sent SetLight.
 */
using UnityEngine;

public class EnLight : MonoBehaviour {

	public void SetLight(bool opt)
	{
		GetComponent<Light>().enabled = opt;
	}
}
