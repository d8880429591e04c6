using UnityEngine;

/// <summary>
/// On SqlObje beside baglanti_saglayici. Once online, connected and registered, it marks the
/// player online and sets ic_sayac to 1, once; exp_sistem waits for that.
/// </summary>
public class anamenu_veri_kontrolleri : MonoBehaviour {

	public int ic_sayac;

	baglanti_saglayici bs;

	void Start () {
		bs = GetComponent<baglanti_saglayici>();
	}

	void Update () {
		if(ic_sayac==0 && bs.internet_durumu && bs.baglanti_saglanti && bs.kullanici_kayitli)
		{
			ic_sayac = 1;
			bs.online_durumu(1);
		}
	}
}
