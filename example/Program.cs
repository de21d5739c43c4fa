// Does the engine's part: builds a character, starts controlador, then runs one frame a line of
// standard input with the keys the line names, and prints every bone with its world angles.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program {

	public static void Main () {
		GameObject personagem = MontarPersonagem ();
		string linha;
		while ((linha = Console.ReadLine ()) != null) {
			Quadro (personagem, linha);
			Console.WriteLine (Descrever (personagem.transform.FindChild ("metarig")).Trim ());
		}
	}

	public static GameObject MontarPersonagem () {
		GameObject personagem = new GameObject ("personagem");
		Transform cintura = Osso ("cintura", Osso ("metarig", personagem.transform));
		Osso ("espinha", cintura);
		Osso ("canelaDir", Osso ("femurDir", cintura));
		Osso ("femurEsq", cintura);
		personagem.AddComponent<controlador> ();
		personagem.SendMessage ("Start");
		return personagem;
	}

	static Transform Osso (string nome, Transform pai) {
		Transform osso = new GameObject (nome).transform;
		osso.SetParent (pai);
		return osso;
	}

	// One frame: holds the keys the line names (any case; other words are skipped) and calls Update.
	public static void Quadro (GameObject personagem, string linha) {
		List<KeyCode> teclas = new List<KeyCode> ();
		foreach (string palavra in linha.Split ())
			foreach (KeyCode tecla in Enum.GetValues<KeyCode> ())
				if (string.Equals (palavra, tecla.ToString (), StringComparison.OrdinalIgnoreCase))
					teclas.Add (tecla);
		Input.DefinirTeclas (teclas.ToArray ());
		personagem.SendMessage ("Update");
	}

	public static string Descrever (Transform pai) {
		string texto = "";
		foreach (Transform osso in pai)
			texto += osso.gameObject.name + " " + osso.eulerAngles + " " + Descrever (osso);
		return texto;
	}
}
