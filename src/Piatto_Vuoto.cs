/*
 * Each instance takes the next value of the shared Var.conteggio in Start and uses it to pick one
 * of five plate positions along y −3.7. The fifth instance resets the counter, so the next batch
 * starts again at slot 1.
 */
using UnityEngine;

public class Piatto_Vuoto : MonoBehaviour {


	public Camera camera;
	public int cont;

	private float xmax;

	// Use this for initialization
	void Start () {

		Var.conteggio++;

		cont = Var.conteggio;



		xmax = camera.aspect * camera.orthographicSize;
		
		switch (cont){
			
		case 1:	
			
			transform.position = new Vector3(-(xmax/1.2f), -3.7f, 2);
			
			break;

		case 2:	
			
			transform.position = new Vector3(-(xmax/2.5f), -3.7f, 2);
			
			break;

		case 3:	
			
			transform.position = new Vector3(xmax/2.5f, -3.7f, 2);
			
			break;

		case 4:	
			
			transform.position = new Vector3(xmax/1.2f, -3.7f, 2);
			
			break;

		case 5:	
			
			transform.position = new Vector3(0, -3.7f, 2);

			Var.conteggio = 0;
			
			break;

		}

		transform.localScale = new Vector3(Var.PLATE_SCALE,Var.PLATE_SCALE,1);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
