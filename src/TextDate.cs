/*
 * Writes the current local date as day/month/year into this object's TextMesh at start and again
 * on every frame.
 */
using UnityEngine;
using System;

public class TextDate : MonoBehaviour {
	
	void Start () {
		string timestamp = System.DateTime.Now.ToString("dd/MM/yyyy");
		GetComponent<TextMesh>().text = timestamp;
	}
	// Update is called once per frame
	void Update () {
		string timestamp = System.DateTime.Now.ToString("dd/MM/yyyy");
		GetComponent<TextMesh>().text = timestamp;
	}
}
