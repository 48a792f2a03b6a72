using UnityEngine;

public class camera : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Logs the pixel width of this object's camera once, at start.
		print(this.renderer.camera.pixelWidth);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
