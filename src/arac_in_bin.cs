/*
 * Switches the player between walking on foot and driving the tank. A trigger around the vehicle
 * shows the enter button only while an object tagged "Player" is inside it. The two button
 * handlers mirror each other, toggling the tank controller, cameras, canvases and exhaust, and
 * Start sets up the on-foot state.
 */
using UnityEngine;
using UnityEngine.UI;

public class arac_in_bin : MonoBehaviour {

	public GameObject Tank; 
	public RTCTankController tank_kod;

	public GameObject fps_canvas;
	public GameObject RTCcanvas;
	public GameObject player;
	public GameObject tank_kamera;
	public Button araca_bin;
	public Transform inis_obje;
	public bool araca_dokundu = false;
	bool tankta = false;
	public GameObject RTCExhaust;

	// Use this for initialization
	void Start () {
		(Tank.GetComponent ("RTCTankController") as MonoBehaviour).enabled = false;
		player.SetActive (true);
		fps_canvas.SetActive (true);
		tank_kamera.SetActive (false);
		RTCcanvas.SetActive (false);
		araca_bin.gameObject.SetActive (false);
		RTCExhaust.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider temas)
	{
		if (temas.gameObject.tag == "Player") 
		{
			araca_dokundu = true;
			araca_bin.gameObject.SetActive(true);
		}

	}

	void OnTriggerExit(Collider temas)
	{
		if (temas.gameObject.tag == "Player") 
		{
			araca_dokundu = false;
			araca_bin.gameObject.SetActive(false);
		}
		
	}

	public void tanka_bin_bt(){
		(Tank.GetComponent ("RTCTankController") as MonoBehaviour).enabled = true;
		tank_kod.KillOrStartEngine ();
		// The engine flag is set explicitly after the toggle call: true here and false on exit.
		tank_kod.engineRunning = true;
		player.SetActive (false);
		fps_canvas.SetActive (false);
		tank_kamera.SetActive (true);
		RTCcanvas.SetActive (true);
		araca_bin.gameObject.SetActive (false);
		tankta = true;
		RTCExhaust.SetActive (true);
	}

	public void tanktan_in_bt(){
		tank_kod.KillOrStartEngine ();
		tank_kod.engineRunning = false;
		(Tank.GetComponent ("RTCTankController") as MonoBehaviour).enabled = false;
		// Unparenting first keeps the player from moving with the tank once it is placed at
		// inis_obje.
		player.transform.parent = null;
		player.transform.position = inis_obje.position;
		player.SetActive (true);
		// Only the Y Euler angle is sent, so the player turns to face the exit point's heading.
		player.SendMessage ("SetRotation", inis_obje.transform.rotation.eulerAngles.y);
		fps_canvas.SetActive (true);
		tank_kamera.SetActive (false);
		RTCcanvas.SetActive (false);
		tankta = false;
		RTCExhaust.SetActive (false);
	}
}
