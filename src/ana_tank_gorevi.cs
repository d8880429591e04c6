/*
 * Runs a timed tank mission: each frame it counts the mission time down and shows the time left,
 * the ammo and the hit count, reports success once every target has been counted through
 * hedef_kontrol, and reports failure when the whole-second timer reaches zero. Success stops the
 * timer and starts two delayed coroutines, one that enables the connection components found on
 * "SqlObje" and one that then picks one of four end screens: no internet, no server connection,
 * unregistered user, or full success. Only full success opens the EXP panel, where Update counts
 * the shown points up to the target, sends them once through ana_gorev_exp_gonder and unlocks the
 * next mission in PlayerPrefs. The retry button goes through baglanti_yeniden_dene, which reruns
 * that end-screen choice. Every text switches to Turkish when the "dil" PlayerPrefs value is 1 and
 * to English otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ana_tank_gorevi : MonoBehaviour {
	[Space(2)]
	[Header("Hedefler")]
	public ana_gorev_tank_hedef[]tmk;
	[Space(2)]
	[Header("Verilecek Exp")]
	public float verilecek_exp;
	[Space(2)]
	[Header("Görev Süresi")]
	public float gorev_suresi;
	void Awake ()
	{
		
		// Both connection components start disabled; in this class only baglantilari_ac and
		// baglanti_yeniden_dene enable them again.
		baglanti_saglayici = GameObject.Find("SqlObje").GetComponent<baglanti_saglayici>();
		anagorev_exp = GameObject.Find("SqlObje").GetComponent<ana_gorev_exp_gonder>();
		baglanti_saglayici.enabled = false;
		anagorev_exp.enabled = false;
		
	}
	void internet_kontrol(){
		// Runs every frame from Update and checks only Unity's device reachability, so any network
		// counts as online even when the server can't be reached.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			internet_durumu = false;
		} else {
			internet_durumu = true;
		}

	}
	[Space(2)]
	[Header("-------------------------")]
	bool saymaya_basla;
	/// <summary>
	/// Holds the inspector EXP target; the end screen resets verilecek_exp to 0, and Update counts
	/// it back up to this value.
	/// </summary>
	float verilecek_exp_ilk;
	public Text kazanilan_exp_text;
	public Text hata_text;
	public GameObject exp_panel;
	baglanti_saglayici baglanti_saglayici;
	ana_gorev_exp_gonder anagorev_exp;
	public bool internet_durumu;
	public Button baglanti_yeniden_dene_bt;
	void Start () {
		hud_obje = GameObject.Find("HudSystem");
		hud_manager = GameObject.Find("HudSystem").GetComponent<bl_HudManager>();
		tank_silahi = GameObject.Find ("MainGunGroup").GetComponent<RTCTankGunController>();
		verilecek_exp_ilk = verilecek_exp;
		exp_panel.SetActive(false);
		baglanti_yeniden_dene_bt.gameObject.SetActive(false);
		// ilk_hedef_sayisi stays fixed for the "hits/total" text, while toplam_hedef counts down
		// in hedef_kontrol.
		ilk_hedef_sayisi = tmk.Length;
		toplam_hedef = tmk.Length;
		telsiz_sesi = GameObject.Find("telsiz_sesi");
		// The looping counting clip plays while EXP counts up, and Update sets its pitch by the
		// size of the target.
		audio = gameObject.AddComponent<AudioSource>();
		audio.clip = exp_say;
		audio.loop = true;
		yeniden_baglan_text = baglanti_yeniden_dene_bt.gameObject.GetComponentInChildren<Text>();
	}
		
	int toplam_hedef;
	int ilk_hedef_sayisi;
	private int vurus;
	public AudioClip exp_say;
	GameObject telsiz_sesi;
	AudioSource audio;
	public Text hedef_yaz_text;
	public tamekran te;
	public Text sure_yaz;
	public Text mermi_yaz;
	void Update () {
		internet_kontrol();
		

		sure_yaz.text = "" + (int)gorev_suresi;
		mermi_yaz.text = "" + tank_silahi.ammo;

		if (PlayerPrefs.GetInt ("dil") == 1) {
			hedef_yaz_text.text = "" + vurus + "/" + ilk_hedef_sayisi;

			oyun_bitti_txt.text = "OYUN BİTTİ";
			yeniden_bt_text.text = "YENİDEN";
			anamenu_bt_text.text = "ANAMENÜ";
			sonraki_bt_text.text = "SONRAKİ";
		} else {
			hedef_yaz_text.text = "" + vurus + "/" + ilk_hedef_sayisi;

			oyun_bitti_txt.text = "GAME OVER";
			yeniden_bt_text.text = "AGAIN";
			anamenu_bt_text.text = "MAIN MENU";
			sonraki_bt_text.text = "NEXT";
		}
		// The timer runs only while its whole-second value is nonzero and success has not stopped
		// it, and success is checked only inside this branch, so the last target counted after the
		// timer truncates to 0 no longer wins.
		if ((int)gorev_suresi != 0 && !sureyi_durdur) {
			gorev_suresi -= Time.deltaTime;
			if (toplam_hedef == 0) {
				// tam_ekran_reklam latches, so the two success coroutines start only once even
				// though toplam_hedef stays 0 in later frames.
				if (tam_ekran_reklam == 0) {
					tam_ekran_reklam = 1;
					if (PlayerPrefs.GetInt ("dil") == 1) {
						oyun_bitti_text.text = "TEBRİKLER! GÖREV BAŞARILI.!";
					} else {
						oyun_bitti_text.text = "CONGRATULATIONS! MISSION ACCOMPLISHED.!";
					}
					sureyi_durdur = true;
					// With basarili_olunca_sure at 3, the components are enabled after 2 s and
					// their result is read after 3 s, so they get about one second to run.
					StartCoroutine (baglantilari_ac (basarili_olunca_sure - 1));
					StartCoroutine (basarili_olunca_yapilacaklar (basarili_olunca_sure));
				}
			}
		}

		// This holds on every frame once the timer is below one second (0.7 casts to 0), so the
		// failure method is called repeatedly and relies on its own latch.
		if ((int)gorev_suresi == 0) {
			
			if (PlayerPrefs.GetInt ("dil") == 1) {
				oyun_bitti_text.text = "ÜZGÜNÜM! GÖREV BAŞARISIZ.!";
			} else {
				oyun_bitti_text.text = "SORRY! TASK FAILED!.";
			}
			oyun_basarisiz_olunca_yapilacaklar ();
		}
		if (saymaya_basla) {
			// Fast counting runs while the shown value is at least 7 below the target. Example: a
			// target of 120 counts at 40 per second, reaches 114 after about 2.85 s, and then the
			// last 6 points count at one per second with a tick sound.
			if ((int)verilecek_exp != (int)verilecek_exp_ilk && (int)verilecek_exp_ilk - (int)verilecek_exp >= 7) {
				if (verilecek_exp_ilk < 50) {
					verilecek_exp += Time.deltaTime * 20;
					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.2f;
				} else if (verilecek_exp_ilk >= 50 && verilecek_exp_ilk < 200) {
					verilecek_exp += Time.deltaTime * 40;
					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;
				} else if (verilecek_exp_ilk >= 200 && verilecek_exp_ilk < 500) {
					verilecek_exp += Time.deltaTime * 60;
					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;
				} else if (verilecek_exp_ilk >= 500 && verilecek_exp_ilk < 1000) {
					verilecek_exp += Time.deltaTime * 80;
					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;
				} else {
					verilecek_exp += Time.deltaTime * 100;
					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.6f;
				}
			} else {
				// zaman counts only in the slow phase, and the tick can sound only while its whole
				// seconds are even.
				verilecek_exp += Time.deltaTime;
				zaman += Time.deltaTime;
				// sayac flips every frame, so the tick can play at most every other frame during
				// even seconds.
				if ((int)zaman % 2 == 0 && saymaya_basla && sayac == 0) {
					audio.pitch = 1;
					audio.Play ();
					sayac = 1;
				} else {
					sayac = 0;
				}
			}
			// The points are sent once, when the displayed whole value reaches or passes the
			// target (a long frame can step past it), and counting stops at the target.
			if ((int)verilecek_exp >= (int)verilecek_exp_ilk) {
				verilecek_exp = verilecek_exp_ilk;
				saymaya_basla = false;
				anagorev_exp.exp_gonder ((int)verilecek_exp_ilk);
				audio.Stop ();
			}
			if (PlayerPrefs.GetInt ("dil") == 1) {
				kazanilan_exp_text.text = "KAZANILAN EXP : " + (int)verilecek_exp;
			} else {
				kazanilan_exp_text.text = "ACQUIRED EXP : " + (int)verilecek_exp;
			}
		}
		
		// exp_kapat stays null until the success screen looks it up, and the close button is
		// disabled while counting is still running.
		if (exp_kapat != null) {
			if (saymaya_basla) {
				exp_kapat.interactable = false;
			} else {
				exp_kapat.interactable = true;
			}
		}
	}
	private float zaman;
	int sayac;
	Button exp_kapat;
	public void exp_panel_kapat(){
		exp_panel.SetActive(false);
	}
	bl_HudManager hud_manager;
	/// <summary>
	/// Retry-button handler. With internet, it enables the components, or in the registration state
	/// calls aktif_et once, then calls veri_isleri and reruns the end-screen choice with no added
	/// delay, reading whatever the connection component reports at that moment.
	/// </summary>
	public void baglanti_yeniden_dene(){
		// The rewarded ad is shown after a no-internet screen even when the device is still
		// offline; in that case nothing else below runs.
		if (internet_yokken) {
			reklam_butonu ();
		}
		if (internet_durumu) {
			if (!kayit_yok) {
				if (!baglanti_saglayici.baglanti_saglanti) {
					if (PlayerPrefs.GetInt ("dil") == 1) {
						hata_text.text = "SUNUCUYA BAĞLANILAMADI. EXP KAZANMAK İÇİN YENİDEN BAĞLANIN.";
					} else {
						hata_text.text = "The server was not connected. RE-CONNECT TO WIN EXP.";
					}
				}
				baglanti_saglayici.enabled = true;
				anagorev_exp.enabled = true;
			} else {
				// ic_sayac makes aktif_et run once per registration prompt; the unregistered
				// branch of the result check resets it to 0.
				if (ic_sayac == 0) {
					baglanti_saglayici.aktif_et ();
					ic_sayac = 1;
				}

				if (!baglanti_saglayici.kullanici_kayitli) {
					kayit_yok = true;
				} else {
					kayit_yok = false;
				}
			}

			baglanti_saglayici.veri_isleri ();

			StartCoroutine (basarili_olunca_yapilacaklar (0));
		}

	}
	/// <summary>
	/// Waits, then enables the components only if the device is online at that moment.
	/// </summary>
	IEnumerator baglantilari_ac(float sure){
		yield return new WaitForSeconds (sure);
		if (internet_durumu) {
			baglanti_saglayici.enabled = true;
			anagorev_exp.enabled = true;
		}
	}
	private bool sureyi_durdur;
	public bool internet_yokken;
	public bool baglanti_saglanmayinca;
	int ic_sayac;
	private bool kayit_yok;
	/// <summary>
	/// After the delay it shows the full-screen ad through te and takes the first matching state.
	/// Each failed state shows the retry button, hides "again" and "next", and sets exactly one of
	/// the three flags that baglanti_yeniden_dene reads. Every path then resets the EXP count,
	/// hides the radio and HUD, shows the game-over panel and restores the time scale.
	/// </summary>
	IEnumerator basarili_olunca_yapilacaklar(float sure){
		yield return new WaitForSeconds (sure);
		te.reklam_goster ();
		if (!internet_durumu) {
			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "İNTERNET BAĞLANTINIZ YOK. EXP KAZANMAK VE SONRAKİ GÖREVİ AÇMAK İÇİN İNTERNETE BAĞLANIN.";
				yeniden_baglan_text.text = "YENİDEN BAĞLAN";
			}else{
				hata_text.text = "NO INTERNET CONNECTION. CONNECT TO THE INTERNET TO WIN EXP AND COMPLETE YOUR NEXT TASK.";
				yeniden_baglan_text.text = "RECONNECT";
			}

			baglanti_yeniden_dene_bt.gameObject.SetActive(true);
			yeniden_bt.gameObject.SetActive(false);
			sonraki_bt.gameObject.SetActive(false);
			internet_yokken = true;
			baglanti_saglanmayinca = false;
			kayit_yok = false;
		} else if (!baglanti_saglayici.baglanti_saglanti) {
			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "SUNUCUYA BAĞLANILAMADI. EXP KAZANMAK İÇİN YENİDEN BAĞLANIN.";
				yeniden_baglan_text.text = "YENİDEN BAĞLAN";
			}else{
				hata_text.text = "The server was not connected. RE-CONNECT TO WIN EXP.";
				yeniden_baglan_text.text = "RECONNECT";
			}
			baglanti_yeniden_dene_bt.gameObject.SetActive(true);
			yeniden_bt.gameObject.SetActive(false);
			sonraki_bt.gameObject.SetActive(false);
			internet_yokken = false;
			baglanti_saglanmayinca = true;
			kayit_yok = false;
		}else if(baglanti_saglayici.baglanti_saglanti && !baglanti_saglayici.kullanici_kayitli){
			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "HENÜZ RÜTBE SİSTEMİNE KAYDINIZ YOK. LÜTFEN KAYIT OLUN.!";
				yeniden_baglan_text.text = "KAYIT OL";
			}else{
				hata_text.text = "NO YOU ARE RECORDING TO THE NUMBER RATS SYSTEM. PLEASE REGISTER!";
				yeniden_baglan_text.text = "REGISTER";
			}
			// Clearing ic_sayac lets the next retry call aktif_et again.
			ic_sayac = 0;
			baglanti_yeniden_dene_bt.gameObject.SetActive(true);
			yeniden_bt.gameObject.SetActive(false);
			sonraki_bt.gameObject.SetActive(false);
			internet_yokken = false;
			baglanti_saglanmayinca = false;
			kayit_yok = true;
		} else  {
			baglanti_yeniden_dene_bt.gameObject.SetActive(false);
			yeniden_bt.gameObject.SetActive(true);
			sonraki_bt.gameObject.SetActive(true);
			internet_yokken = false;
			baglanti_saglanmayinca = false;
			kayit_yok = false;
			hata_text.text = string.Empty;
			exp_panel.SetActive(true);
			// GameObject.Find returns only active objects, so the button must be active when this
			// line runs.
			exp_kapat = GameObject.Find("exp_kapat").GetComponent<Button>();
			saymaya_basla = true;
			gorev_kilidi_ac ();


		}
		// This runs for every state, so each success screen, including one reached through a
		// retry, counts up from 0.
		verilecek_exp = 0 ;
		if (telsiz_sesi != null) {
			telsiz_sesi.SetActive(false);
		}
		if (hud_obje != null) {
			hud_obje.SetActive(false);
		}
		oyun_bitti_panel.SetActive(true);
		// Update's counting uses scaled Time.deltaTime, so it wouldn't advance at a time scale of
		// 0.
		Time.timeScale = 1;
	}
	public bl_SceneLoader sc;
	public GameObject oyun_bitti_panel;
	public Text oyun_bitti_text;
	public Button yeniden_bt;
	public Button sonraki_bt;
	public Text oyun_bitti_txt;
	public Text yeniden_bt_text;
	public Text anamenu_bt_text;
	public Text sonraki_bt_text;
	public void anamenu_bt(){
		Time.timeScale = 1;
		sc.LoadLevel("anamenu");
	}
	public void yeniden_oyna_bt(){
		Time.timeScale = 1;
		sc.LoadLevel(Application.loadedLevelName);
	}
	public puan_ver pv;
	private int video_reklam;
	private int tam_ekran_reklam;
	private float basarili_olunca_sure = 3;
	GameObject hud_obje;
	Text yeniden_baglan_text;
	/// <summary>
	/// video_reklam latches, so the ad and the panel setup run once although Update calls this
	/// method every frame after failure.
	/// </summary>
	private void oyun_basarisiz_olunca_yapilacaklar(){
		if (PlayerPrefs.GetInt ("dil") == 1) {
			oyun_bitti_text.text = "ÜZGÜNÜM! GÖREV BAŞARISIZ.!";
		} else {
			oyun_bitti_text.text = "SORRY! TASK FAILED!.";
		}
		if (telsiz_sesi != null) {
			telsiz_sesi.SetActive(false);
		}
		if (video_reklam == 0) {
			hud_obje.SetActive(false);
			pv.ShowAd ();
			oyun_bitti_panel.SetActive(true);
			hata_text.gameObject.SetActive(false);
			yeniden_bt.gameObject.SetActive(true);
			sonraki_bt.gameObject.SetActive(false);
			video_reklam = 1;

		}
		
	}

	/// <summary>
	/// Clears the HUD marker of every target whose dokundu flag is set, with tmk[i] paired with
	/// Huds[i], then counts exactly one hit per call. Example with 3 targets: the first two calls
	/// leave toplam_hedef at 2 and then 1, and the third sets vurus to 3 and toplam_hedef to 0,
	/// which Update takes as success. Later calls keep it at 0.
	/// </summary>
	public void hedef_kontrol(){
		for (int i = 0; i < tmk.Length; i++) {
			if (tmk [i].dokundu) {
				
				hud_manager.Huds[i].m_Color = new Color(0,0,0,0);
				hud_manager.Huds[i].ShowDistance = false;
				tmk[i].dokundu = false;
				
			}
		}
		if (toplam_hedef > 1) {
			toplam_hedef--;
			vurus += 1;

		}else{
			Debug.Log ("Hedef Bitti");
			vurus = ilk_hedef_sayisi;
			toplam_hedef = 0;
		}
	}

	/// <summary>
	/// The checks are separate ifs that read the scene name each time; "gorev10" leads to the main
	/// menu and any other scene name loads nothing.
	/// </summary>
	public void sonraki_gorev_bt(){
		Time.timeScale = 1;
		if (Application.loadedLevelName == "gorev1") {
			sc.LoadLevel ("gorev2");
		}
		if (Application.loadedLevelName == "gorev2") {
			sc.LoadLevel ("gorev3");
		}
		if (Application.loadedLevelName == "gorev3") {
			sc.LoadLevel ("gorev4");
		}
		if (Application.loadedLevelName == "gorev4") {
			sc.LoadLevel ("gorev5");
		}
		if (Application.loadedLevelName == "gorev5") {
			sc.LoadLevel ("gorev6");
		}
		if (Application.loadedLevelName == "gorev6") {
			sc.LoadLevel ("gorev7");
		}
		if (Application.loadedLevelName == "gorev7") {
			sc.LoadLevel ("gorev8");
		}
		if (Application.loadedLevelName == "gorev8") {
			sc.LoadLevel ("gorev9");
		}
		if (Application.loadedLevelName == "gorev9") {
			sc.LoadLevel ("gorev10");
		}
		if (Application.loadedLevelName == "gorev10") {
			sc.LoadLevel ("anamenu");
		}
	}
	RTCTankGunController tank_silahi;
	/// <summary>
	/// Sets the next mission's key to 1; "gorev10" has no successor, so it unlocks nothing.
	/// </summary>
	private void gorev_kilidi_ac(){
		if (Application.loadedLevelName == "gorev1") {
			PlayerPrefs.SetInt ("gorev2", 1);
		}
		if (Application.loadedLevelName == "gorev2") {
			PlayerPrefs.SetInt ("gorev3", 1);
		}
		if (Application.loadedLevelName == "gorev3") {
			PlayerPrefs.SetInt ("gorev4", 1);
		}
		if (Application.loadedLevelName == "gorev4") {
			PlayerPrefs.SetInt ("gorev5", 1);
		}
		if (Application.loadedLevelName == "gorev5") {
			PlayerPrefs.SetInt ("gorev6", 1);
		}
		if (Application.loadedLevelName == "gorev6") {
			PlayerPrefs.SetInt ("gorev7", 1);
		}
		if (Application.loadedLevelName == "gorev7") {
			PlayerPrefs.SetInt ("gorev8", 1);
		}
		if (Application.loadedLevelName == "gorev8") {
			PlayerPrefs.SetInt ("gorev9", 1);
		}
		if (Application.loadedLevelName == "gorev9") {
			PlayerPrefs.SetInt ("gorev10", 1);
		}
	}
	public void reklam_butonu(){
		pv.ShowRewardedAd();
	}
}
