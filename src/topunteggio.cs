/*
 * Loads the "punteggio" scene when a left click, turned into a world point by the assigned camera,
 * falls inside this object's renderer bounds.
 */
using UnityEngine;

public class topunteggio : MonoBehaviour {

	private Vector3 transformed;
	public Camera camera;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

				if (Input.GetMouseButtonDown (0)) {
			transformed = camera.ScreenToWorldPoint (Input.mousePosition);
				}
				// The bounds exclude their min edges and include their max edges.
				if (transformed.x > this.renderer.bounds.min.x)
						if (transformed.x <= this.renderer.bounds.max.x)
								if (transformed.y > this.renderer.bounds.min.y)
										if (transformed.y <= this.renderer.bounds.max.y)
												if (Input.GetMouseButtonDown (0)) {
														Application.LoadLevel ("punteggio");
												}
	}
}
