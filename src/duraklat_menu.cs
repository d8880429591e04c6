/*
 * Runs the in-game pause menu: each button method flips a private flag and swaps panels, and
 * pausing sets Time.timeScale to 0 and hides the HUD and weapon manager. The yes/no panel is
 * shared by restart and quit, so the yeniden_basla and cikis flags tell evet_hayir_panel_evet and
 * evet_hayir_panel_hayir which question is open. Start reads PlayerPrefs to restore the FPS
 * display, the joystick layout and the language highlight.
 */
using UnityEngine;
using UnityEngine.UI;


public class duraklat_menu : MonoBehaviour {

	private bool duraklat; 
	private bool ayar_menu; 
	private bool yeniden_basla; 
	private bool cikis;
	public GameObject buton_panel;
	public GameObject duraklat_panel;
	public GameObject evet_hayir_panel;
	public GameObject ayar_panel;

	public bl_SceneLoader sc;

	public Text evet_hayir_text;

	public GameObject weapon_manager;


	private GameObject fps;
	private GameObject fps1;

	public Toggle fps_toggle_obje;

	public Text dil_tr;
	public Text dil_en;

	public int dil_no_gonder;

	public GameObject hudobje;

	public Toggle joystick_toogle;

	private GameObject kamera_acisi_bt;
	private GameObject kamera_acisi_bt1;

	private GameObject kamera_joystick;

	void Start ()
	{
		duraklat_panel.SetActive (false);
		buton_panel.SetActive (true);
		ayar_panel.SetActive (false);
		// GameObject.Find only sees active objects, so these lookups must run before anything
		// hides them, which is why kontrol_kontrolu is called after them.
		fps = GameObject.Find("fps");
		fps1 = GameObject.Find("fps1");

		kamera_acisi_bt = GameObject.Find("kamera_acisi_bt");
		kamera_acisi_bt1 = GameObject.Find("kamera_acisi_bt (1)");

		kamera_joystick = GameObject.Find("Kamera Joystick");

		hudobje = GameObject.Find("HudSystem");

		kontrol_kontrolu();
		
		// A missing key reads as 0, so the FPS display starts hidden; isOn is set here before the
		// listener is added below, so this assignment does not call fps_toggle.
		if(PlayerPrefs.GetInt("fps_yaz")==1)
		{
			if(fps!=null)
			{
				fps.SetActive(true);
			}

			if(fps1!=null)
			{
				fps1.SetActive(true);
			}

			fps_toggle_obje.isOn = true;
		}
		else
		{
			if(fps!=null)
			{
				fps.SetActive(false);
			}

			if(fps1!=null)
			{
				fps1.SetActive(false);
			}
			fps_toggle_obje.isOn = false;
		}

		if(PlayerPrefs.GetInt("dil")==1)
		{
			dil_tr.color= Color.green;
			dil_en.color= Color.red;
		}
		else
		{
			dil_tr.color= Color.red;
			dil_en.color= Color.green;
		}

		fps_toggle_obje.onValueChanged.AddListener((bool a) => {
        fps_toggle();
    	});
	}

	/// <summary>
	/// Shows the camera joystick and hides both camera-angle buttons when the joystick preference
	/// is 1, does the reverse otherwise, and syncs the toggle to match.
	/// </summary>
	public void kontrol_kontrolu()
	{
		if(PlayerPrefs.GetInt("joystick")==1)
		{
			joystick_toogle.isOn = true;
			kamera_acisi_bt.SetActive(false);
			kamera_acisi_bt1.SetActive(false);

			kamera_joystick.SetActive(true);
		}
		else
		{
			joystick_toogle.isOn = false;
			kamera_acisi_bt.SetActive(true);
			kamera_acisi_bt1.SetActive(true);
			kamera_joystick.SetActive(false);
		}
	}

