using UnityEngine;

public class Var : MonoBehaviour {

	 
	public static bool online;

	/// <summary>
	/// Plate placement counter used by Piatto_Vuoto, cycling from 1 to 5.
	/// </summary>
	public static int conteggio;

	public static readonly float FOOD_SCALE = 0.3f;

	public static readonly float PLATE_SCALE = 0.45f;

	/// <summary>
	/// Shrink rate per second while a food item is in flight.
	/// </summary>
	public static readonly float FOOD_SCALE_LANCIATO = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
