using UnityEngine;

/// <summary>
/// Shows the score of the round on this object's text. When pulse is set the text grows for a
/// moment and then returns to its size.
/// </summary>
public class Controllo_Punteggio : MonoBehaviour {

	public static int punteggio;
	public static bool pulse;

	private int dimensione;
	private float tempopulse;

	// Use this for initialization
	void Start () {
		// The score outlives the scene load from the last round's game over, so a round starts here.
		punteggio = 0;
	}
	
	// Update is called once per frame
	void Update () {

		guiText.text = punteggio.ToString ();

		if (pulse) {
			// The size is taken only when no pulse is running, so it is never a grown one.
			if (tempopulse <= 0)
				dimensione = guiText.fontSize;
			tempopulse = 0.3f;
			pulse = false;
		}

		if (tempopulse > 0) {
			tempopulse -= Time.deltaTime;
			guiText.fontSize = tempopulse > 0 ? dimensione * 3 / 2 : dimensione;
		}
	
	}
}
