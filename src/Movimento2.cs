/*
 * Turns this sprite into a dish that the player throws with a fast vertical swipe that starts on
 * it, then scores the throw when it reaches the top of its flight. Start places it at a rest spot
 * left of centre and shows the dish held in baloon.idpietanze[1]. Update records where a touch
 * begins, launches on a later frame of that touch that moves fast enough, then moves and shrinks
 * the sprite each frame. On arrival it compares its dish id with baloon.idgenerale to add score
 * and combo or take a life. It then shows the next dish from baloon.controlla() through
 * cambiaimag. The static flag baloon.lanciato is shared so that a second launch is refused while
 * one is in flight.
 */
using UnityEngine;

public class Movimento2 : MonoBehaviour {
		
		public AudioSource swish;
	/// <summary>
	/// transformed holds the world point where the current touch began, and later touch phases are
	/// tested against it.
	/// </summary>
	private Vector3 posini, transformed;
		public Camera camera;
	/// <summary>
	/// Local in-flight flag, set together with baloon.lanciato and cleared when the throw lands.
	/// </summary>
	private bool lanciato;
	/// <summary>
	/// idmio is the dish id currently shown, set by cambiaimag and compared with baloon.idgenerale
	/// on landing.
	/// </summary>
	private int idmio,punteggio=30;
	/// <summary>
	/// Last sprite made by cambiaimag, kept so it can be destroyed when the next one replaces it.
	/// </summary>
	private Sprite creato;
	private float xmax;
	
