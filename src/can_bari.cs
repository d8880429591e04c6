using UnityEngine;
using UnityEngine.UI;

public class can_bari : MonoBehaviour {
	public HealthScript hs;
	public Text can_yaz;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Shows 0 once the health component is gone, e.g. after the object is destroyed.
		if (hs != null) {
			can_yaz.text = "" + (int)hs.hitPoints;
		}else{
			can_yaz.text = "0";
		}
	}
}
