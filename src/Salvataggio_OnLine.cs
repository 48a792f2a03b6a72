/*
 * A tap on this object's bounds plays a sound and reports the stored top score to the Social
 * leaderboard, signing the user in first when needed. After a successful report, the play and menu
 * objects are activated. The static insave flag is raised after a successful sign-in and cleared
 * by a one-second countdown in Update.
 */
using UnityEngine;

public class Salvataggio_OnLine : MonoBehaviour {

	private Vector3 transformed;

	public Camera camera;
	
	public int punteggiodasalvare;

	public AudioSource pop;

	
	public static bool insave=false;
	public float timersalvataggio=1f;

	public GameObject play;
	public GameObject menu;


	// Use this for initialization
	void Start () {
	
				
	}
	
	// Update is called once per frame
	void Update () {

		if (insave) {

						timersalvataggio-=Time.deltaTime;

						if (timersalvataggio<=0){

								insave=false;
								timersalvataggio=1f;

						}
				}

		// The click point persists across frames, but the bounds test below acts only on the frame
		// the button goes down.
		if (Input.GetMouseButtonDown(0)){
			
			transformed = camera.ScreenToWorldPoint(Input.mousePosition);	
		}
		
		
		
		if( transformed.x > renderer.bounds.min.x){
			if(transformed.x <= renderer.bounds.max.x){
				if(transformed.y > renderer.bounds.min.y){
					if(transformed.y <= renderer.bounds.max.y){
						
						if (Input.GetMouseButtonDown(0)){

							pop.Play();

							// Either branch sends the saved top entry "1".
							punteggiodasalvare=PlayerPrefs.GetInt("1");

							if (Social.localUser.authenticated){


								Social.ReportScore(punteggiodasalvare, "LEADERBOARD_ID", (bool success2)=>{ 

									if (success2){

										play.SetActive(true);
										menu.SetActive(true);

									}

								});

							
							}else{
								
								Social.localUser.Authenticate((bool success)=>{
									
									if (success){
										
										insave=true;
										Social.ReportScore(punteggiodasalvare, "LEADERBOARD_ID", (bool success2)=>{ 
											
											if (success2){

												play.SetActive(true);
												menu.SetActive(true);
												
											}
											
										});
										
										
									}

									
								});
								

							}

						}
					}
				}
			}
		}


	}
}
