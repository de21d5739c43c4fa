using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the stand-in's keys and the console run one at a time.
public class ControladorTestes {

	[Fact]
	public void SemMetarigAvisaEPara () {
		StringWriter erros = new StringWriter ();
		Console.SetError (erros);
		GameObject personagem = new GameObject ("personagem");
		personagem.AddComponent<controlador> ();
		personagem.SendMessage ("Start");
		Assert.Equal ("esqueleto nao encontrado!", erros.ToString ().Trim ());
	}

	[Fact]
	public void EspacoPercorreOsOssosEmProfundidadeEVolta () {
		GameObject personagem = Program.MontarPersonagem ();
		StringWriter saida = new StringWriter ();
		Console.SetOut (saida);
		// Space held for two frames selects once; an empty frame lets it go.
		foreach (string linha in ",Space,Space,,Space,,Space,,Space,,Space".Split (','))
			Program.Quadro (personagem, linha);
		Assert.Equal ("espinha5 femurDir5 canelaDir5 femurEsq5 cintura5",
			saida.ToString ().Replace ("Osso selecionado = ", "").Replace (Environment.NewLine, " ").Trim ());
	}

	[Fact]
	public void TeclasGiramSoOOssoSelecionadoUmEixoPorQuadro () {
		GameObject personagem = Program.MontarPersonagem ();
		// Selects femurDir; W wins over Q held with it, then Y = 1 - 2, X = 2 - 1, Z = 1 - 2.
		foreach (string linha in ",Space,,Space,W Q,S,S,Q,Q,A,E,D,D".Split (','))
			Program.Quadro (personagem, linha);
		Assert.Equal ("cintura (0, 0, 0) espinha (0, 0, 0) femurDir (1, -1, -1) canelaDir (1, -1, -1) femurEsq (0, 0, 0) ",
			Program.Descrever (personagem.transform.FindChild ("metarig")));
	}
}
