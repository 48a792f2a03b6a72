/*
 * Runs one round of a timed dish game. Awake picks five distinct dish ids. Each frame, Update
 * works out the score multiplier from combo and the time allowed per dish from the score, redraws
 * the heart icons from vite, and counts down the timer. When the timer runs out, or another script
 * sets reset, cambiaimag shows a random dish of the five, and a timeout also costs a life. The
 * state sits in static fields so other scripts can read and set it; at zero lives these are reset,
 * salva stores the score in a five-entry PlayerPrefs table and the "gameover" scene loads.
 */
using UnityEngine;

public class baloon : MonoBehaviour {
	
	/// <summary>
	/// Seconds left for the current dish; it is refilled from maxattuale on a timeout or a reset.
	/// </summary>
	public static float timer;
	/// <summary>
	/// Run of successes, read for the multiplier and by guadagnavita; a timeout sets it back to
	/// zero.
	/// </summary>
	public static int combo;
	/// <summary>
	/// Heart icons, shown one per life; cuore1 is the last one still shown as lives fall.
	/// </summary>
	public GameObject cuore1, cuore2, cuore3, cuore4;
	/// <summary>
	/// Recomputed every frame from combo, so a value written from outside lasts only until the next
	/// Update.
	/// </summary>
	public static int moltiplicatore = 1;
	/// <summary>
	/// Seconds allowed per dish, recomputed every frame from the score and used to refill timer.
	/// </summary>
	public static float maxattuale = 4;
	/// <summary>
	/// Id last passed to cambiaimag.
	/// </summary>
	public static int idgenerale;
	/// <summary>
	/// When set, the next Update picks a new dish and refills the timer, then clears the flag so it
	/// acts only once.
	/// </summary>
	public static bool reset;
	/// <summary>
	/// While true the countdown is paused, so no life can be lost by timeout.
	/// </summary>
	public static bool lanciato;
	public static bool giusto;
	/// <summary>
	/// Lives; the heart switch handles 0 to 4, and guadagnavita never raises it past 4.
	/// </summary>
	public static int vite = 3;
	public static int stato;
	/// <summary>
	/// The five distinct dish ids, each from 1 to 47, that one game draws from.
	/// </summary>
	public static int[] idpietanze;
	public float max1 = 4f;
	public float max2 = 3f;
	public float max3 = 2.5f;
	public float max4 = 1f;
	/// <summary>
	/// Last sprite built by cambiaimag, checked at the next swap to decide whether the outgoing
	/// sprite may be destroyed.
	/// </summary>
	Sprite creato;

	/// <summary>
	/// The array is new and all zero, and controlla never returns 0, so each call only has to avoid
	/// the ids already picked before it.
	/// </summary>
	void Awake(){

		idpietanze = new int[5];
		idpietanze[0] = controlla();
		idpietanze[1] = controlla();
		idpietanze[2] = controlla();
		idpietanze[3] = controlla();
		idpietanze[4] = controlla();
	
	
	}


	// Use this for initialization
	void Start () {
		// Statics keep their values across a scene load, so the timing is reset here;
		// Random.Range(0, 5) gives an index from 0 to 4 into the five ids.
		timer = 4;
		maxattuale = 4;
		cambiaimag (idpietanze[Random.Range (0 , 5)]);
	}
	
