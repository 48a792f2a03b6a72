/*
 * Drives a food item the player flicks upward. Start places it at the lower left and shows the
 * dish held in baloon.idpietanze[0]. Update turns a fast vertical swipe that began on the item
 * into a throw, then moves and shrinks the item each frame. When the item lands, the throw scores
 * a hit or costs a life. The shared static state in baloon is both read and written: its lanciato
 * flag stops a new throw while one is in flight, and idgenerale decides whether the thrown dish
 * matches.
 */
using UnityEngine;

public class Movimento1 : MonoBehaviour {
	/// <summary>
	/// transformed holds the world-space point where the current touch began; the swipe test checks
	/// it against the sprite bounds.
	/// </summary>
	Vector3 posini, transformed, size;
	public AudioSource swish;
	public Camera camera;

	/// <summary>
	/// True while this item is flying; baloon.lanciato is the shared copy that is checked before a
	/// new throw may start.
	/// </summary>
	private bool lanciato;
	/// <summary>
	/// Id of the dish now shown, set by cambiaimag and compared with baloon.idgenerale when the
	/// throw ends.
	/// </summary>
	int idmio;
	/// <summary>
	/// The last sprite cambiaimag built, kept so that only sprites made here get destroyed, never
	/// the one the renderer started with.
	/// </summary>
	Sprite creato;
	int punteggio= 30;
	float xmax;
	// Use this for initialization
	void Start () {
		// Half the visible width in world units; with aspect 1.5 and orthographic size 5, xmax is
		// 7.5 and the rest x of -xmax/1.2 is -6.25.
		xmax= camera.aspect *camera.orthographicSize;
		lanciato=false;
		// Rest position: the throw starts from y -3.6, and the same coordinates are restored when
		// it ends.
		transform.position= new Vector3 (-(xmax/1.2f), -3.6f, 1);
		transform.localScale= new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
		posini = new Vector3 (-(xmax/1.2f), -4+renderer.bounds.size.y/2, 1);

		// Shows the dish already held in slot 0 of the shared list instead of drawing a new one;
		// cambiaimag writes the same id back there.
		cambiaimag(baloon.idpietanze[0]);	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape abandons the game: the dish list, lives, maxattuale, timer and score are put back
		// to starting values before the menu scene loads.
		if (Input.GetKeyDown(KeyCode.Escape)){	
			// All five slots are zeroed first, so each controlla call below runs while the later
			// slots still hold 0 rather than ids from the game just left.
			baloon.idpietanze[0]=0;
			baloon.idpietanze[1]=0;
			baloon.idpietanze[2]=0;
			baloon.idpietanze[3]=0;
			baloon.idpietanze[4]=0;
			
			
			baloon.idpietanze[0]=baloon.controlla();
			baloon.idpietanze[1]=baloon.controlla();
			baloon.idpietanze[2]=baloon.controlla();
			baloon.idpietanze[3]=baloon.controlla();
			baloon.idpietanze[4]=baloon.controlla();
			
			baloon.vite=3;
			baloon.maxattuale=4;
			baloon.timer=4;
			
			Controllo_Punteggio.punteggio=0;
			
			gameoverEntrata.passed=true;
			Application.LoadLevel("menu");
		}
		// The point where a touch starts is saved on its first frame; the swipe test on later
		// frames uses that saved point, not where the finger is now.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {	
				transformed = camera.ScreenToWorldPoint (new Vector2 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y));
			}
		}
		if (Input.touchCount > 0) {
			
			if (Input.GetTouch (0).phase != TouchPhase.Began) {
				// Vertical speed in pixels per second from the last frame's movement: 20 pixels in
				// 0.016 s gives 1250 and passes, while 10 pixels gives 625 and does not. Abs lets
				// a downward swipe count too.
				if (Mathf.Abs (Input.GetTouch (0).deltaPosition.y) / Input.GetTouch (0).deltaTime >= 1000) {
					// The swipe must have started over the item: inside its horizontal bounds, and
					// within its vertical bounds widened by one world unit above and below.
					if (transformed.x > renderer.bounds.min.x && transformed.x <= renderer.bounds.max.x) {
						if (transformed.y > renderer.bounds.min.y-1 && transformed.y <= renderer.bounds.max.y+1) {
							// The shared flag blocks a second throw while any item has one in
							// flight; the local and shared flags are raised together.
							if (!baloon.lanciato){
								lanciato=true;
								baloon.lanciato=true;
								swish.Play ();
							}
						}
					}
				}
			}
		}
		if (lanciato == true) {
			// Flight lasts until y rises past 0.6. From -3.6 at 8.5 units per second that takes
			// about 0.49 s, moving x about 2.4 to the right and shrinking the scale by about half
			// of FOOD_SCALE_LANCIATO.
			if (transform.position.y <= 0.6f) {
				transform.position = new Vector3 (transform.position.x + 4.8F * Time.deltaTime, transform.position.y + 8.5f * Time.deltaTime, transform.position.z);
				transform.localScale = new Vector3 (transform.localScale.x - Var.FOOD_SCALE_LANCIATO * Time.deltaTime, transform.localScale.y - Var.FOOD_SCALE_LANCIATO * Time.deltaTime, transform.localScale.z);
			} else {
				// Landed: size and position go back to rest before the result is judged, ready for
				// the next dish.
				transform.localScale = new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
				transform.position = new Vector3 (-(xmax / 1.2f), -3.6f, 1);
				// A hit when the thrown dish id equals the shared idgenerale.
				if (idmio == baloon.idgenerale) {
					// Points depend on moltiplicatore and on maxattuale plus timer; the same
					// expression is computed again for the fading display, so both show one
					// amount.
					Controllo_Punteggio.punteggio = Controllo_Punteggio.punteggio + (int)(baloon.moltiplicatore * (10 + 100 * (1 / (baloon.maxattuale + baloon.timer))));
					Controllo_Punteggio_Fading.fadingpunt = (int)(baloon.moltiplicatore * (10 + 100 * (1 / (baloon.maxattuale + baloon.timer))));
					Controllo_Punteggio_Fading.go = true;
					baloon.combo++;
					// The score display pulses only when the streak reaches exactly 5, 12 or 22.
					if (baloon.combo == 5 || baloon.combo == 12 || baloon.combo == 22) {
						Controllo_Punteggio.pulse = true;
					}
					baloon.guadagnavita ();
					// The countdown is refilled to maxattuale after a hit; stato is set to 1 on a
					// hit and to 2 on a miss.
					baloon.timer = baloon.maxattuale;

					baloon.stato = 1;
				} else {
					// A miss vibrates the device, costs a life and ends the streak.
					Handheld.Vibrate();
					baloon.vite--;
					baloon.stato = 2;
					baloon.combo = 0;
				}


				// A new dish is drawn from controlla and shown. The flags are cleared last, so a
				// new swipe can only start once the next dish is in place.
				cambiaimag (baloon.controlla ());
				lanciato = false;
				baloon.reset = true;
				baloon.lanciato=false;
			}
		}
	}
	/// <summary>
	/// Shows dish id by loading the texture named after it from Resources and building a sprite
	/// with the current sprite's rect and a centred pivot. Only ids 1 to 47 change the sprite; any
	/// other id, such as 0, leaves the image as it was but is still stored in idmio and slot 0.
	/// </summary>
	void cambiaimag (int id){
		// Kept to tell afterwards whether a new sprite replaced it and whether it may be
		// destroyed.
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch(id) {
		      case 1:
			// The new texture is cut with the rect of the sprite now shown, so the texture must
			// cover that rect.
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("1") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 2:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("2") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 3:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("3") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 4:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("4") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 5:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("5") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 6:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("6") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));			               break;
		case 7:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("7") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 8:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("8") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 9:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("9") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 10:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("10") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		
		case 11:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("11") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 12:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("12") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 13:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("13") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));	               break;
		case 14:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("14") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 15:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("15") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 16:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("16") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 17:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("17") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 18:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("18") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 19:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("19") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 20:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("20") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 21:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("21") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 22:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("22") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 23:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("23") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 24:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("24") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 25:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("25") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 26:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("26") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 27:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("27") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 28:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("28") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 29:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("29") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 30:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("30") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 31:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("31") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 32:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("32") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 33:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("33") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 34:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("34") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 35:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("35") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 36:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("36") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 37:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("37") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 38:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("38") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 39:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("39") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 40:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("40") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 41:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("41") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 42:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("42") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 43:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("43") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 44:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("44") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 45:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("45") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 46:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("46") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
		case 47:
			GetComponent<SpriteRenderer>().sprite= Sprite.Create (Resources.Load("47") as Texture2D, GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f,0.5f));		               break;
			
		
		}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// Only a sprite this method built is destroyed; the renderer's first sprite is left
			// alone.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
		// Id and slot 0 are updated even when the switch matched nothing, so the hit test uses
		// this id whatever image is shown.
		idmio= id;
		baloon.idpietanze[0]= id;
	}
}
