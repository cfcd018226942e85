using UnityEngine;

public class TextReceiver : MonoBehaviour {
	

	public string mytext;

	void Start () {
		GetComponent<TextMesh>().text = mytext;
	}
	// Update is called once per frame
	void Update () {
		// SetTextReceived only stores the text, and this frame-by-frame copy displays it.
		GetComponent<TextMesh>().text = mytext;
	}
	
	public void SetTextReceived(string txt)
	{
		mytext = txt;
	}
}
