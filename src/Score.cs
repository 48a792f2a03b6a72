/*
 * Every frame writes the five stored scores under keys "1" to "5" into the text fields, showing 0
 * for a missing key. A click or the Escape key returns to the menu scene.
 */
using UnityEngine;

public class Score : MonoBehaviour {


	public GUIText text1;
	public GUIText text2;
	public GUIText text3;
	public GUIText text4;
	public GUIText text5;

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	

			text1.text=PlayerPrefs.GetInt("1").ToString();
			text2.text=PlayerPrefs.GetInt("2").ToString();
			text3.text=PlayerPrefs.GetInt("3").ToString();
			text4.text=PlayerPrefs.GetInt("4").ToString();
			text5.text=PlayerPrefs.GetInt("5").ToString();

			
			if (Input.GetMouseButtonDown (0)) {
						Application.LoadLevel ("menu");
						
			} else if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.LoadLevel ("menu");
						
			}
			
		


	
	}
}
