/*
 * Controls one throwable dish sprite in a touch game. A fast vertical swipe that begins on the
 * sprite launches it, the sprite climbs and shrinks each frame, and once it passes a set height it
 * snaps back and the throw is scored. Start places the dish and shows the id held in slot 2 of
 * baloon.idpietanze. Update reads touches, moves the dish and settles the throw, while cambiaimag
 * swaps the texture and writes the id back to that slot. Game state is shared through members of
 * baloon, Controllo_Punteggio and Controllo_Punteggio_Fading, and this script launches only while
 * baloon.lanciato is false.
 */
using UnityEngine;

public class Movimento3 : MonoBehaviour
{
	public AudioSource swish;
	Vector3 posini;
	/// <summary>
	/// World-space point where the current touch began; the launch check tests whether this point
	/// lay on the dish.
	/// </summary>
	private Vector3 transformed;
	public Camera camera;
	/// <summary>
	/// True while this dish is in flight; baloon.lanciato is the matching flag that other code also
	/// reads.
	/// </summary>
	bool lanciato;
	/// <summary>
	/// Dish id this object shows, compared with baloon.idgenerale to decide whether a throw hits.
	/// </summary>
	int idmio;
	/// <summary>
	/// Last sprite made by cambiaimag, kept so it can be destroyed when it is replaced.
	/// </summary>
	Sprite creato;
	/// <summary>
	/// Half the view width in world units, from aspect times orthographic size; e.g. size 5 and
	/// aspect 1.5 give 7.5, so the rest x of xmax/2.5 is 3.
	/// </summary>
	float xmax;
	int punteggio = 30;
	/// <summary>
	/// Puts the dish at its rest spot at full scale and loads the image for the id in slot 2.
	/// </summary>
	void Start()
	{
		xmax = camera.aspect * camera.orthographicSize;
		lanciato = false;
		// Update restores this same rest position and scale after every throw, so both places must
		// be changed together.
		transform.position = new Vector3 (xmax/2.5f, -3.6f, 1);
		transform.localScale = new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
		posini = new Vector3 (xmax/2.5f, -4+ renderer.bounds.size.y/2, 1);
		cambiaimag (baloon.idpietanze [2]);
	}
	
