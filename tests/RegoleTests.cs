using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The rules a round rests on, called through the scripts on the engine stand-in.
public class RegoleTests {

	public RegoleTests () {
		// Objects left by an earlier test would otherwise still get Start and Update from
		// Engine.Frame.
		Engine.objects.Clear ();
		// A new folder each test, so PlayerPrefs.txt starts empty.
		string cartella = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
		Directory.CreateDirectory (cartella);
		Directory.SetCurrentDirectory (cartella);
	}

	static baloon Baloon () {
		GameObject go = new GameObject ("Baloon");
		// This needs 1.png in the Resources folder beside the build; without it Load gives null
		// and the width read throws.
		Texture2D texture = (Texture2D)Resources.Load ("1");
		go.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
		baloon b = go.AddComponent<baloon> ();
		b.cuore1 = new GameObject ("Cuore1");
		b.cuore2 = new GameObject ("Cuore2");
		b.cuore3 = new GameObject ("Cuore3");
		b.cuore4 = new GameObject ("Cuore4");
		return b;
	}

	static GUIText Testo<T> () where T : MonoBehaviour, new() {
		GameObject go = new GameObject ("Testo");
		GUIText text = go.AddComponent<GUIText> ();
		// The GUIText is added first, so it already exists when AddComponent runs the script's
		// Awake.
		go.AddComponent<T> ();
		return text;
	}

	static void Secondi (float s) {
		// One 1/60-second frame per step, with the count rounded up, so the time covered is never
		// shorter than s.
		for (int i = 0; i < s * 60; i++)
			Engine.Frame (1f / 60);
	}

	static int[] TopFive () {
		return Enumerable.Range (1, 5).Select (i => PlayerPrefs.GetInt (i.ToString ())).ToArray ();
	}

	[Fact]
	public void SalvaInsertsTheScoreIntoTheTopFive () {
		int[] top = { 500, 400, 300, 200, 100 };
		for (int i = 0; i < 5; i++)
			PlayerPrefs.SetInt ((i + 1).ToString (), top[i]);
		baloon b = Baloon ();
		// 350 goes between 400 and 300 and pushes 100 out; then 600 goes on top; 299 is below the
		// lowest, 300, and changes nothing.
		Controllo_Punteggio.punteggio = 350;
		b.salva ();
		Assert.Equal (new[] { 500, 400, 350, 300, 200 }, TopFive ());
		Controllo_Punteggio.punteggio = 600;
		b.salva ();
		Assert.Equal (new[] { 600, 500, 400, 350, 300 }, TopFive ());
		Controllo_Punteggio.punteggio = 299;
		b.salva ();
		Assert.Equal (new[] { 600, 500, 400, 350, 300 }, TopFive ());
	}

	[Fact]
	public void UpdateTakesTheDishTimeFromTheScoreAndTheMultiplierFromTheCombo () {
		Baloon ();
		baloon.vite = 3;
		// No countdown while a dish is in flight.
		baloon.lanciato = true;
		(int punteggio, float secondi)[] tempi = { (299, 4), (300, 3), (1000, 2.5f), (2000, 2), (4000, 1.5f), (89000, 1) };
		// Each frame runs baloon's Update once, which sets maxattuale from the score: 299 still
		// gives 4 seconds, 300 gives 3.
		foreach (var t in tempi) {
			Controllo_Punteggio.punteggio = t.punteggio;
			Engine.Frame (1f / 60);
			Assert.Equal (t.secondi, baloon.maxattuale);
		}
		// A combo of 1 to 4 keeps the multiplier it finds.
		(int combo, int moltiplicatore)[] moltiplicatori = { (0, 1), (4, 1), (5, 2), (11, 2), (12, 3), (21, 3), (22, 4), (3, 4) };
		foreach (var m in moltiplicatori) {
			baloon.combo = m.combo;
			Engine.Frame (1f / 60);
			Assert.Equal (m.moltiplicatore, baloon.moltiplicatore);
		}
		// The flag is static, so leaving it set would stop the countdown in later tests.
		baloon.lanciato = false;
	}

	[Fact]
	public void GuadagnavitaAddsALifeAtCombo22UpToFourLives () {
		baloon.vite = 3;
		baloon.combo = 21;
		baloon.guadagnavita ();
		Assert.Equal (3, baloon.vite);
		baloon.combo = 22;
		baloon.guadagnavita ();
		Assert.Equal (4, baloon.vite);
		baloon.guadagnavita ();
		Assert.Equal (4, baloon.vite);
	}

	[Fact]
	public void ControllaNeverDrawsAnIdAlreadyQueued () {
		// With ids 1 to 5 marked as queued, every draw must fall from 6 to 47.
		baloon.idpietanze = new[] { 1, 2, 3, 4, 5 };
		for (int i = 0; i < 1000; i++)
			Assert.InRange (baloon.controlla (), 6, 47);
	}

	[Fact]
	public void ARoundStartsAtZero () {
		// A score left at 500 by a previous round shows as "0" after the first frame, because
		// Frame runs Start before Update.
		Controllo_Punteggio.punteggio = 500;
		GUIText text = Testo<Controllo_Punteggio> ();
		Engine.Frame (1f / 60);
		Assert.Equal ("0", text.text);
	}

	[Fact]
	public void PulseGrowsTheScoreAndReturnsToTheFirstSize () {
		GUIText text = Testo<Controllo_Punteggio> ();
		// The pulse raises 160 to 240, which is 160 times 3 over 2, for 0.3 seconds; one second
		// later the size is back at 160.
		text.fontSize = 160;
		Controllo_Punteggio.pulse = true;
		Engine.Frame (1f / 60);
		Assert.True (text.fontSize > 160);
		Assert.False (Controllo_Punteggio.pulse);
		Secondi (1);
		Assert.Equal (160, text.fontSize);
	}

	[Fact]
	public void GoShowsThePointsThenHidesThem () {
		GUIText text = Testo<Controllo_Punteggio_Fading> ();
		Controllo_Punteggio_Fading.fadingpunt = 40;
		Controllo_Punteggio_Fading.go = true;
		Engine.Frame (1f / 60);
		Assert.Equal ("+40", text.text);
		Assert.False (Controllo_Punteggio_Fading.go);
		// The alpha falls over one second, and 1.1 seconds passes that, so the text is cleared.
		Secondi (1.1f);
		Assert.Equal ("", text.text);
	}
}
