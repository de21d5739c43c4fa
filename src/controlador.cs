/*
 * Lets a user pose a skeleton at runtime. Start finds the child "metarig" and collects all its
 * descendants into a flat list. Each frame, Space cycles the selected bone, and W/S, Q/A and E/D
 * turn it one degree on Y, X and Z. Other methods swing the head between angle limits and bend leg
 * bones by an increment that grows on each call, with the bending methods sharing dobrarAgulo as
 * their counter. Start must fill the list before Update indexes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class controlador : MonoBehaviour {


	private GameObject esqueleto;
	private GameObject cintura;
	private GameObject espinha;
	private GameObject femurDir;
	private GameObject femurEsq;
	public GameObject canelaDir;
	private GameObject canelaEsq;
	private GameObject peDir;
	private GameObject peEsq;
	private GameObject dedoDir;
	private GameObject dedoEsq;

	/// <summary>
	/// Holds every descendant of metarig, but not metarig itself; ossoSelecionado indexes into it.
	/// </summary>
	private List<GameObject> ossos;
	public GameObject neck;
	public float cabecaX;
	public float cabecaY;
	public float cabecaZ;
	public bool controller;
	public float dobrarAgulo;
	private int ossoSelecionado;


	// Use this for initialization
	void Start () {
		cabecaX = 0;
		cabecaY = 0;
		cabecaZ = 0;
		controller=false;
		dobrarAgulo = 0;

		// FindChild looks only at direct children; if there is no match, Start returns early and
		// ossos stays unassigned.
		Transform novotrans = this.transform.FindChild ("metarig");

		if (novotrans == null)
		{
			Debug.LogError("esqueleto nao encontrado!");
			return;
		}

		esqueleto = novotrans.gameObject;

		ossos = new List<GameObject>();
		AdicionarOssos (esqueleto);

		ossoSelecionado = 0;
	}

	/// <summary>
	/// Depth-first pre-order: each child is added before its own children, so metarig→hips→spine
	/// yields [hips, spine].
	/// </summary>
	private void AdicionarOssos(GameObject osso)
	{

		foreach (Transform child in osso.transform)
		{
			ossos.Add(child.gameObject);
			AdicionarOssos (child.gameObject);
		}

	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Space)) {
			ossoSelecionado++;
			// Wraps to the first bone after the last; with 3 bones the selection runs 0, 1, 2, 0.
			if(ossos.Count<=ossoSelecionado){
				ossoSelecionado=0;
			}
			print ("Osso selecionado = " + ossos[ossoSelecionado].name+ossos.Count);
		}
		// Only one key acts per frame, with W taking priority and D the lowest, and the bone turns
		// one degree for every frame the key is held.
		if (Input.GetKey (KeyCode.W)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(0f,1f,0f));
		} else if (Input.GetKey (KeyCode.S)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(0f,-1f,0f));
		} else if (Input.GetKey (KeyCode.Q)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(1f,0f,0f));
		} else if (Input.GetKey (KeyCode.A)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(-1f,0f,0f));
		} else if (Input.GetKey (KeyCode.E)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(0f,0f,1f));
		} else if (Input.GetKey (KeyCode.D)) {
			giraOsso(ossos[ossoSelecionado],new Vector3(0f,0f,-1f));
		}
	}

	void giraOsso(GameObject osso, Vector3 giro){
		// Works in world-space angles; Unity rebuilds eulerAngles from a quaternion, so read-back
		// values may differ from those written.
		osso.transform.eulerAngles=osso.transform.eulerAngles + giro;
	}

	void Update2 () {

		// The angles are applied before they are stepped, so the neck shows the previous frame's
		// value.
		neck.transform.localEulerAngles = new Vector3 (cabecaX, cabecaY, cabecaZ);

		// Ping-pong: X rises until the +90 clamp flips controller, then falls until the -90 clamp
		// flips it back.
		if (!controller) {
			controller = !RotacionaCabecaX (true);
		} else {
			controller = RotacionaCabecaX(false);
		}
		if (transform.position.y < 10) {
			dobrarPe();
		}

	}

	

	/// <summary>
	/// Returns true while the angle is still moving and false once it is clamped at the limit.
	/// </summary>
	bool RotacionaCabecaX (bool boolAumenta) {
		if (boolAumenta) {
			cabecaX++;
			if (cabecaX >= 90) {
				cabecaX=90;
				return false;
			}
			return true;
		}
		cabecaX--;
		if (cabecaX <= -90) {
			cabecaX=-90;
			return false;
		}
		return true;
		
	}

	void dobrarPernas(){
		if (dobrarAgulo < -4) {
			return;
		}
		// dobrarAgulo falls by 0.1 each call and is added on top of the current angle, so the femur
		// turns faster each frame: -0.1, -0.2, -0.3 degrees and so on.
		dobrarAgulo -= .1f;

		Vector3 angulo = new Vector3 (0f, dobrarAgulo, 0f);
		femurDir.transform.localEulerAngles += angulo;

	}


	void dobrarJoelhos(){
		// Mirror of dobrarPernas: the angle rises by 0.1 each call and turns the right shin,
		// stopping once it exceeds 2.5, which takes about 26 calls from zero.
		if (dobrarAgulo > 2.5) {
			return;
		}
		dobrarAgulo += .1f;
		
		Vector3 angulo = new Vector3 (0f, dobrarAgulo, 0f);
		canelaDir.transform.localEulerAngles += angulo;
		
	}

	/// <summary>
	/// Shares dobrarAgulo with the other bending methods, so their calls all count toward the same
	/// limit.
	/// </summary>
	void dobrarPe(){
		if (dobrarAgulo > 2.5) {
			return;
		}
		dobrarAgulo += .1f;
		Vector3 angulo = new Vector3 (0f, dobrarAgulo, 0f);
		canelaDir.transform.localEulerAngles += angulo;
		
	}
	
	void dobrarDedo(){
		if (dobrarAgulo > 2.5) {
			return;
		}
		dobrarAgulo += .1f;
		Vector3 angulo = new Vector3 (0f, dobrarAgulo, 0f);
		canelaDir.transform.localEulerAngles += angulo;
		// The same increment turns both the shin and the femur.
		femurDir.transform.localEulerAngles += angulo;

	}

	/// <summary>
	/// Same scheme as RotacionaCabecaX, but the limits are +50 going up and -90 going down.
	/// </summary>
	bool RotacionaCabecaY (bool boolAumenta) {
		if (boolAumenta) {
			cabecaY++;
			if (cabecaY >= 50) {
				cabecaY=50;
				return false;
			}
			return true;
		}
		cabecaY--;
		if (cabecaY <= -90) {
			cabecaY=-90;
			return false;
		}
		return true;

	}



}
