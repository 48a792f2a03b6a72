/*
 * End-to-end tests that start the host program in a process of its own for each game, type its
 * commands and check the scene listing it prints back. That listing shows the active objects'
 * names, sprite texture names, texts and animator flags, plus the sound, load and leaderboard
 * lines. Each Partita gets a fresh working folder, so its PlayerPrefs.txt holds only the key=value
 * lines the test passes in. Partita.uscita keeps only the last command's printout, so each
 * assertion sees just that command's effect.
 */
using Xunit;

// The jobs of the game, played through the host's scenes and commands.
public class GiocoTests {

	// A round lost by its three timeouts, after one right serve when servi is set.
	static string GameOver (Partita p, bool servi) {
		p.Comando ("tap Gioca");
		if (servi) {
			// Cibo(true) is the plate whose sprite matches the balloon's order, so this is a right
			// serve; the one-second wait lets it land.
			p.Comando ("swipe " + p.Cibo (true));
			p.Comando ("wait 1");
		}
		// The score is read here because the round's Punteggio text is gone once the game over
		// scene loads.
		string punteggio = p.Testo ("Punteggio");
		// Three lives lost at four seconds each make 12 seconds; the extra 0.2 lets the last
		// timeout and the level load take effect.
		p.Comando ("wait 12.2");
		return punteggio;
	}

	[Fact]
	public void GiocaStartsARound () {
		using Partita p = new Partita ();
		Assert.Contains ("sound Gioca", p.Comando ("tap Gioca"));
		Assert.Contains ("scene prova", p.uscita);
		Assert.True (p.Mostra ("Cuore3"));
		Assert.False (p.Mostra ("Cuore4"));
		Assert.Equal ("0", p.Testo ("Punteggio"));
		// Cibo throws when no plate matches the balloon, so this checks that the order is one of
		// the five dishes.
		Assert.Equal (p.Sprite ("Baloon"), p.Sprite (p.Cibo (true)));
	}

	[Fact]
	public void CreditsAndBack () {
		using Partita p = new Partita ();
		Assert.Contains ("scene Credit", p.Comando ("tap Credit"));
		Assert.Equal ("Credits", p.Testo ("Credits"));
		Assert.Contains ("scene menu", p.Comando ("back"));
	}

	[Fact]
	public void HighScoresShowWhatIsSavedAndGoBack () {
		using Partita p = new Partita ("1=900\n2=500\n");
		p.Comando ("tap Punteggio");
		Assert.Contains ("scene punteggio", p.uscita);
		Assert.Equal ("900", p.Testo ("Punteggio1"));
		Assert.Equal ("500", p.Testo ("Punteggio2"));
		Assert.Equal ("0", p.Testo ("Punteggio3"));
		// At 1280 by 720 this is the screen's centre.
		Assert.Contains ("scene menu", p.Comando ("tap 640 360"));
	}

	[Fact]
	public void TheRightDishScoresAndTheBalloonAsksAgain () {
		using Partita p = new Partita ();
		p.Comando ("tap Gioca");
		string ordine = p.Sprite ("Baloon");
		// The swish AudioSource sits on the plate itself, so its sound line carries the plate's
		// name.
		Assert.Contains ("sound " + p.Cibo (true), p.Comando ("swipe " + p.Cibo (true)));
		p.Comando ("wait 0.6");
		Assert.True (int.Parse (p.Testo ("Punteggio")) > 10);
		// The score was 0 before the serve, so the label's points equal the whole score.
		Assert.Equal ("+" + p.Testo ("Punteggio"), p.Testo ("Fading"));
		Assert.NotEqual (ordine, p.Sprite ("Baloon"));
		Assert.Contains ("giusto=True", p.uscita);
		Assert.True (p.Mostra ("Cuore3"));
	}

	[Fact]
	public void AWrongDishCostsALife () {
		using Partita p = new Partita ();
		p.Comando ("tap Gioca");
		p.Comando ("swipe " + p.Cibo (false));
		// By 0.6 seconds the wrong dish has landed.
		Assert.Contains ("vibrate", p.Comando ("wait 0.6"));
		Assert.False (p.Mostra ("Cuore3"));
		Assert.True (p.Mostra ("Cuore2"));
		Assert.Equal ("0", p.Testo ("Punteggio"));
		Assert.Contains ("giusto=False", p.uscita);
	}

