/*
 * Sets this object's Light range from a whole number sent by message.
 */
using UnityEngine;

public class EnLightRange : MonoBehaviour {

	public void SetLightRange(int range)
	{
		GetComponent<Light>().range = range;
	}
}
