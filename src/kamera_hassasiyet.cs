/*
 * Loads saved camera sensitivities for the character and the tank into sliders, then applies the
 * slider values to the cameras every frame and shows them as text. The save button unpauses time,
 * writes the settings after 5 seconds, then hides the panel and pauses again after 7 seconds. A
 * loading icon spins while ayar_donus is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class kamera_hassasiyet : MonoBehaviour
{

	public Slider karakter_kamera_hassasiyet_slider;
	public Slider tank_kamera_hassasiyet_slider;

    public FPSController karakter;
	public string karakter_hassasiyet_str;
	public string tank_hassasiyet_str;

	public MouseLook mouselook;
	public RTCCamera rtccamera;
	public float tank_kamera_x;
	public float tank_kamera_y;

	public Text karakter_hiz_yaz;
	public Text tank_hiz_yaz;

	duraklat_menu dm;
	oyun_ici oi;

    public Image ayar_loading;
    public Sprite yukleme_tamam;
    public Sprite yukleniyor;

    bool ayar_donus;
    public Text ayar_bilgi;
    public GameObject uygulaniyor_panel;

    void Start () {
		dm = GetComponent<duraklat_menu> ();
		oi = GetComponent<oyun_ici> ();

		// A missing key returns an empty string, so the setting falls back to "1" and the slider
		// starts at a factor of 1.
		if (PlayerPrefs.GetString ("kamera_hassasiyet") != string.Empty)
		{
			karakter_hassasiyet_str = PlayerPrefs.GetString ("kamera_hassasiyet");
		}
		else
		{
			karakter_hassasiyet_str = "1";
		}
			
		karakter_kamera_hassasiyet_slider.value = float.Parse (karakter_hassasiyet_str);

        if (karakter != null)
			{
				karakter.kamera_hassasiyet_X = karakter_kamera_hassasiyet_slider.value;
				mouselook.sensitivityY = karakter_kamera_hassasiyet_slider.value;
			}




		if (PlayerPrefs.GetString ("tank_hassasiyet") != string.Empty)
		{
			tank_hassasiyet_str = PlayerPrefs.GetString ("tank_hassasiyet");
		}
		else
		{
			tank_hassasiyet_str = "1";
		}

		tank_kamera_hassasiyet_slider.value = float.Parse (tank_hassasiyet_str);

		if (rtccamera != null)
		{
			// Tank speeds are a base of 50 scaled by the slider. For example, a slider value of
			// 1.5 gives 75 on both axes.
			tank_kamera_x = 50;
			tank_kamera_y = 50;

			rtccamera.ySpeed = tank_kamera_y * tank_kamera_hassasiyet_slider.value;
			rtccamera.xSpeed = tank_kamera_x * tank_kamera_hassasiyet_slider.value;
		}

        // With ayar_donus false, the icon keeps spinning in Update until a save completes.
        ayar_donus = false;
        uygulaniyor_panel.SetActive(false);
        ayar_bilgi.text = string.Empty;
    }

    IEnumerator ayar_donus_say (int saniye)
    {
        yield return new WaitForSeconds(saniye);
        ayar_donus = true;
        if(PlayerPrefs.GetInt("dil")==1)
        {
            ayar_bilgi.text = "Ayarlar Kaydedildi.";
        }
        else
        {
            ayar_bilgi.text = "Settings Saved.";
        }
        
        kaydet();
        ayar_loading.sprite = yukleme_tamam;
        ayar_loading.transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// Runs two seconds after the save. It pauses the game again and restores the waiting text, the
    /// sprite and the flag, so the next save starts from the same state.
    /// </summary>
    IEnumerator ayar_donus_say_artibir(int saniye)
    {
        yield return new WaitForSeconds(saniye);
        uygulaniyor_panel.SetActive(false);
        Time.timeScale = 0;
        ayar_donus = false;
        if (PlayerPrefs.GetInt("dil") == 1)
        {
            ayar_bilgi.text = "Ayarlar kaydediliyor... Lütfen bekleyiniz...";
        }
        else
        {
            ayar_bilgi.text = "Saving settings ... Please wait ...";
        }
        ayar_loading.sprite = yukleniyor;

    }


    // Update is called once per frame
    void Update () {

		// Values are applied every frame, so slider changes take effect live. Only writing them to
		// PlayerPrefs waits for a save.
		if (karakter != null)
		{
			karakter.kamera_hassasiyet_X = karakter_kamera_hassasiyet_slider.value;
			mouselook.sensitivityY = karakter_kamera_hassasiyet_slider.value;
		}

		if (rtccamera != null)
		{
			rtccamera.ySpeed = tank_kamera_y * tank_kamera_hassasiyet_slider.value;
			rtccamera.xSpeed = tank_kamera_x * tank_kamera_hassasiyet_slider.value;
		}

		karakter_hiz_yaz.text = karakter_kamera_hassasiyet_slider.value.ToString("F2");
		tank_hiz_yaz.text = tank_kamera_hassasiyet_slider.value.ToString ("F2");

        if(!ayar_donus)
        {
            // Turns 5 degrees per frame, so the spin speed follows the frame rate.
            ayar_loading.transform.Rotate(0, 0, 5);
        }
    }

    public void kaydet_bt()
    {
        // WaitForSeconds counts scaled time, so timeScale must be 1 or neither coroutine would
        // ever finish.
        Time.timeScale = 1;

        // Both timers start now and run side by side: the save at 5 s, then hide and repause at 7
        // s.
        StartCoroutine("ayar_donus_say", 5);
        StartCoroutine("ayar_donus_say_artibir", 7);
        uygulaniyor_panel.SetActive(true);
        if (PlayerPrefs.GetInt("dil") == 1)
        {
            ayar_bilgi.text = "Ayarlar kaydediliyor... Lütfen bekleyiniz...";
        }
        else
        {
            ayar_bilgi.text = "Saving settings ... Please wait ...";
        }
    }

	/// <summary>
	/// Sliders are stored as two-decimal strings, which Start parses back later. The pause menu
	/// toggles are stored as 1 or 0.
	/// </summary>
	void kaydet()
	{


		//karakter ayarları
		PlayerPrefs.SetString ("kamera_hassasiyet",karakter_kamera_hassasiyet_slider.value.ToString("F2"));

		//tank ayarları
		PlayerPrefs.SetString ("tank_hassasiyet",tank_kamera_hassasiyet_slider.value.ToString("F2"));


		//oyun ayarları
		if (dm.fps_toggle_obje.isOn)
		{
			PlayerPrefs.SetInt ("fps_yaz", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("fps_yaz", 0);
		}

		if(dm.joystick_toogle.isOn)
		{
			PlayerPrefs.SetInt ("joystick",1);
		}
		else
		{
			PlayerPrefs.SetInt ("joystick",0);
		}


		dm.kontrol_kontrolu();

		// A dil_no_gonder of 0 counts as no choice, so the stored language is kept instead of
		// being overwritten with 0.
		if(dm.dil_no_gonder==0)
		{
			dm.dil_no_gonder = PlayerPrefs.GetInt ("dil");
		}

		//oyun dil
		PlayerPrefs.SetInt ("dil",dm.dil_no_gonder);
		oi.dil_kontrol ();


	}
}
