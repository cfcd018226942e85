/*
 * Shows the stored battery string with a percent sign on this object's TextMesh, and redraws it
 * every frame so SetMyBattery changes show up on the next frame.
 */
using UnityEngine;
using System;

public class TextBattery : MonoBehaviour {

	public String mybat;

	void Start () {
		GetComponent<TextMesh>().text = mybat + " %";
	}
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = mybat  + " %";
	}
	
	public void SetMyBattery(string bat)
	{
		mybat = bat;
	}
}
