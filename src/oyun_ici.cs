/*
 * Writes the pause and settings menu labels once at Start, in Turkish when the "dil" preference is
 * 1 and in English otherwise; dil_kontrol is public, so it can be called again to relabel after
 * the preference changes.
 */
using UnityEngine;
using UnityEngine.UI;


public class oyun_ici : MonoBehaviour {

	public Text duraklat_menu_baslik;
	public Text devam_et;
	public Text yeniden;
	public Text ayar;
	public Text cikis;
	public Text evet;
	public Text hayir;
	public Text kaydet;
	public Text cikis_1;

	public Text ayar_karakter_kamera;
	public Text ayar_karakter_tank;
	public Text dil;

	public int dilkodu;

	void Start () {
		dil_kontrol();
	}
	
	
	void Update () {
		
	}

	public void dil_kontrol()
	{
		// GetInt returns 0 for a missing key, so a player who never chose a language sees English.
		dilkodu = PlayerPrefs.GetInt("dil");
		if(dilkodu==1)
		{
			duraklat_menu_baslik.text = "DURAKLAT MENÜ";
			devam_et.text = "DEVAM ET";
			yeniden.text = "YENİDEN OYNA";
			ayar.text = "AYARLAR";
			cikis.text = "ÇIKIŞ";
			cikis_1.text = "ÇIKIŞ";
			evet.text = "EVET";
			hayir.text = "HAYIR";
			kaydet.text = "KAYDET";
			ayar_karakter_kamera.text = "KARAKTER\nKAMERA\nHASSASİYET : ";
			ayar_karakter_tank.text = "TANK\nKAMERA\nHASSASİYET : ";
			dil.text = "DİL : ";

		}
		else{
			duraklat_menu_baslik.text = "PAUSE MENU";
			devam_et.text = "CONTUNE";
			yeniden.text = "PLAY AGAIN";
			ayar.text = "SETTINGS";
			cikis.text = "EXIT";
			cikis_1.text = "EXIT";
			evet.text = "YES";
			hayir.text = "NO";
			kaydet.text = "SAVE";
			ayar_karakter_kamera.text = "CHARACTER\nCAMERA\nSENSITIVITY : ";
			ayar_karakter_tank.text = "TANK\nCAMERA\nSENSITIVITY : ";
			dil.text = "LANGUAGE :";
		}
	}

}
