using UnityEngine;

public class ana_gorev_tank_hedef : MonoBehaviour {

	ana_tank_gorevi atg;
	Collider box_collider;
	public bool dokundu;
	// Use this for initialization
	void Start () {
		atg=GameObject.Find("Kod Obje").GetComponent<ana_tank_gorevi>();
		box_collider=GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		if(other.CompareTag("tank_mermi")){
			dokundu=true;
			// Disabling the collider stops later shells from triggering again, so hedef_kontrol
			// runs once per target.
			box_collider.enabled=false;
			atg.hedef_kontrol();
		}
	}
}
