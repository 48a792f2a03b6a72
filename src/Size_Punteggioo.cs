using UnityEngine;

public class Size_Punteggioo : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

			// Recomputed every frame at a quarter of the screen width.
			guiText.fontSize=Screen.width/4;
	
	}
}
