/*
 * Drives one throwable dish sprite on a touch screen. A fast vertical swipe that starts on or near
 * the sprite launches it; it then flies up and left while shrinking, and once it passes a set
 * height it snaps back and is scored. A throw can only begin while the shared baloon.lanciato flag
 * is false, and the flag is cleared again when the flight ends. On landing, the dish id in idmio
 * is compared with baloon.idgenerale to either add points and combo or take a life. Then
 * cambiaimag swaps in the id returned by baloon.controlla, which is kept both in idmio and in slot
 * 3 of baloon.idpietanze.
 */
using UnityEngine;

public class Movimento4 : MonoBehaviour {

	public AudioSource swish;
	private Vector3 posini;
	/// <summary>
	/// World-space point where the current touch began; later frames of the same touch test this
	/// point against the sprite bounds, not the finger's present position.
	/// </summary>
	private Vector3 transformed;
	
	public Camera camera;
	/// <summary>
	/// True from launch until the flight passes y 0.6; while it is set, Update moves the sprite
	/// each frame.
	/// </summary>
	private bool lanciato;
	/// <summary>
	/// Dish id last passed to cambiaimag, compared with baloon.idgenerale when a throw ends.
	/// </summary>
	private int idmio;
	/// <summary>
	/// Last sprite made by Sprite.Create in cambiaimag; only this one is destroyed on the next
	/// swap, so a sprite assigned outside this method is left alone.
	/// </summary>
	private Sprite creato;
	private float xmax;
	private int punteggio=30;

