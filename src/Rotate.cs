/*
 * While isEnabled is set, spins the object about the down axis by speed times elapsed seconds each
 * frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour{
	
	public bool isEnabled;
	
	public float speed = 10;
	
	public Rotate () {
	}
	
	void Update () {
		if(isEnabled){
			transform.Rotate(Vector3.down * Time.deltaTime * speed);
		}
	}
	
	public void SetRotation(bool opt){
		isEnabled = opt;		
	}
	
	public void SetSpeed(float spd){
		speed = spd;
		
	}
}
