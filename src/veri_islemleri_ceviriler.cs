/*
 * Relabels the announcement, info-update and leaderboard screens, including their name, surname,
 * age and phone prompts and their buttons, in Turkish when the "dil" preference is 1 and in
 * English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using MySql.Data;
using MySql.Data.MySqlClient;

public class veri_islemleri_ceviriler : MonoBehaviour
{
	public Text duyuru_goster;
	public Text bilgi_guncelle;
	public Text lider_tablosu;

	public Text internet_panel;

	public Text yukleniyor_bilgi;
	public Text duyuru_panel_bilgi;
	public Text place_isim;
	public Text place_soyisim;
	public Text place_yas;
	public Text place_tel;

	public Text guncelle;

	public Text kapat;
	public Text kapat1;

	private int dilno;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The preference is read and every label rewritten each frame, so a language change shows
		// up on the next frame without any call, at the cost of these assignments on every Update;
		// a missing key reads as 0 and gives English.
		dilno = PlayerPrefs.GetInt("dil");
		if(dilno==1)
		{
			duyuru_goster.text = "DUYURULAR";
			bilgi_guncelle.text = "BİLGİ GÜNCELLE";
			lider_tablosu.text = "LİDERLER";

			internet_panel.text = "İNTERNET BAĞLANTISI OLMADAN BU ÖZELLİKLER KULLANILAMAZ.";

			yukleniyor_bilgi.text = "VERİLER YÜKLENİYOR. LÜTFEN BEKLEYİNİZ...";
			duyuru_panel_bilgi.text = "* Duyuru detayına gitmek için mevcut duyurunun üzerine basın.";
			place_isim.text = "İSİM GİRİNİZ";
			place_soyisim.text = "SOYİSİM GİRİNİZ";
			place_yas.text = "YAŞ GİRİNİZ";
			place_tel.text = "TELEFON NO GİRİNİZ";
			guncelle.text = "GÜNCELLE";
			kapat.text = "KAPAT";
			kapat1.text = "KAPAT";
		}
		else
		{
			duyuru_goster.text = "NOTICE";
			bilgi_guncelle.text = "UPDATE INFO";
			lider_tablosu.text = "LEADERS";

			internet_panel.text = "THESE FEATURES CAN NOT BE USED WITHOUT INTERNET CONNECTION.";

			yukleniyor_bilgi.text = "LOADING THE DATA. PLEASE WAIT...";
			duyuru_panel_bilgi.text = "* Press on the announcement to go to the announcement detail.";
			place_isim.text = "NAME";
			place_soyisim.text = "SURNAME";
			place_yas.text = "AGE";
			place_tel.text = "PHONE NUMBER";
			guncelle.text = "UPDATE";
			kapat.text = "CLOSE";
			kapat1.text = "CLOSE";
		}
	}
}
