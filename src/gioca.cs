/*
 * Menu button: Escape quits, and a left click inside the renderer bounds plays pop; unless
 * Salvataggio_OnLine.insave is set, it also destroys the "Theme" object and loads "prova".
 */
using UnityEngine;
using GooglePlayGames;

public class gioca : MonoBehaviour {

	private Vector3 transformed;
	public Camera camera;
	public AudioSource pop;

	// Use this for initialization
	void Start () {
		}
	
	// Update is called once per frame
	void Update () {	


		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();}

		if (Input.GetMouseButtonDown (0)) {
						transformed = camera.ScreenToWorldPoint (Input.mousePosition);
				}
		// The click point is kept between frames, so the last GetMouseButtonDown check limits the
		// action to the frame of the click.
		if (transformed.x > this.renderer.bounds.min.x)
						if (transformed.x <= this.renderer.bounds.max.x)
								if (transformed.y > this.renderer.bounds.min.y)
										if (transformed.y <= this.renderer.bounds.max.y)
												if (Input.GetMouseButtonDown (0)) {
														pop.Play ();
														if (!Salvataggio_OnLine.insave) {
																Destroy (GameObject.Find ("Theme"));
																Application.LoadLevel ("prova");
														}
												}
	}
}
