/*
 * Cycles the color of every object tagged LightTag through red, blue, green, yellow, cyan and
 * magenta, one step per call. OnTouchObject advances on each call, while OnMouseDown advances only
 * when isEnabled is set. Both read and bump the same counter, so touches and clicks move along one
 * shared sequence.
 */
using UnityEngine;

public class OnTouchObj : MonoBehaviour{
	
	public bool isEnabled;
	
	/// <summary>
	/// Selects the next color and stays in 1 to 6, so the first step gives red.
	/// </summary>
	int cont = 1;
	bool myTimerOver;
	float timeLeft = 3;
	
	public OnTouchObj () {
	}
	
	/// <summary>
	/// The tagged objects are looked up afresh on each call, so lights added later are included.
	/// </summary>
	public void OnTouchObject () {
		if (cont == 1) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.red;
			}
		}
		else if (cont == 2) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.blue;
			}
		}
		else if (cont == 3) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.green;
			}
		}
		else if (cont == 4) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.yellow;
			}
		}
		else if (cont == 5) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.cyan;
			}
		}
		else if (cont == 6) {
			foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
				tm.light.color = Color.magenta;
			}
		}
		// After magenta, cont goes from 6 to 7 and is reset to 1, so the next call gives red
		// again.
		cont = cont + 1;
		if (cont == 7)
			cont = 1;
	}
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider.
	/// </summary>
	void OnMouseDown () {
		if(isEnabled.Equals(true)){
			if (cont == 1) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.red;
				}
			}
			else if (cont == 2) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.blue;
				}
			}
			else if (cont == 3) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.green;
				}
			}
			else if (cont == 4) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.yellow;
				}
			}
			else if (cont == 5) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.cyan;
				}
			}
			else if (cont == 6) {
				foreach (GameObject tm in GameObject.FindGameObjectsWithTag("LightTag")) {
					tm.light.color = Color.magenta;
				}
			}
			cont = cont + 1;
			if (cont == 7)
				cont = 1;
		}
	}
 }