	[Fact]
	public void ATimeoutCostsALifeAfterFourSeconds () {
		using Partita p = new Partita ();
		p.Comando ("tap Gioca");
		// 3.9 and then 4.1 seconds in total bracket the four-second timeout.
		p.Comando ("wait 3.9");
		Assert.True (p.Mostra ("Cuore3"));
		p.Comando ("wait 0.2");
		Assert.False (p.Mostra ("Cuore3"));
		Assert.True (p.Mostra ("Cuore2"));
	}

	[Fact]
	public void LosingTheLastLifeShowsAndSavesTheScore () {
		using Partita p = new Partita ();
		string punteggio = GameOver (p, true);
		Assert.Contains ("scene gameover", p.uscita);
		// The final score is printed after three spaces.
		Assert.Equal ("   " + punteggio, p.Testo ("PunteggioFinale"));
		Assert.True (p.Mostra ("Pub"));
		Assert.False (p.Mostra ("Gioca"));
		Assert.Contains ("1=" + punteggio + "\n", p.PlayerPrefs ());
	}

	[Fact]
	public void SalvaSignsInAndReportsTheSavedBest () {
		using Partita p = new Partita ("1=900\n");
		GameOver (p, false);
		p.Comando ("tap Salva");
		Assert.Contains ("signed in", p.uscita);
		Assert.Contains ("leaderboard LEADERBOARD_ID: reported 900", p.uscita);
		Assert.True (p.Mostra ("Gioca"));
		Assert.True (p.Mostra ("Menu"));
	}

	[Fact]
	public void SalvaSignedInAlreadyReportsTheSavedBest () {
		using Partita p = new Partita ("1=900\n");
		GameOver (p, false);
		p.Comando ("tap Salva");
		p.Comando ("wait 1");
		GameOver (p, false);
		p.Comando ("tap Salva");
		// uscita holds only this second Salva's output, so it proves that no new sign-in happened.
		Assert.DoesNotContain ("signed in", p.uscita);
		Assert.Contains ("leaderboard LEADERBOARD_ID: reported 900", p.uscita);
	}

	[Fact]
	public void GiocaAfterGameOverStartsANewRoundFromZero () {
		using Partita p = new Partita ();
		// A served round leaves a non-zero score, so the later "0" shows a real reset.
		Assert.NotEqual ("0", GameOver (p, true));
		p.Comando ("tap Salva");
		// The buttons wait a second after signing in.
		Assert.DoesNotContain ("load level", p.Comando ("tap Gioca"));
		p.Comando ("wait 1");
		Assert.Contains ("scene prova", p.Comando ("tap Gioca"));
		Assert.Equal ("0", p.Testo ("Punteggio"));
		Assert.True (p.Mostra ("Cuore3"));
	}

	[Fact]
	public void MenuAfterGameOver () {
		using Partita p = new Partita ();
		GameOver (p, false);
		p.Comando ("tap Salva");
		p.Comando ("wait 1");
		Assert.Contains ("scene menu", p.Comando ("tap Menu"));
	}

	[Fact]
	public void BackDuringARoundGoesToTheMenuAndResetsTheLives () {
		using Partita p = new Partita ();
		p.Comando ("tap Gioca");
		p.Comando ("wait 4.1");
		Assert.False (p.Mostra ("Cuore3"));
		Assert.Contains ("scene menu", p.Comando ("back"));
		p.Comando ("tap Gioca");
		Assert.True (p.Mostra ("Cuore3"));
	}

	[Fact]
	public void ATapBesideTheButtonsDoesNothing () {
		using Partita p = new Partita ();
		// On the 1280 by 720 screen this is world point (-7.5, -3.6), while the nearest button,
		// Credit, covers x from -1.5 to 1.5 and y from -4 to -3.
		p.Comando ("tap 100 100");
		Assert.Contains ("scene menu", p.uscita);
		Assert.DoesNotContain ("sound", p.uscita);
		Assert.DoesNotContain ("load level", p.uscita);
	}
}
