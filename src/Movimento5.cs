/*
 * Shows one dish sprite at a fixed spot near the bottom and lets a fast vertical touch swipe that
 * starts on it throw it upward. While in flight the sprite rises, moves back in z and shrinks each
 * frame. Once it passes y 0.6 it snaps back and is scored against the shared baloon state: a
 * matching dish id adds points, combo and a life, and a mismatch costs a life. The shared
 * baloon.lanciato flag blocks a new throw while it is set. After each landing, cambiaimag loads
 * the next dish picture and writes its id into baloon.idpietanze[4].
 */
using UnityEngine;

public class Movimento5 : MonoBehaviour {

	public AudioSource swish;


	private Vector3 posini;

	/// <summary>
	/// World-space point where the latest touch began; it persists across frames, so a later swipe
	/// is tested against where its finger first landed.
	/// </summary>
	private Vector3 transformed;

	public Camera camera;


	/// <summary>
	/// True from the swipe until the dish passes y 0.6; it drives the flight branch in Update.
	/// </summary>
	private bool lanciato;

	/// <summary>
	/// Id of the dish currently shown, set only by cambiaimag and compared with baloon.idgenerale
	/// on landing.
	/// </summary>
	private int idmio;
	/// <summary>
	/// Last sprite this script built with Sprite.Create, kept so it can be destroyed when replaced;
	/// it only ever holds sprites made in cambiaimag.
	/// </summary>
	private Sprite creato;
	private int punteggio=30;
	
	void Start () {

		lanciato = false;

		// Every throw starts here, and the landing branch puts the dish back at this same point.
		transform.position = new Vector3 (0, -3.6f, 1);
		transform.localScale = new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
		posini = new Vector3 (0, -4+renderer.bounds.size.y/2, 1);

		// Slot 4 of baloon.idpietanze holds this dish's id; loading it sets both the picture and
		// idmio.
		cambiaimag(baloon.idpietanze[4]);

	}
	
	// Update is called once per frame
	void Update () {

		// Only the first touch is read; its start point is stored in world space for the hit test
		// below.
		if (Input.touchCount>0) {
			if (Input.GetTouch(0).phase==TouchPhase.Began) {
				transformed = camera.ScreenToWorldPoint (new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y));
			}
		}
			


