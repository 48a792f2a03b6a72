using UnityEngine;

/// <summary>
/// Font size is one sixth of the screen width, recomputed every frame to follow rotation.
/// </summary>
public class Size_GameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
			guiText.fontSize=Screen.width/6;
	
	}
}
