using UnityEngine;


/// <summary>
/// Pause events are received but nothing is done with them.
/// </summary>
public class OpenCall : MonoBehaviour {
	
	public bool paused;

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		



	}


	void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			

		}
		
		
	}


}