	void Start () {
		// Half the visible width in world units. For example, size 5 at aspect 0.5625 gives
		// 2.8125, so the rest x below is -2.8125/2.5 = -1.125.
		xmax=camera.aspect * camera.orthographicSize;
		lanciato=false;
		transform.position = new Vector3(-(xmax/2.5f),-3.6f,1);
		transform.localScale = new Vector3 (Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
		posini = new Vector3 (-(xmax/2.5f), -4+renderer.bounds.size.y/2, 1);
		// Shows the dish in slot 1, and cambiaimag writes the id back into that same slot.
		cambiaimag(baloon.idpietanze[1]);
	}
	
	void Update () {
					
					
					if (Input.touchCount > 0)
						{
								if (Input.GetTouch (0).phase == TouchPhase.Began) {
										
										// Only the start point of the touch is stored, and no
										// launch test is made on the Began frame itself.
										transformed =  camera.ScreenToWorldPoint (new Vector2(Input.GetTouch (0).position.x, Input.GetTouch (0).position.y));
								}
						}

						
			
						
					if (Input.touchCount > 0)
					{
					if (Input.GetTouch (0).phase != TouchPhase.Began)
						{
						// Speed is in screen pixels per second along y only, in either direction.
						// For example, 25 pixels in a 0.02 s frame gives 1250, which launches.
						// With a deltaTime of 0 and any movement, the float division gives
						// infinity, which also passes.
						if(Mathf.Abs(Input.GetTouch(0).deltaPosition.y)/Input.GetTouch(0).deltaTime>=1000){
										
										// The touch must have started inside the sprite's bounds
										// horizontally, with 1 world unit of slack above and
										// below.
										if(transformed.x > renderer.bounds.min.x){
											if(transformed.x <= renderer.bounds.max.x){
												if(transformed.y > renderer.bounds.min.y-1){
													if(transformed.y <= renderer.bounds.max.y+1	)
													if(!baloon.lanciato){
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
				
				if (lanciato) {
						
						// The flight lasts until y passes 0.6. From -3.6 at 8.5 units/s that takes
						// about 4.2/8.5 ≈ 0.49 s, drifting about 0.94 units to the right.
						if(transform.position.y<=0.6){
								transform.position = new Vector3 (transform.position.x + 1.9f*Time.deltaTime, transform.position.y + 8.5f*Time.deltaTime, transform.position.z + 0.1f);
				// Scale falls by FOOD_SCALE_LANCIATO per second on x and y while z is left as is.
				transform.localScale = new Vector3(transform.localScale.x-Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.y-Var.FOOD_SCALE_LANCIATO*Time.deltaTime, transform.localScale.z);
					
			}else{
				// Landing: scale and position are restored before the result is judged, so the
				// dish is back at rest for the next throw.
				transform.localScale = new Vector3(Var.FOOD_SCALE, Var.FOOD_SCALE, 1);
				transform.position = new Vector3 (-(xmax/2.5f),-3.6f,1);
						// A hit means the dish shown matches baloon.idgenerale.
						if(idmio==baloon.idgenerale){
						Controllo_Punteggio.punteggio+=(int)(baloon.moltiplicatore*(10+100*(1f/(baloon.maxattuale+baloon.timer))));
						Controllo_Punteggio_Fading.fadingpunt=(int)(baloon.moltiplicatore*(10+100*(1f/(baloon.maxattuale+baloon.timer))));
						Controllo_Punteggio_Fading.go=true;

						baloon.combo++;
						// The pulse fires only on exactly 5, 12 and 22 consecutive hits.
						if(baloon.combo==5 || baloon.combo==12 || baloon.combo==22){
							Controllo_Punteggio.pulse=true;
						}
						baloon.guadagnavita();
						// A hit refills timer to maxattuale and sets stato to 1.
						baloon.timer=baloon.maxattuale;
						baloon.stato=1;
						}else{
						// A miss vibrates, takes a life, sets stato to 2 and breaks the combo.
						Handheld.Vibrate();
							
							
							baloon.vite--;
							baloon.stato=2;
							baloon.combo=0;
						}
					
						// The next dish is picked only after the result is recorded, and then both
						// flight flags are cleared and baloon.reset is raised.
						cambiaimag(baloon.controlla());
				lanciato=false;
								baloon.reset=true;
								
						baloon.lanciato=false;
								
				}
					
					}
	
	
	}
	
	/// <summary>
	/// Shows the dish with the given id by building a sprite from the texture of that name, and
	/// records the id in idmio and baloon.idpietanze[1].
	/// </summary>
	void cambiaimag(int id){
		Sprite vecchio = GetComponent<SpriteRenderer>().sprite;
		switch(id){
			
		// Each case loads the texture named by its id from Resources and cuts it with the rect of
		// the sprite now shown, with a centred pivot, so every dish texture must fit that rect.
		case 1: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("1"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 2: GetComponent<SpriteRenderer>().sprite =Sprite.Create((Texture2D)Resources.Load ("2"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 3: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("3"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 4: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("4"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 5: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("5"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 6: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("6"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 7: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("7"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 8: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("8"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 9: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("9"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 10: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("10"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 11: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("11"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 12: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("12"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 13: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("13"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 14: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("14"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 15: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("15"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 16: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("16"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 17: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("17"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 18: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("18"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 19: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("19"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 20: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("20"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 21: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("21"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 22: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("22"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 23: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("23"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 24: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("24"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 25: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("25"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 26: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("26"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 27: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("27"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 28: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("28"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 29: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("29"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 30: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("30"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 31: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("31"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 32: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("32"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 33: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("33"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 34: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("34"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 35: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("35"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 36: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("36"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 37: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("37"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 38: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("38"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 39: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("39"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 40: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("40"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 41: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("41"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 42: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("42"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 43: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("43"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 44: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("44"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 45: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("45"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 46: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("46"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		case 47: GetComponent<SpriteRenderer>().sprite = Sprite.Create((Texture2D)Resources.Load ("47"),GetComponent<SpriteRenderer>().sprite.rect,new Vector2(0.5f,0.5f)); break;
		}
		// The sprite built here for the dish before is released once the new one is shown.
		if (GetComponent<SpriteRenderer>().sprite != vecchio) {
			// Only a sprite this method created is destroyed, so the sprite assigned before the
			// first call is kept.
			if (vecchio == creato) Destroy (vecchio);
			creato = GetComponent<SpriteRenderer>().sprite;
		}
		// The id is stored even outside 1–47, where no case matched and the sprite stays as it
		// was, so idmio may then differ from the image shown.
		idmio=id;
		baloon.idpietanze[1]=id;
	}

}
