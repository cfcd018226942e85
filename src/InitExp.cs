/*
 * Moves this object to where a screen-point ray hits, then spawns the prefab at its position.
 */
using UnityEngine;



public class InitExp : MonoBehaviour {

	Ray r;
	RaycastHit HitInfo;
	public Transform prefab;
	
	public InitExp () {
	}
	
	public void TouchFollow (float myposx, float myposy) {
		r = Camera.main.ScreenPointToRay(new Vector3(myposx, myposy, 0));
		if(Physics.Raycast(r, out HitInfo)){
			this.transform.position = HitInfo.point;
		}
		// This runs even when the ray misses, so the prefab appears at the object's previous
		// position.
		Instantiate(prefab, this.transform.position, Quaternion.identity); 
	}
}
