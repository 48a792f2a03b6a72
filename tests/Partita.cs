using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

// One game, played through the host program as a user types its commands, in a folder of its own.
public sealed class Partita : IDisposable {

	readonly Process player;
	public readonly string cartella = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
	/// <summary>What the last command printed.</summary>
	public string uscita;

	public Partita (string playerPrefs = "") {
		Directory.CreateDirectory (cartella);
		File.WriteAllText (Path.Combine (cartella, "PlayerPrefs.txt"), playerPrefs);
		ProcessStartInfo info = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "Player.dll")) {
			WorkingDirectory = cartella,
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		player = Process.Start (info);
		uscita = Leggi ();
	}

	public string Comando (string comando) {
		player.StandardInput.WriteLine (comando);
		return uscita = Leggi ();
	}

	// The printout ends at an empty line.
	string Leggi () {
		StringBuilder testo = new StringBuilder ();
		string riga;
		while ((riga = player.StandardOutput.ReadLine ()) != null && riga != "")
			testo.AppendLine (riga);
		return testo.ToString ();
	}

	public bool Mostra (string nome) {
		return Regex.IsMatch (uscita, "^  " + nome + "( |$)", RegexOptions.Multiline);
	}

	public string Sprite (string nome) {
		return Regex.Match (uscita, "^  " + nome + " sprite=(\\S+)", RegexOptions.Multiline).Groups[1].Value;
	}

	public string Testo (string nome) {
		return Regex.Match (uscita, "^  " + nome + " .*text=\"([^\"]*)\"", RegexOptions.Multiline).Groups[1].Value;
	}

	/// <summary>The plate whose dish the balloon asks for, or one whose dish it doesn't.</summary>
	public string Cibo (bool giusto) {
		return Enumerable.Range (1, 5).Select (i => "Cibo" + i).First (c => (Sprite (c) == Sprite ("Baloon")) == giusto);
	}

	public string PlayerPrefs () {
		return File.ReadAllText (Path.Combine (cartella, "PlayerPrefs.txt"));
	}

	public void Dispose () {
		player.StandardInput.Close ();
		player.WaitForExit ();
		Directory.Delete (cartella, true);
	}
}
