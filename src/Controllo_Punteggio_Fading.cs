using UnityEngine;

/// <summary>
/// The floating label of the points just won: when go is set it shows +fadingpunt, fades out over
/// a second and then hides.
/// </summary>
public class Controllo_Punteggio_Fading : MonoBehaviour {

	public static int fadingpunt;
	public static bool go;

	private float tempo;

	// Use this for initialization
	void Start () {
		guiText.text = "";
	}
	
	// Update is called once per frame
	void Update () {

		if (go) {
			guiText.text = "+" + fadingpunt;
			tempo = 1f;
			go = false;
		}

		if (tempo > 0) {
			tempo -= Time.deltaTime;
			guiText.color = new Color (1, 1, 1, tempo);
			if (tempo <= 0)
				guiText.text = "";
		}
	
	}
}
