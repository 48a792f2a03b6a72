using UnityEngine;

public class ritornomenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

				// Any tap or Escape returns to the menu.
				if (Input.GetMouseButtonDown (0)) { 
						Application.LoadLevel ("menu");
				
				}
				else if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("menu");}
				}
}
