/*
 * Settings screen: Start loads the two camera sensitivities (stored as strings, defaulting to
 * "1"), the FPS and joystick toggles and the language from PlayerPrefs into the UI. kaydet_bt
 * shows an "applying" panel and starts two timers: after 5 s ayar_donus_say writes the values,
 * stops the spinner and has level_kilit_sistemi and oyun_ici on the same GameObject reread them,
 * and after 7 s ayar_donus_say_artibir hides the panel and puts the spinner and message back into
 * their waiting state. A language choice waits in dil_no_gonder until a save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class anamenu_ayar : MonoBehaviour {
	public Slider karakter_kamera_hassasiyet_slider;
	public Slider tank_kamera_hassasiyet_slider;
	public string karakter_hassasiyet_str;
	public string  tank_hassasiyet_str;
	public Text karakter_hiz_yaz;
	public Text tank_hiz_yaz;
	public Toggle fps_toggle_obje;
	public Toggle joystick_toggle_obje;
	public Image ayar_loading;
	public Sprite yukleme_tamam;
	public Sprite yukleniyor;
	bool ayar_donus;
	public Text ayar_bilgi;
	public GameObject uygulaniyor_panel;
	oyun_ici oi;
	public int dil_no_gonder;
	public Text dil_tr;
	public Text dil_en;
	level_kilit_sistemi lks;
	void Start () {
		oi = GetComponent<oyun_ici>();
		lks = GetComponent<level_kilit_sistemi>();
		if (PlayerPrefs.GetString ("kamera_hassasiyet") != string.Empty) {
			karakter_hassasiyet_str = PlayerPrefs.GetString("kamera_hassasiyet");
		}else{
			karakter_hassasiyet_str = "1";
		}
		// float.Parse and the "F2" formatting in kaydet both use the current culture, so the
		// stored text reads back on the same device.
		karakter_kamera_hassasiyet_slider.value = float.Parse(karakter_hassasiyet_str);
		if (PlayerPrefs.GetString ("tank_hassasiyet") != string.Empty) {
			tank_hassasiyet_str = PlayerPrefs.GetString("tank_hassasiyet");
		}else{
			tank_hassasiyet_str = "1";
		}
		tank_kamera_hassasiyet_slider.value = float.Parse (tank_hassasiyet_str);
		ayar_donus = false;
		uygulaniyor_panel.SetActive (false);
		ayar_bilgi.text = string.Empty;
		if (PlayerPrefs.GetInt ("fps_yaz") == 1) {
			fps_toggle_obje.isOn = true;
		}else{
			fps_toggle_obje.isOn = false;
		}
		if (PlayerPrefs.GetInt ("joystick") == 1) {
			joystick_toggle_obje.isOn = true;
		}else{
			joystick_toggle_obje.isOn = false;
		}
		if (PlayerPrefs.GetInt ("dil") == 1) {
			dil_tr.color = Color.green;
			dil_en.color = Color.red;
		}else{
			dil_tr.color = Color.red;
			dil_en.color = Color.green;
		}
	}
	IEnumerator ayar_donus_say (int saniye){
		yield return new WaitForSeconds (saniye);
		// ayar_donus being true stops Update from rotating the spinner.
		ayar_donus = true;
		if (PlayerPrefs.GetInt ("dil") == 1) {
			ayar_bilgi.text = "Ayarlar Kaydedildi.";
		} else {
			ayar_bilgi.text ="Settings Saved.";
		}

		kaydet ();
		ayar_loading.sprite = yukleme_tamam;
		// Resets the rotation so the "done" sprite is shown upright after spinning.
		ayar_loading.transform.rotation = Quaternion.Euler(0,0,0);
	}

	/// <summary>
	/// Runs 2 s after the save and returns the spinner, sprite and message to their waiting state
	/// behind the hidden panel, ready for the next save.
	/// </summary>
	IEnumerator ayar_donus_say_artibir (int saniye){
		yield return new WaitForSeconds (saniye);
		uygulaniyor_panel.SetActive (false);
		ayar_donus = false;
		if (PlayerPrefs.GetInt ("dil") == 1) {
			ayar_bilgi.text = "Ayarlar kaydediliyor... Lütfen bekleyiniz...";
		}else {
			ayar_bilgi.text ="Saving settings ... Please wait ...";
		}
		ayar_loading.sprite = yukleniyor;

	}

	// Update is called once per frame
	void Update () {
		karakter_hiz_yaz.text = karakter_kamera_hassasiyet_slider.value.ToString ("F2");
		tank_hiz_yaz.text = tank_kamera_hassasiyet_slider.value.ToString ("F2");
		if (!ayar_donus) {
			ayar_loading.transform.Rotate (0, 0, 5);
		}

	}
	public void kaydet_bt(){
		Time.timeScale = 1;
		// Each press starts its own pair of coroutines, so pressing twice saves twice.
		StartCoroutine("ayar_donus_say",5);
		StartCoroutine("ayar_donus_say_artibir",7);

		uygulaniyor_panel.SetActive (true);
		if (PlayerPrefs.GetInt ("dil") == 1) {
			ayar_bilgi.text = "Ayarlar kaydediliyor... Lütfen bekleyiniz...";
		}else {
			ayar_bilgi.text ="Saving settings ... Please wait ...";
		}
	}
	public void dil_degistir(int dilno){
		
		// Only records the choice and colors the labels; PlayerPrefs changes only in kaydet.
		dil_no_gonder = dilno;
		if (dilno == 1) {
			dil_tr.color = Color.green;
			dil_en.color = Color.red;
		}else{
			dil_tr.color = Color.red;
			dil_en.color = Color.green;
		}
}
	private void kaydet(){
		PlayerPrefs.SetString ("kamera_hassasiyet", karakter_kamera_hassasiyet_slider.value.ToString ("F2"));
		PlayerPrefs.SetString ("tank_hassasiyet", tank_kamera_hassasiyet_slider.value.ToString ("F2"));
		if (fps_toggle_obje.isOn) {
			PlayerPrefs.SetInt ("fps_yaz", 1);
		}else{
			PlayerPrefs.SetInt ("fps_yaz", 0);
		}
		if(joystick_toggle_obje.isOn){
			PlayerPrefs.SetInt ("joystick", 1);
		}else{
			PlayerPrefs.SetInt ("joystick", 0);
		}
		// 0 means no language was picked, so the stored value is written back unchanged.
		if (dil_no_gonder == 0) {
			dil_no_gonder = PlayerPrefs.GetInt ("dil");
		}
		PlayerPrefs.SetInt ("dil", dil_no_gonder);
		// Both calls come after the PlayerPrefs writes, so the components read the new values.
		lks.giris_kontrol ();
		oi.dil_kontrol ();
	}
}