		if (Input.touchCount>0) {

			if (Input.GetTouch(0).phase!=TouchPhase.Began) {
					// Swipe speed is the vertical touch movement in pixels divided by the frame
					// time: 20 px in 0.016 s gives 1250 and launches, while 10 px gives 625 and
					// does not. Because of the absolute value, a downward swipe counts too.
					if ( Mathf.Abs(Input.GetTouch(0).deltaPosition.y)/Input.GetTouch(0).deltaTime>=1000) {

						// The start point must fall within the sprite's horizontal bounds and
						// within its vertical bounds widened by one world unit above and below, so
						// a touch just off the dish still counts.
						if (transformed.x>renderer.bounds.min.x) {
							if (transformed.x<=renderer.bounds.max.x) {
								if (transformed.y>renderer.bounds.min.y-1){
									if (transformed.y<=renderer.bounds.max.y+1) {
										// A throw starts only while the shared flag is clear;
										// setting it here keeps it set until this dish lands.
										if (!baloon.lanciato) {

											lanciato=true;
											baloon.lanciato=true;

											swish.Play ();

										}
									}
								}
							}
						}



					}
			}
		}
			
		



			
		if (lanciato) {

			// In flight, y rises 8.5 units per second, z grows 0.1 per frame, so the depth reached
			// depends on frame rate, and scale drops 0.5 per second. Going from -3.6 to past 0.6
			// takes about 4.2 / 8.5 ≈ 0.49 s, so the scale falls from 0.3 to roughly 0.05 and
			// stays positive.
			if (transform.position.y<=0.6f) {
				
				transform.position= new Vector3(0,transform.position.y + 8.5f*Time.deltaTime, transform.position.z + 0.1f);
				transform.localScale=new Vector3(transform.localScale.x - Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.y - Var.FOOD_SCALE_LANCIATO*Time.deltaTime,transform.localScale.z );	

			
			}else {

				// On landing, scale and position go back to their Start values before the result
				// is applied.
				transform.localScale=new Vector3(Var.FOOD_SCALE, Var.FOOD_SCALE,1);


				transform.position = new Vector3(0, -3.6f, 1);


				// It counts as a hit when the dish shown matches the dish id held in baloon.
				if (idmio == baloon.idgenerale) {

					// Points are moltiplicatore × (10 + 100 / (maxattuale + timer)), truncated by
					// the int cast. With float values moltiplicatore 2, maxattuale 3 and timer 2,
					// this gives 2 × (10 + 20) = 60. The same amount is computed again for the
					// fading display.
					Controllo_Punteggio.punteggio += (int)((baloon.moltiplicatore)* (10+100*(1/(baloon.maxattuale+baloon.timer))));
					Controllo_Punteggio_Fading.fadingpunt=(int)((baloon.moltiplicatore)* (10+100*(1/(baloon.maxattuale+baloon.timer))));
					Controllo_Punteggio_Fading.go=true;
					baloon.combo++;
					// The pulse flag is raised only when the combo reaches exactly 5, 12 or 22.
					if(baloon.combo==5||baloon.combo==12||baloon.combo==22){
						Controllo_Punteggio.pulse =true;
					}
					baloon.guadagnavita();

					// The timer goes back to maxattuale, and stato 1 marks a hit; stato 2 below
					// marks a miss.
					baloon.timer=baloon.maxattuale;
					baloon.stato=1;

				
				} else {

				
					// On a miss, the device vibrates, one life is lost and the combo restarts at
					// zero.
					Handheld.Vibrate();

					baloon.vite--;
					baloon.stato=2;
					baloon.combo=0;
				

				}


				// The next dish id comes from baloon.controlla(). The picture is swapped before
				// the flags are cleared, so the new dish is in place by the time a new throw can
				// start.
				cambiaimag ( baloon.controlla() );
				

				lanciato=false;
				// Clearing the shared flag lets a new throw start, and reset is raised in baloon's
				// shared state.
				baloon.reset =true;
				baloon.lanciato=false;

			}


		}


		


	}



	/// <summary>
	/// Replaces the sprite with one built from the Resources texture named by the id's decimal
	/// digits, keeping the current sprite's rect and a centred pivot, so each texture must cover
	/// that rect. Ids outside 1–47 leave the picture as it is, but the id is still recorded at the
	/// end.
	/// </summary>
	void cambiaimag(int id){

		// Kept to tell whether a new sprite was made and, if so, whether the old one came from
		// this method.
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch (id){
			
			case 1:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("1"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 2:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("2"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 3:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("3"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 4:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("4"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 5:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("5"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 6:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("6"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 7:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("7"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 8:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("8"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 9:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("9"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 10:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("10"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 11:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("11"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 12:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("12"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 13:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("13"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 14:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("14"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 15:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("15"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 16:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("16"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 17:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("17"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 18:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("18"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
			
			case 19:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("19"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 20:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("20"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 21:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("21"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 22:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("22"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 23:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("23"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 24:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("24"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 25:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("25"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 26:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("26"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 27:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("27"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 28:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("28"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 29:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("29"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 30:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("30"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 31:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("31"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 32:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("32"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 33:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("33"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 34:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("34"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 35:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("35"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 36:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("36"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 37:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("37"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 38:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("38"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 39:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("39"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 40:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("40"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 41:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("41"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 42:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("42"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 43:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("43"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			
			case 44:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("44"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 45:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("45"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 46:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("46"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;
				
			case 47:	
				
				GetComponent<SpriteRenderer>().sprite = Sprite.Create ((Texture2D)Resources.Load("47"), GetComponent<SpriteRenderer>().sprite.rect , new Vector2(0.5f, 0.5f));
				break;

			}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// Only sprites built by this method are destroyed; a sprite assigned in the editor is
			// left untouched.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
					
			
			// Recorded even when no case matched, so idmio and slot 4 can name a dish whose
			// picture did not change.
			idmio = id;

			baloon.idpietanze [4] = id;
		
		
	}
}