	/// <summary>
	/// Each frame records where a touch begins, launches on a fast swipe that started on the dish,
	/// then animates and settles the throw.
	/// </summary>
	void Update ()
	{
		
		
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// Only the Began phase sets the start point, so later phases of the same touch
				// test where the finger first landed, not where it is now.
				transformed = camera.ScreenToWorldPoint (new Vector2 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y));
			}
		}
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase != TouchPhase.Began) {
				// Swipe speed in screen pixels per second along y, up or down alike; e.g. 25
				// pixels moved in 0.02 s is 1250, which passes the 1000 threshold.
				if (Mathf.Abs (Input.GetTouch (0).deltaPosition.y) / Input.GetTouch (0).deltaTime >= 1000) {
					// The start point must lie within the sprite's x range, and within its y range
					// widened by one world unit above and below, so a swipe starting just off the
					// dish still counts.
					if (transformed.x > renderer.bounds.min.x) {
						if (transformed.x <= renderer.bounds.max.x) {
							if (transformed.y > renderer.bounds.min.y - 1) {
								if (transformed.y <= renderer.bounds.max.y + 1) {
									// A launch is refused while baloon.lanciato is set, so more
									// fast moves during a flight do nothing.
									if(baloon.lanciato == false)
									{
										lanciato = true;
										baloon.lanciato=true;
										swish.Play();
									}
								}
							}
						}
					}
				}
			}
		}
		if (lanciato) {
			// Below y 0.6 the dish keeps flying; x and y move per second through Time.deltaTime,
			// but z rises by 0.1 every frame whatever the frame time.
			if (transform.position.y <= 0.6) {
				transform.position = new Vector3 (transform.position.x - 1.9f * Time.deltaTime, transform.position.y + 8.5f * Time.deltaTime, transform.position.z + 0.1f);
				// x and y scale drop by Var.FOOD_SCALE_LANCIATO per second, so the dish grows
				// smaller as it rises.
				transform.localScale = new Vector3 (transform.localScale.x - Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.y - Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.z);
			} else {
				// Past the threshold the dish is put back at rest before scoring, ready for the
				// next throw.
				transform.localScale = new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
				transform.position = new Vector3 (xmax/2.5f, -3.6f, 1);
				// A hit is when this dish's id equals baloon.idgenerale.
				if(idmio == baloon.idgenerale)
				{
					// Points are moltiplicatore × (10 + 100 × (1 / (maxattuale + timer))), cut to
					// int; e.g. a multiplier of 2 and a sum of 1 give 2 × (10 + 100) = 220. The
					// next line works out the same value again for the fading display.
					Controllo_Punteggio.punteggio+= (int)(baloon.moltiplicatore * (10 + 100*(1/ (baloon.maxattuale+baloon.timer) )));
					Controllo_Punteggio_Fading.fadingpunt = (int)(baloon.moltiplicatore*(10 + 100*(1/ (baloon.maxattuale+baloon.timer) )));
					Controllo_Punteggio_Fading.go = true;
					// combo counts hits in a row; reaching exactly 5, 12 or 22 sets the pulse
					// flag.
					baloon.combo++;
					if(baloon.combo == 5 || baloon.combo == 12 || baloon.combo == 22)
						Controllo_Punteggio.pulse = true;
					baloon.guadagnavita();
					// timer goes back to maxattuale, and stato is set to 1 here and to 2 on a
					// miss.
					baloon.timer = baloon.maxattuale;
					baloon.stato=1;
				}else
				{
					// On a miss the phone vibrates, one life is taken, stato becomes 2 and combo
					// is cleared.
					Handheld.Vibrate();
					baloon.vite--;
					baloon.stato=2;
					baloon.combo = 0;
				}
				// After either outcome, baloon.controlla supplies the next dish id to show. Both
				// flight flags are then cleared and baloon.reset is set.
				cambiaimag(baloon.controlla());
				lanciato = false;
				baloon.reset = true;
				baloon.lanciato = false;
			}
		}
	}
	
	
	
	/// <summary>
	/// Shows the dish for id by loading the Resources texture whose name is that id, from 1 to 47,
	/// and cutting a sprite from it with the current sprite's rect and a centred pivot. Any other
	/// id leaves the sprite unchanged but is still stored in idmio and slot 2.
	/// </summary>
	void cambiaimag (int id)
	{
		
		
		// The current sprite is kept so it can be compared and released after the swap.
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch (id) {
		case 1:
			// The cases differ only in the resource name. The rect always comes from the sprite
			// being replaced, so every texture is cut to the same area as the first one.
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("1"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 2:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("2"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 3:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("3"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 4:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("4"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 5:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("5"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 6:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("6"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 7:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("7"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 8:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("8"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 9:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("9"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 10:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("10"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 11:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("11"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 12:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("12"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 13:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("13"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 14:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("14"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 15:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("15"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 16:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("16"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 17:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("17"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 18:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("18"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 19:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("19"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 20:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("20"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 21:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("21"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 22:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("22"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 23:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("23"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 24:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("24"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 25:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("25"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 26:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("26"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 27:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("27"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 28:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("28"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 29:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("29"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 30:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("30"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 31:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("31"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 32:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("32"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 33:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("33"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 34:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("34"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 35:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("35"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 36:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("36"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 37:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("37"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 38:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("38"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 39:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("39"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 40:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("40"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 41:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("41"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 42:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("42"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 43:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("43"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 44:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("44"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 45:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("45"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 46:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("46"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 47:
			GetComponent <SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("47"), GetComponent <SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// creato is null at first, so the sprite the object started with never matches it and
			// is kept.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
		// idmio and slot 2 change together, so the hit check and other readers of idpietanze see
		// the same dish.
		idmio = id;
		baloon.idpietanze [2] = id;
	}

	
}