	// Update is called once per frame
	void Update () {


		// Thresholds: combo 0 gives 1, 5 to 11 gives 2, 12 to 21 gives 3, above 21 gives 4.
		if (combo == 0 && combo<=4) {
				
				moltiplicatore = 1;	
				
				
				
			} else if (combo > 4 && combo <= 11) {
				
				moltiplicatore = 2;
				
				
				
			} else if (combo > 11 && combo <= 21) {
				
				moltiplicatore = 3;
				
				
				
			} else if (combo > 21) {
				
				moltiplicatore = 4;
				
			}


		// The checks run in rising order and each later match overwrites the one before, so the
		// highest threshold reached wins; a score of 2500 passes 300, 1000 and 2000 and ends at 2
		// seconds.
		if(Controllo_Punteggio.punteggio < 300){
			maxattuale = 4f;
		}
		if(Controllo_Punteggio.punteggio >=300 ){
			maxattuale = 3f;
		}
		if(Controllo_Punteggio.punteggio >= 1000){
			maxattuale = 2.5f;
		}
		if(Controllo_Punteggio.punteggio >= 2000){
			maxattuale = 2f;
		}
		if(Controllo_Punteggio.punteggio >= 4000){
			maxattuale = 1.5f;
		}
		if(Controllo_Punteggio.punteggio >= 89000){
			maxattuale = 1f;
		}


		// Shows one heart per life and hides the rest; the switch runs before the countdown below,
		// so a life lost in this frame shows on the next one.
		switch (vite) {
		case 4:
				cuore4.SetActive(true);
				cuore3.SetActive(true);
				cuore2.SetActive(true);
				cuore1.SetActive(true);
			
			break; 
		case 3:
				cuore4.SetActive(false);
				cuore3.SetActive(true);
				cuore2.SetActive(true);
				cuore1.SetActive(true);
			break;
		case 2:
			cuore4.SetActive(false);
			cuore3.SetActive(false);
			cuore2.SetActive(true);
			cuore1.SetActive(true);
			break;
		case 1:
			cuore4.SetActive(false);
			cuore3.SetActive(false);
			cuore2.SetActive(false);
			cuore1.SetActive(true);
			break;
		// At zero lives the shared state is set back for a new game before the game-over scene
		// loads.
		case 0:
			cuore4.SetActive(false);
			cuore3.SetActive(false);
			cuore2.SetActive(false);
			cuore1.SetActive(false);
			// The old ids are cleared first, so controlla only avoids the ids drawn in this pass,
			// not those of the finished game.
			idpietanze[0] = 0;
			idpietanze[1] = 0;
			idpietanze[2] = 0;
			idpietanze[3] = 0;
			idpietanze[4] = 0;
			idpietanze[0] = controlla();
			idpietanze[1] = controlla();
			idpietanze[2] = controlla();
			idpietanze[3] = controlla();
			idpietanze[4] = controlla();
			vite = 3;
			maxattuale = 4f;
			timer = 4f;
			// The score is saved, then the flag that gameoverEntrata reads is set so it shows its
			// pub object once.
			salva();
			gameoverEntrata.passed = true;
			Application.LoadLevel("gameover");
			break;

			 

		}
		// On expiry the dish counts as missed: the timer refills from maxattuale, combo clears,
		// one life is lost and a new random dish of the five appears.
		if(lanciato == false){
			timer -=  Time.deltaTime;
			if(timer <= 0){
				timer = maxattuale;
				combo = 0;	
				vite -=1;
				cambiaimag(idpietanze[Random.Range (0 , 5)]);
			}
		}
		// A reset refills the timer and changes the dish without touching lives or combo.
		if(reset){
			timer = maxattuale;
			cambiaimag(idpietanze[Random.Range (0 , 5)]);
			reset = false;
		}
	
	}

	/// <summary>
	/// Removes one life; the hearts and any game over follow on the next Update.
	/// </summary>
	void perdivita(){
		vite -=1;
	}

