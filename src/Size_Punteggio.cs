using UnityEngine;

public class Size_Punteggio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Set once at Start, so a later change in screen width is not followed.
		guiText.fontSize=Screen.width/8;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
