using UnityEngine;

public class gameoverEntrata : MonoBehaviour {

	public static bool passed=true;

	public GameObject pub;
	public AudioSource theme;

	// Use this for initialization
	void Start () {
		theme.Play ();
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows pub once each time passed is set, then clears the flag.
		if (passed) {
			pub.SetActive (true);
			passed=false;
		}
	
	}
}