	public void fps_toggle()
	{
		if(fps_toggle_obje.isOn)
		{
			if(fps!=null)
			{
				fps.SetActive(true);
			}

			if(fps1!=null)
			{
				fps1.SetActive(true);
			}
		}
		else
		{
			if(fps!=null)
			{
				fps.SetActive(false);
			}

			if(fps1!=null)
			{
				fps1.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only recolors the two labels and stores dilno for other code to read; it writes no
	/// PlayerPrefs itself.
	/// </summary>
	public void dil_degistir(int dilno)
	{
		dil_no_gonder = dilno;

		if(dilno==1)
		{
			dil_tr.color= Color.green;
			dil_en.color= Color.red;
		}
		else
		{
			dil_tr.color= Color.red;
			dil_en.color= Color.green;
		}
	}

	public void duraklat_bt()
	{
		if(duraklat)
		{
			duraklat = false;
			duraklat_panel.SetActive (false);
			// Restoring timeScale lets Time.deltaTime-driven timers such as the mission countdown
			// run again.
			Time.timeScale = 1f;

			if(hudobje!=null)
			{
				hudobje.SetActive(true);
			}
			if(weapon_manager!=null)
			{
				weapon_manager.SetActive(true);
			}
		}
		else
		{
			buton_panel.SetActive (true);

			if(hudobje!=null)
			{
				hudobje.SetActive(false);
			}

			// At timeScale 0 Time.deltaTime is 0, so countdowns and physics stop while the menu is
			// open.
			Time.timeScale = 0f;
			duraklat = true;
			duraklat_panel.SetActive (true);

			if(weapon_manager!=null)
			{
				weapon_manager.SetActive(false);
			}
		}
	}

	public void ayar_bt()
	{
		if(ayar_menu)
		{
			ayar_menu = false;
			ayar_panel.SetActive (false);
			buton_panel.SetActive(true);
		}
		else
		{
			ayar_menu = true;
			// Opening settings also freezes time; closing it does not restore timeScale, which is
			// left to duraklat_bt.
			Time.timeScale = 0f;
			ayar_panel.SetActive (true);
			buton_panel.SetActive(false);
		}
	}

	public void cikis_bt()
	{
		if(cikis)
		{
			cikis = false;
			evet_hayir_panel.SetActive (false);
			buton_panel.SetActive(true);
		}
		else
		{
			// The flag marks quit as the pending question for the shared yes/no panel.
			cikis = true;

			if(PlayerPrefs.GetInt("dil")==1)
			{
				evet_hayir_text.text = "ÇIKMAK İSTEDİĞİZE EMİN MİSİNİZ?";
			}
			else{
				evet_hayir_text.text = "Are you sure you want to get out?";
			}

			buton_panel.SetActive(false);
			evet_hayir_panel.SetActive (true);
		}
	}

	public void yeniden_basla_bt()
	{
	if(yeniden_basla)
		{
			yeniden_basla = false;
			evet_hayir_panel.SetActive (false);
			buton_panel.SetActive(true);
		}
		else
		{
			yeniden_basla = true;

			if(PlayerPrefs.GetInt("dil")==1)
			{
				evet_hayir_text.text = "YENİDEN BAŞLAMAK İSTEDİĞİZE EMİN MİSİNİZ?";
			}
			else{
				evet_hayir_text.text = "Are you sure you want to start again?";
			}

			buton_panel.SetActive(false);
			evet_hayir_panel.SetActive (true);
		}
	}

	public void evet_hayir_panel_evet()
	{
		if(yeniden_basla)
		{
			// timeScale is restored before loading because the value carries over into the next
			// scene.
			Time.timeScale = 1f;
			sc.LoadLevel(Application.loadedLevelName);
		}
		else if(cikis)
		{
			Time.timeScale = 1f;
			Application.Quit();
		}
	}

	public void evet_hayir_panel_hayir()
	{
			// Cancelling calls the same toggle method, whose set-flag branch clears the flag and
			// returns to the button panel.
			if(yeniden_basla)
		{
			yeniden_basla_bt();
		}
		else if(cikis)
		{
			cikis_bt();
		}

	}

}
