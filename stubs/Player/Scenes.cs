// Stand-in for the game's Unity scenes: builds each of the five scenes on the engine stand-in when
// Application.LoadLevel asks for it, and sets the scripts' public fields to objects of the scene,
// as the editor did. Tapped and thrown objects get a sprite; buttons sit apart from each other.
using UnityEngine;

static class Scenes {

	public static void Register () {
		Engine.levels["menu"] = Menu;
		Engine.levels["prova"] = Prova;
		Engine.levels["gameover"] = GameOver;
		Engine.levels["punteggio"] = Punteggio;
		Engine.levels["Credit"] = Credit;
	}

	static void Menu () {
		Camera cam = MainCamera ();
		cam.gameObject.AddComponent<SpriteRenderer> ();
		cam.gameObject.AddComponent<camera> ();
		// The music plays on awake.
		new GameObject ("Theme").AddComponent<AudioSource> ().Play ();
		Place ("Titolo", 0, 3.5f).AddComponent<Ondulazione> ();
		Gioca (cam, 0, 1);
		Button ("Punteggio", 0, -1.5f).AddComponent<topunteggio> ().camera = cam;
		Button ("Credit", 0, -3.5f).AddComponent<tocredit> ().camera = cam;
	}

	static void Prova () {
		Camera cam = MainCamera ();
		GameObject[] cuori = new GameObject[4];
		for (int i = 0; i < 4; i++)
			cuori[i] = Place ("Cuore" + (i + 1), -8 + i, 4.3f);
		baloon b = Dish ("Baloon", 4, 2).AddComponent<baloon> ();
		b.cuore1 = cuori[0];
		b.cuore2 = cuori[1];
		b.cuore3 = cuori[2];
		b.cuore4 = cuori[3];
		for (int i = 1; i <= 5; i++)
			Place ("Piatto" + i, 0, 0).AddComponent<Piatto_Vuoto> ().camera = cam;
		Cibo<Movimento1> (1, cam);
		Cibo<Movimento2> (2, cam);
		Cibo<Movimento3> (3, cam);
		Cibo<Movimento4> (4, cam);
		Cibo<Movimento5> (5, cam);
		GameObject nipote = Place ("Nipote", -6, 0);
		nipote.AddComponent<Animator> ();
		nipote.AddComponent<AudioSource> ();
		nipote.AddComponent<Controllo_Nipote_animazione> ().fail = new GameObject ("Fail").AddComponent<AudioSource> ();
		GameObject punteggio = Text ("Punteggio", "").gameObject;
		punteggio.AddComponent<Controllo_Punteggio> ();
		punteggio.AddComponent<Size_Punteggio> ();
		Text ("Fading", "").gameObject.AddComponent<Controllo_Punteggio_Fading> ();
	}

	static void GameOver () {
		Camera cam = MainCamera ();
		Text ("GameOver", "Game Over").gameObject.AddComponent<Size_GameOver> ();
		GameObject finale = Text ("PunteggioFinale", "").gameObject;
		finale.AddComponent<PunteggioFinale> ();
		finale.AddComponent<Size_Punteggioo> ();
		// The advert banner: a plain object that the script shows.
		GameObject pub = Place ("Pub", 0, -4.5f);
		pub.SetActive (false);
		gameoverEntrata entrata = new GameObject ("Entrata").AddComponent<gameoverEntrata> ();
		entrata.pub = pub;
		entrata.theme = Sound (entrata);
		// Play and menu appear once the score is reported.
		gioca play = Gioca (cam, -4, -2.5f);
		play.gameObject.SetActive (false);
		tomenu menu = Button ("Menu", 4, -2.5f).AddComponent<tomenu> ();
		menu.camera = cam;
		menu.pop = Sound (menu);
		menu.gameObject.SetActive (false);
		Salvataggio_OnLine salva = Button ("Salva", 0, 0).AddComponent<Salvataggio_OnLine> ();
		salva.camera = cam;
		salva.pop = Sound (salva);
		salva.play = play.gameObject;
		salva.menu = menu.gameObject;
	}

	static void Punteggio () {
		MainCamera ();
		Score score = new GameObject ("Score").AddComponent<Score> ();
		score.text1 = Text ("Punteggio1", "");
		score.text2 = Text ("Punteggio2", "");
		score.text3 = Text ("Punteggio3", "");
		score.text4 = Text ("Punteggio4", "");
		score.text5 = Text ("Punteggio5", "");
	}

	static void Credit () {
		MainCamera ();
		GameObject credits = Text ("Credits", "Credits").gameObject;
		credits.AddComponent<size_credit> ();
		credits.AddComponent<ritornomenu> ();
	}

	static Camera MainCamera () {
		Camera cam = Place ("Main Camera", 0, 0).AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.orthographicSize = 5;
		return cam;
	}

	static GameObject Place (string name, float x, float y) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	// A button: a blank sprite of 3 by 1 units.
	static GameObject Button (string name, float x, float y) {
		GameObject go = Place (name, x, y);
		go.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (300, 100) { name = "blank" }, new Rect (0, 0, 300, 100), new Vector2 (0.5f, 0.5f));
		return go;
	}

	// The play button of the menu and of the game over screen.
	static gioca Gioca (Camera cam, float x, float y) {
		gioca play = Button ("Gioca", x, y).AddComponent<gioca> ();
		play.camera = cam;
		play.pop = Sound (play);
		return play;
	}

	// The dishes and the balloon start on the first placeholder texture.
	static GameObject Dish (string name, float x, float y) {
		GameObject go = Place (name, x, y);
		Texture2D texture = (Texture2D)Resources.Load ("1");
		go.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
		return go;
	}

	// The five dish scripts have the same fields but no common type.
	static void Cibo<T> (int i, Camera cam) where T : MonoBehaviour, new() {
		dynamic m = Dish ("Cibo" + i, 0, 0).AddComponent<T> ();
		m.camera = cam;
		m.swish = Sound (m);
	}

	static GUIText Text (string name, string text) {
		GUIText t = new GameObject (name).AddComponent<GUIText> ();
		t.text = text;
		return t;
	}

	static AudioSource Sound (Component c) {
		return c.gameObject.AddComponent<AudioSource> ();
	}
}
