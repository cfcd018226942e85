/*
 * Writes the current local time into this object's TextMesh at start and on every frame.
 */
using UnityEngine;
using System;


public class TextTime : MonoBehaviour {


	void Start () 
	{
		// "hh" is a 12-hour clock without an AM/PM marker, so 15:05:09 shows as 03:05:09.
		string timestamp = System.DateTime.Now.ToString("hh:mm:ss");
			GetComponent<TextMesh>().text = timestamp;
	}
	// Update is called once per frame
	void Update () 
	{
		string timestamp = System.DateTime.Now.ToString("hh:mm:ss");
		GetComponent<TextMesh>().text = timestamp;
	}
}