	/// <summary>
	/// Adds a life only when combo is exactly 22 and vite is below 4, keeping the four-heart
	/// maximum.
	/// </summary>
	public static void guadagnavita(){
		if (combo == 22 && vite <4){
				vite +=1;
		}

	}
	/// <summary>
	/// Swaps in the texture loaded from Resources under the id's decimal name, keeping the current
	/// sprite's rect and a centred pivot; an id outside 1 to 47 matches no case and leaves the
	/// sprite as it was.
	/// </summary>
	void cambiaimag(int id){
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch(id){
			case 1:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("1") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
				break;
		case 2:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("2") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 3:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("3") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 4:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("4") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 5:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("5") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 6:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("6") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 7:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("7") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 8:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("8") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 9:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("9") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 10:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("10") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 11:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("11") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 12:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("12") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 13:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("13") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 14:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("14") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 15:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("15") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 16:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("16") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 17:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("17") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 18:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("18") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 19:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("19") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 20:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("20") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 21:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("21") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 22:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("22") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 23:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("23") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 24:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("24") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 25:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("25") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 26:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("26") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 27:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("27") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 28:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("28") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 29:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("29") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 30:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("30") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 31:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("31") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 32:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("32") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 33:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("33") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 34:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("34") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 35:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("35") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 36:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("36") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 37:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("37") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 38:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("38") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 39:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("39") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 40:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("40") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 41:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("41") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 42:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("42") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 43:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("43") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 44:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("44") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 45:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("45") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 46:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("46") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		case 47:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create (Resources.Load("47") as Texture2D, GetComponent <SpriteRenderer> ().sprite.rect, new Vector2(0.5f, 0.5f));
			break;
		}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// On the first swap creato is still null, so the sprite assigned in the scene is never
			// destroyed here.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
		// Stored even when no case matched.
		idgenerale = id;
	}
	/// <summary>
	/// Returns a random id from 1 to 47, since the int overload of Random.Range excludes its upper
	/// bound, that is not among the five in idpietanze; with 47 candidates and at most five
	/// excluded, the loop always ends.
	/// </summary>
	public static int controlla(){
		int a = Random.Range(1, 48);
		while (true) {
			a = Random.Range(1, 48);
			if (a != idpietanze[0] && a != idpietanze[1] && a != idpietanze[2] && a != idpietanze[3] && a != idpietanze[4] ){
				break;
			}		
		}
		return a;
	}
	/// <summary>
	/// Inserts the score into a high-score table kept in PlayerPrefs keys "1" (best) to "5". The
	/// nested checks climb from slot 5 to find its place, shift the lower entries down one slot and
	/// drop the old fifth. Missing keys read as 0, a score below slot 5 changes nothing, and a tie
	/// places the new score above the equal one. Example: with 900, 700, 500, 300, 100, a score of
	/// 600 passes 100, 300 and 500 but not 700, so the table becomes 900, 700, 600, 500, 300.
	/// </summary>
	public void salva(){
		
		
		
		//Assegnamento nuovo punteggio
		if (Controllo_Punteggio.punteggio >= PlayerPrefs.GetInt ("5")) {
			if (Controllo_Punteggio.punteggio >= PlayerPrefs.GetInt ("4")) {
				if (Controllo_Punteggio.punteggio >= PlayerPrefs.GetInt ("3")) {
					if (Controllo_Punteggio.punteggio >= PlayerPrefs.GetInt ("2")) {
						if (Controllo_Punteggio.punteggio >= PlayerPrefs.GetInt ("1")) {
							// The score beats every entry, so all five shift down and it takes
							// slot 1.
							PlayerPrefs.SetInt ("5", PlayerPrefs.GetInt ("4"));
							PlayerPrefs.SetInt ("4", PlayerPrefs.GetInt ("3"));
							PlayerPrefs.SetInt ("3", PlayerPrefs.GetInt ("2"));
							PlayerPrefs.SetInt ("2", PlayerPrefs.GetInt ("1"));
							PlayerPrefs.SetInt ("1", Controllo_Punteggio.punteggio);
						
						} else {
							PlayerPrefs.SetInt ("5", PlayerPrefs.GetInt ("4"));
							PlayerPrefs.SetInt ("4", PlayerPrefs.GetInt ("3"));
							PlayerPrefs.SetInt ("3", PlayerPrefs.GetInt ("2"));
							PlayerPrefs.SetInt ("2", Controllo_Punteggio.punteggio);
						}
					} else {
						PlayerPrefs.SetInt ("5", PlayerPrefs.GetInt ("4"));
						PlayerPrefs.SetInt ("4", PlayerPrefs.GetInt ("3"));
						PlayerPrefs.SetInt ("3", Controllo_Punteggio.punteggio);
					}
				} else {
					PlayerPrefs.SetInt ("5", PlayerPrefs.GetInt ("4"));
					PlayerPrefs.SetInt ("4", Controllo_Punteggio.punteggio);
				}
			} else {
				// The score fits only in the last slot and replaces the old fifth.
				PlayerPrefs.SetInt ("5", Controllo_Punteggio.punteggio);
			}
		}
		
	}
	
}
