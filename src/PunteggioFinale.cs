using UnityEngine;

/// <summary>
/// Redraws the final score each frame with leading spaces for alignment.
/// </summary>
public class PunteggioFinale : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		guiText.text = "   " + Controllo_Punteggio.punteggio;
	
	}
}
