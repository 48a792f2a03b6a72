using UnityEngine;

/// <summary>
/// Bobs the object up and down by 0.05 units around its starting position, about 0.64 cycles per
/// second.
/// </summary>
public class Ondulazione : MonoBehaviour {

	 public Vector3 basee;

	private float tempo;

	public float prova;
	
	// Use this for initialization
	void Start () {
	
		// The base is taken once at Start, so later moves of the object are overwritten.
		basee=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
	}
	
	// Update is called once per frame
	void Update () {

		tempo+=Time.deltaTime;

		transform.position = new Vector3 (basee.x, basee.y + 0.05f * Mathf.Sin(tempo*4), transform.position.z);
	
	}
}