	// Use this for initialization
	void Start () {
		// Half the visible width in world units; for example aspect 1.5 and orthographicSize 5
		// give xmax 7.5, putting the rest spot at x 6.25.
		xmax=camera.aspect * camera.orthographicSize;
		lanciato=false;
		transform.position=new Vector3(xmax/1.2f,-3.6f,1);
		transform.localScale = new Vector3(Var.FOOD_SCALE, Var.FOOD_SCALE,1);
		posini=new Vector3(xmax/1.2f,-4+renderer.bounds.size.y/2,1);
		// Shows the dish already stored in slot 3, so the first sprite matches the shared state.
		cambiaimag(baloon.idpietanze[3]);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase==TouchPhase.Began){
				// Only the first touch counts, and its start is converted to world space once, at
				// Began.
				transformed=camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y));
			}
		}
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase!=TouchPhase.Began){
				// Swipe speed in pixels per second along y, up or down: 20 pixels in 0.016 s gives
				// 1250 and launches, while 10 pixels in the same time gives 625 and does not. The
				// test runs on every later frame of the touch, Ended included.
				if(Mathf.Abs(Input.GetTouch(0).deltaPosition.y)/Input.GetTouch(0).deltaTime>=1000){
					// The start point must lie inside the sprite horizontally (left edge excluded)
					// and vertically within one world unit beyond its top or bottom.
					if(transformed.x>renderer.bounds.min.x){
						if(transformed.x<=renderer.bounds.max.x){
							if(transformed.y>renderer.bounds.min.y-1){
								if(transformed.y<=renderer.bounds.max.y+1){
									// Checking and then setting baloon.lanciato means no new
									// launch starts while a throw recorded in that flag is still
									// in flight.
									if(baloon.lanciato==false){
										lanciato=true;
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
		if(lanciato==true){
			// Flight moves 4.8 units/s left and 8.5 units/s up, scaled by frame time, and shrinks
			// by FOOD_SCALE_LANCIATO per second, while z grows by 0.1 per frame rather than per
			// second. From the rest y of -3.6 it covers the 4.2 units to 0.6 in about 0.49 s.
			if(transform.position.y<=0.6f){
				transform.position=new Vector3(transform.position.x - 4.8f * Time.deltaTime, transform.position.y +8.5f*Time.deltaTime, transform.position.z+0.1f);
				transform.localScale = new Vector3(transform.localScale.x - Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.y - Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.z);

			}
			else {
				// Past y 0.6 the throw is over, so scale and position go back to the rest values
				// used in Start.
				transform.localScale = new Vector3(Var.FOOD_SCALE, Var.FOOD_SCALE,1);
				transform.position=new Vector3(xmax/1.2f,-3.6f,1);
				// idmio must be read here, before cambiaimag below overwrites it with the next
				// dish.
				if(idmio==baloon.idgenerale){
					// Points are moltiplicatore*(10+100/(maxattuale+timer)), truncated to int.
					// Taking the terms as floats, moltiplicatore 2 with maxattuale+timer 4 gives
					// 2*(10+25)=70. The same amount is recomputed for the fading display.
					Controllo_Punteggio.punteggio+=(int)(baloon.moltiplicatore*(10+100*(1/(baloon.maxattuale+baloon.timer))));
					Controllo_Punteggio_Fading.fadingpunt=(int)(baloon.moltiplicatore*(10+100*(1/(baloon.maxattuale+baloon.timer))));
					Controllo_Punteggio_Fading.go=true;
					baloon.combo++;
					// The pulse fires only at the exact counts 5, 12 and 22, not at every count
					// beyond them.
					if(baloon.combo==5 || baloon.combo ==12 || baloon.combo ==22)
					{
						Controllo_Punteggio.pulse=true;
					}
					baloon.guadagnavita();
					// A hit refills timer to maxattuale and sets stato 1, whereas a miss below
					// sets stato 2.
					baloon.timer=baloon.maxattuale;
					baloon.stato=1;
				}
				else{
					// Wrong dish: the device vibrates, one life is lost and the combo restarts
					// from zero.
					Handheld.Vibrate();
					baloon.vite--;
					baloon.stato=2;
					baloon.combo=0;
				}
				// The next dish comes from baloon.controlla, and the flags are cleared only after
				// it is shown. baloon.reset is set true and baloon.lanciato released so another
				// launch can begin.
				cambiaimag(baloon.controlla());
				lanciato=false;
				baloon.reset=true;
				baloon.lanciato=false;
			}

		}
	}
	/// <summary>
	/// Swaps the sprite to the texture loaded from Resources under the id's number, for ids 1 to
	/// 47. The new sprite reuses the current sprite's rect with a centre pivot, so every dish is
	/// cut to the same region. Any other id leaves the sprite as it is, yet still becomes idmio and
	/// slot 3.
	/// </summary>
	void cambiaimag(int id)
	{
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch (id) {
		case 1:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("1"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 2:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("2"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 3:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("3"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 4:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("4"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 5:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("5"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 6:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("6"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 7:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("7"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 8:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("8"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 9:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("9"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 10:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("10"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 11:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("11"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 12:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("12"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 13:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("13"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 14:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("14"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 15:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("15"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 16:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("16"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 17:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("17"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 18:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("18"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 19:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("19"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 20:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("20"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 21:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("21"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 22:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("22"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 23:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("23"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 24:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("24"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 25:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("25"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 26:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("26"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 27:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("27"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 28:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("28"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 29:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("29"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 30:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("30"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 31:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("31"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 32:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("32"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 33:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("33"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 34:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("34"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 35:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("35"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 36:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("36"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 37:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("37"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 38:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("38"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 39:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("39"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 40:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("40"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 41:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("41"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 42:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("42"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 43:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("43"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 44:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("44"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 45:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("45"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 46:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("46"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		case 47:
			this.GetComponent<SpriteRenderer> ().sprite = Sprite.Create ((Texture2D)Resources.Load ("47"), GetComponent<SpriteRenderer> ().sprite.rect, new Vector2 (0.5f, 0.5f));
			break;
		default :
			break;
		}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// vecchio is destroyed only when it is creato; on the first swap creato is null, so
			// the starting sprite is kept.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
		idmio=id;
		// Writes the id back to the shared slot that Start reads.
		baloon.idpietanze[3]=id;
	}
}
