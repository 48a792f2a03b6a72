using UnityEngine;

public class size_credit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Font size follows the screen width and is recomputed every frame. For example, 720 px
		// gives 60 by integer division.
		this.guiText.fontSize = Screen.width / 12;
		}
}
