// Stand-in for the Unity engine, which cannot run here: only the members that controlador and the
// example call. Angles add up along the parents instead of composing rotations; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { Space, W, S, Q, A, E, D }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {z})"); }
	}

	public static class Debug {
		public static void Log (object mensagem) { Console.WriteLine (mensagem); }
		public static void LogError (object mensagem) { Console.Error.WriteLine (mensagem); }
	}

	public static class Input {
		static HashSet<KeyCode> seguradas = new HashSet<KeyCode> (), anteriores = seguradas;

		// The host calls this before each frame with the keys held in that frame.
		public static void DefinirTeclas (params KeyCode[] teclas) {
			anteriores = seguradas;
			seguradas = new HashSet<KeyCode> (teclas);
		}

		public static bool GetKey (KeyCode tecla) { return seguradas.Contains (tecla); }
		public static bool GetKeyDown (KeyCode tecla) { return seguradas.Contains (tecla) && !anteriores.Contains (tecla); }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		public static void print (object mensagem) { Debug.Log (mensagem); }
	}

	public class GameObject {
		public string name;
		public readonly Transform transform;
		private readonly List<Component> componentes = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public T AddComponent<T> () where T : Component, new() {
			T componente = new T { gameObject = this };
			componentes.Add (componente);
			return componente;
		}

		// Calls the method of that name on every component, private ones too, as the engine calls Start and Update.
		public void SendMessage (string metodo) {
			foreach (Component componente in componentes)
				componente.GetType ().GetMethod (metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (componente, null);
		}
	}

	public class Transform : Component, IEnumerable {
		private Transform pai;
		private readonly List<Transform> filhos = new List<Transform> ();
		public Vector3 position;
		public Vector3 localEulerAngles;

		private Vector3 angulosPai { get { return pai == null ? new Vector3 () : pai.eulerAngles; } }

		public Vector3 eulerAngles {
			get { return angulosPai + localEulerAngles; }
			set { localEulerAngles = value - angulosPai; }
		}

		public void SetParent (Transform novoPai) {
			pai?.filhos.Remove (this);
			pai = novoPai;
			novoPai.filhos.Add (this);
		}

		public Transform FindChild (string nome) { return filhos.Find (filho => filho.gameObject.name == nome); }

		public IEnumerator GetEnumerator () { return filhos.GetEnumerator (); }
	}
}
