/*
 * Escape quits, and a left click within the renderer bounds plays pop, then loads "menu" unless
 * Salvataggio_OnLine.insave is set.
 */
using UnityEngine;

public class tomenu : MonoBehaviour {
	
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
		if (transformed.x > this.renderer.bounds.min.x)
			if (transformed.x <= this.renderer.bounds.max.x)
				if (transformed.y > this.renderer.bounds.min.y)
					if (transformed.y <= this.renderer.bounds.max.y)
						if (Input.GetMouseButtonDown (0)) {
							pop.Play();
							// While insave is set the sound still plays but the scene stays.
							if (!Salvataggio_OnLine.insave){
							Application.LoadLevel("menu");
							}
						}
	}
}
