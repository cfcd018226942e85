using UnityEngine;

public class TouchObj : MonoBehaviour{
	
	Ray r;
	RaycastHit HitInfo;
	public int myspeed = 15;
	
	public TouchObj () {
	}
	
	public void TouchFollow (float myposx, float myposy) {
		r = Camera.main.ScreenPointToRay(new Vector3(myposx, myposy, 0));
		if(Physics.Raycast(r, out HitInfo)){
			// Lerp caps its factor at 1, so with myspeed 15 any frame longer than about 0.067 s
			// jumps straight to the hit point.
			this.transform.position = Vector3.Lerp(transform.position, HitInfo.point, myspeed*Time.deltaTime);
		}
	}
}
