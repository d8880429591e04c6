/*
 * Runs one mission scene. Each frame it counts objects tagged "terorist" and "asker" to drive a
 * kills/allies HUD. When no "terorist" remains it opens a delayed success screen; the failure
 * screen opens only when oyun_basarisiz_olunca_yapilacaklar is called from outside. The success
 * path enables the SQL components on "SqlObje" one second before the result screen. It then picks
 * a screen from the internet, server-connection and registration flags, and only full success
 * starts an animated EXP count that submits the target and unlocks the next mission. All text is
 * Turkish when PlayerPrefs "dil" is 1 and English otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

/// <summary>
/// Start adds a second AudioSource of its own for the EXP tick, so the required one is not the one
/// played here.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class ana_gorevler : MonoBehaviour {



	/// <summary>
	/// Recomputed every frame in Update, so a value set in the inspector is overwritten at once.
	/// </summary>
	public int terorist_sayisi;

	public int asker_sayisi;
	public Text dusman_yaz;

	public Text asker_yaz;

	public tamekran te;

	public puan_ver pv;

	/// <summary>
	/// 0 until the failure screen has been shown once, then 1, so repeated failure calls do
	/// nothing.
	/// </summary>
	int video_reklam;

	/// <summary>
	/// Latches to 1 when enemies reach zero, so the success coroutines start only once.
	/// </summary>
	int tam_ekran_reklam;

	public bl_SceneLoader sc;

	public GameObject oyun_bitti_panel;

	public Text oyun_bitti_text;

	public Button yeniden_bt;

	public Button sonraki_bt;

	public Text oyun_bitti_txt;

	public Text yeniden_bt_text;

	public Text anamenu_bt_text;

	public Text sonraki_bt_text;

	GameObject hud_obje;

	ShowTexture olu_oyuncu;

	GameObject olu_oyuncunun_kendisi;

	WeaponManager wm;

	[Header("Silah Seç")]
	[Space(2)]
	[Header("1-M4 2-M4/Brust 3-AWP 4-RPG 5-Pompali")]
	public int birinci_silah;
	public int ikinci_silah;
	[Space(2)]
	[Header("Verilecek Exp")]
	[Space(2)]
	public float verilecek_exp;
	/// <summary>
	/// True while the EXP count animates. Update locks exp_kapat while it is set.
	/// </summary>
	bool saymaya_basla;

	/// <summary>
	/// Holds the inspector EXP as the target, because verilecek_exp itself is reset to 0 at the
	/// result screen and counted up toward this.
	/// </summary>
	float verilecek_exp_ilk;

	public Text kazanilan_exp_text;
	public Text hata_text;

	public GameObject exp_panel;

	baglanti_saglayici baglanti_saglayici;

	ana_gorev_exp_gonder anagorev_exp;

	public bool internet_durumu;

	public Button baglanti_yeniden_dene_bt;

	int onceki_terorist_sayisi;
	int ilk_terorist_sayisi;
	/// <summary>
	/// Kills shown as vurus/ilk_terorist_sayisi. It only grows.
	/// </summary>
	int vurus;

	int onceki_asker_sayisi;
	int ilk_asker_sayisi;
	/// <summary>
	/// Allies left, starting at ilk_asker_sayisi and moving with each change in the live count.
	/// </summary>
	int asker_vurus;

	GameObject telsiz_sesi;

	public AudioClip exp_say;
	AudioSource audio;

	Text yeniden_baglan_text;

	Button exp_kapat;

	float zaman;
	int sayac;

	/// <summary>
	/// Set by the success handler to record which failure screen is showing, so
	/// baglanti_yeniden_dene knows what the retry button means.
	/// </summary>
	public bool internet_yokken;
	public bool baglanti_saglanmayinca;

	int ic_sayac;

	bool kayit_yok;

	/// <summary>
	/// Seconds before the result screen. The connections are enabled one second earlier.
	/// </summary>
	float basarili_olunca_sure=3f;

	/// <summary>
	/// Both SQL components start disabled and are enabled only by the success path or a retry. Find
	/// returns null if "SqlObje" is absent, and GetComponent then throws.
	/// </summary>
	void Awake(){
		baglanti_saglayici=GameObject.Find ("SqlObje").GetComponent<baglanti_saglayici>();
		anagorev_exp=GameObject.Find ("SqlObje").GetComponent<ana_gorev_exp_gonder> ();
		baglanti_saglayici.enabled = false;
		anagorev_exp.enabled = false;
	}

	// Use this for initialization
	void Start () {

		oyun_bitti_panel.SetActive (false);
		yeniden_bt.gameObject.SetActive (true);
		sonraki_bt.gameObject.SetActive (false);

		// The weapon slots are written from the inspector fields before play starts.
		wm=GameObject.Find ("WeaponManager").GetComponent<WeaponManager>();
		wm.selectWepSlot1=birinci_silah;
		wm.selectWepSlot2 = ikinci_silah;
		hud_obje=GameObject.Find ("HudSystem");

		verilecek_exp_ilk = verilecek_exp;
		exp_panel.SetActive (false);
		baglanti_yeniden_dene_bt.gameObject.SetActive (false);

		 // The starting counts are stored twice. The onceki_ copy follows the live count, and the
		 // ilk_ copy stays fixed as the denominator shown in the HUD.
		 onceki_terorist_sayisi = GameObject.FindGameObjectsWithTag ("terorist").Length;
		 ilk_terorist_sayisi= GameObject.FindGameObjectsWithTag ("terorist").Length;

		// One is added on top of the tagged "asker" objects. Update adds the same one to
		// asker_sayisi, so the two counts stay comparable.
		onceki_asker_sayisi = GameObject.FindGameObjectsWithTag ("asker").Length+1;
		ilk_asker_sayisi = GameObject.FindGameObjectsWithTag ("asker").Length + 1;

		telsiz_sesi = GameObject.Find ("telsiz_sesi");

		asker_vurus = ilk_asker_sayisi;

		audio = gameObject.AddComponent<AudioSource>();
		audio.clip = exp_say;
		audio.loop = true;

		yeniden_baglan_text = baglanti_yeniden_dene_bt.gameObject.GetComponentInChildren<Text> ();
	}

	void internet_kontrol(){

		if (Application.internetReachability == NetworkReachability.NotReachable) {
			internet_durumu = false;
		} else {
			internet_durumu = true;
		}
	}
	// Update is called once per frame
	void Update () {

		// Refreshed each frame because the coroutines and the retry button read internet_durumu at
		// the moment they run.
		internet_kontrol ();

		if (exp_kapat != null) {
			if(saymaya_basla)
			{
				exp_kapat.interactable = false;
			}
			else
			{
				exp_kapat.interactable = true;
			}
		}

		if (PlayerPrefs.GetInt ("dil") == 1) {

			dusman_yaz.text = "" + vurus + "/" + ilk_terorist_sayisi;
			asker_yaz.text = "" + asker_vurus + "/" + ilk_asker_sayisi;

			oyun_bitti_txt.text="OYUN BİTTİ";
			yeniden_bt_text.text="YENİDEN";
			anamenu_bt_text.text="ANAMENÜ";
			sonraki_bt_text.text="SONRAKİ";


		} else {

			dusman_yaz.text = "" + vurus + "/" + ilk_terorist_sayisi;
			asker_yaz.text = "" + asker_vurus + "/" + ilk_asker_sayisi;


			oyun_bitti_txt.text="GAME OVER";
			yeniden_bt_text.text="AGAIN";
			anamenu_bt_text.text="MAIN MENU";
			sonraki_bt_text.text="NEXT";
		}


		// The same +1 as in Start keeps asker_sayisi on the scale of onceki_asker_sayisi.
		terorist_sayisi = GameObject.FindGameObjectsWithTag ("terorist").Length;
		asker_sayisi = GameObject.FindGameObjectsWithTag ("asker").Length+1;


		// The enemy counter goes up by the number of enemies gone since the last frame; one that
		// appears is no kill. The allies counter follows the allies left.
		if (onceki_terorist_sayisi != terorist_sayisi) {

			// For example, 5 enemies last frame and 3 now adds 2. Going from 3 to 4 adds nothing,
			// but the baseline still moves to 4.
			vurus += Mathf.Max (0, onceki_terorist_sayisi - terorist_sayisi);

			onceki_terorist_sayisi = terorist_sayisi;

		}

		if (onceki_asker_sayisi != asker_sayisi) {

			// For example, 4 allies last frame and 2 now lowers asker_vurus by 2. A rise would
			// raise it by the same amount.
			asker_vurus -= onceki_asker_sayisi - asker_sayisi;

			onceki_asker_sayisi = asker_sayisi;

		}

		if (terorist_sayisi == 0 && tam_ekran_reklam == 0) {

			tam_ekran_reklam = 1;
			if (PlayerPrefs.GetInt ("dil") == 1) {
				oyun_bitti_text.text = "TEBRİKLER! GÖREV BAŞARILI.!";
			} else {
				oyun_bitti_text.text = "CONGRATULATIONS! MISSION ACCOMPLISHED.!";
			}
			// With the default 3 seconds, connections open at 2 s and the result screen at 3 s.
			StartCoroutine (baglantilari_ac (basarili_olunca_sure-1));
			StartCoroutine (basarili_olunca_yapilacaklar (basarili_olunca_sure));
		
		}

		if (saymaya_basla) {

			// Fast phase while the target is at least 7 above the count, at a rate chosen by
			// target size. For a target of 120, it adds 40 per second up to 113, then the last 7
			// points come at 1 per second.
			if ((int)verilecek_exp != (int)verilecek_exp_ilk && (int)verilecek_exp_ilk - (int)verilecek_exp >= 7) {


				if (verilecek_exp_ilk < 50) {

					verilecek_exp += Time.deltaTime * 20f;

					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.2f;

				} else if (verilecek_exp_ilk >= 50 && verilecek_exp_ilk < 200) {

					verilecek_exp += Time.deltaTime * 40f;

					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;

				} else if (verilecek_exp_ilk >= 200 && verilecek_exp_ilk < 500) { 

					verilecek_exp += Time.deltaTime * 60f;

					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;

				} else if (verilecek_exp_ilk >= 500 && verilecek_exp_ilk < 1000) {

					verilecek_exp += Time.deltaTime * 80f;

					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.4f;

				} else {

					verilecek_exp += Time.deltaTime * 100f;

					if (!audio.isPlaying) audio.Play ();
					audio.pitch = 1.6f;

				}

			} else {

				// Slow phase: one point per second, which leaves the final points for the server
				// round to stand out.
				verilecek_exp += Time.deltaTime;
				zaman += Time.deltaTime;

				// In the slow phase, the tick sound is restarted only in even whole seconds.
				// sayac alternates each frame so it does not restart every frame.
				if ((int)zaman % 2 == 0 && saymaya_basla && sayac == 0) {
					audio.pitch = 1.0f;
					audio.Play ();
					sayac = 1;
				} else {
					sayac = 0;
				}
			}

			// Submission happens once, when the integer part reaches or passes the target (a long
			// frame can step past it); the count stops at the target. saymaya_basla is then
			// cleared, which stops this block and unlocks the close button.
			if((int)verilecek_exp>=(int)verilecek_exp_ilk)
			{
				// Clamped, so a long frame that jumps past the target still shows and submits the
				// exact value.
				verilecek_exp = verilecek_exp_ilk;
				saymaya_basla = false;
				// Sends the full target, not the displayed count.
				anagorev_exp.exp_gonder ((int)verilecek_exp_ilk);
				audio.Stop ();

			}

			if (PlayerPrefs.GetInt ("dil") == 1) {

				kazanilan_exp_text.text = "KAZANILAN EXP : " +(int)verilecek_exp;

			} else {
				kazanilan_exp_text.text = "ACQUIRED EXP : " +(int)verilecek_exp;
			}
		}

			

	}

	/// <summary>
	/// Failure entry point, called from outside this class. It hides HUD and weapons, shows an ad,
	/// and opens the game-over panel with only the retry button.
	/// </summary>
	public void oyun_basarisiz_olunca_yapilacaklar(){

		if (PlayerPrefs.GetInt ("dil") == 1) {
			oyun_bitti_text.text = "ÜZGÜNÜM! GÖREV BAŞARISIZ.!";
		} else {
			oyun_bitti_text.text = "SORRY! TASK FAILED!.";
		}

		if (telsiz_sesi != null) {
			telsiz_sesi.SetActive (false);
		}

		if (video_reklam == 0) {

			if (hud_obje != null) {
				hud_obje.SetActive (false);
			}

			pv.ShowAd ();
		
			oyun_bitti_panel.SetActive (true);
			hata_text.gameObject.SetActive (false);
			yeniden_bt.gameObject.SetActive (true);
			sonraki_bt.gameObject.SetActive (false);
			video_reklam = 1;

			if (wm != null) {
				wm.gameObject.SetActive (false);
			}


		}
	}

	public void exp_panel_kapat(){
		exp_panel.SetActive (false);
	}

	/// <summary>
	/// Retry button handler. It acts on the flags left by the last success screen. With no internet
	/// it only offers the rewarded ad. When online, it either enables the SQL components or, when
	/// registration is missing, triggers aktif_et once and refreshes kayit_yok. It then reruns the
	/// success handler with no delay so the screen is chosen again.
	/// </summary>
	public void baglanti_yeniden_dene(){

		if (internet_yokken) {
		

			reklam_butonu();
		}


		if (internet_durumu) {

			if (!kayit_yok ) {
				// When the server is not connected, the error text is set before the components
				// are enabled.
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

				// ic_sayac makes aktif_et run once per registration prompt. The success handler
				// resets it to 0 each time it shows that prompt.
				if (ic_sayac == 0) {	
					baglanti_saglayici.aktif_et ();
					ic_sayac = 1;
				}

				// kayit_yok mirrors the provider's current registration flag.
				if (baglanti_saglayici.kullanici_kayitli==false) {
				
					kayit_yok = true;

				} else {

					kayit_yok = false;
				}
			}


			// The success handler that follows reads baglanti_saglanti and kullanici_kayitli again
			// to pick the screen.
			baglanti_saglayici.veri_isleri ();

			StartCoroutine(basarili_olunca_yapilacaklar(0f));

		}

	}

	/// <summary>
	/// Enables the SQL components only if the device is online when the delay ends. Otherwise they
	/// stay off until a retry.
	/// </summary>
	IEnumerator baglantilari_ac(float sure){
	
		yield return new WaitForSeconds(sure);

		if (internet_durumu) {
			baglanti_saglayici.enabled = true;
			anagorev_exp.enabled = true;
		}

	}


	/// <summary>
	/// Chooses one of four screens in order: no internet, server not connected, connected but not
	/// registered, or full success. Each sets the three retry flags. Only the last starts the EXP
	/// count and unlocks the next mission. The common steps after the branches run in every case.
	/// </summary>
	IEnumerator basarili_olunca_yapilacaklar(float sure){

		yield return new WaitForSeconds(sure);

		// Runs on every call, retries included.
		te.reklam_goster ();

		if (internet_durumu == false) {


			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "İNTERNET BAĞLANTINIZ YOK. EXP KAZANMAK VE SONRAKİ GÖREVİ AÇMAK İÇİN İNTERNETE BAĞLANIN.";

				yeniden_baglan_text.text = "YENİDEN BAĞLAN";
			} else {
				hata_text.text = "NO INTERNET CONNECTION. CONNECT TO THE INTERNET TO WIN EXP AND COMPLETE YOUR NEXT TASK.";

				yeniden_baglan_text.text = "RECONNECT";
			}

			baglanti_yeniden_dene_bt.gameObject.SetActive (true);
			yeniden_bt.gameObject.SetActive (false);
			sonraki_bt.gameObject.SetActive (false);

			internet_yokken = true;
			baglanti_saglanmayinca = false;
			kayit_yok = false;
		} else if (baglanti_saglayici.baglanti_saglanti == false) {

			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "SUNUCUYA BAĞLANILAMADI. EXP KAZANMAK İÇİN YENİDEN BAĞLANIN.";

				yeniden_baglan_text.text = "YENİDEN BAĞLAN";
			} else {
				hata_text.text = "The server was not connected. RE-CONNECT TO WIN EXP.";

				yeniden_baglan_text.text = "RECONNECT";
			}

			baglanti_yeniden_dene_bt.gameObject.SetActive (true);
			yeniden_bt.gameObject.SetActive (false);
			sonraki_bt.gameObject.SetActive (false);
			internet_yokken = false;
			baglanti_saglanmayinca = true;
			kayit_yok = false;
		} else if (baglanti_saglayici.baglanti_saglanti && !baglanti_saglayici.kullanici_kayitli) {


			if (PlayerPrefs.GetInt ("dil") == 1) {
				hata_text.text = "HENÜZ RÜTBE SİSTEMİNE KAYDINIZ YOK. LÜTFEN KAYIT OLUN.!";

				yeniden_baglan_text.text = "KAYIT OL";
			} else {
				hata_text.text = "NO YOU ARE RECORDING TO THE NUMBER RATS SYSTEM. PLEASE REGISTER!";

				yeniden_baglan_text.text = "REGISTER";
			}
			// Re-arms the one-time aktif_et call for the next retry press.
			ic_sayac = 0;
			baglanti_yeniden_dene_bt.gameObject.SetActive (true);
			yeniden_bt.gameObject.SetActive (false);
			sonraki_bt.gameObject.SetActive (false);
			internet_yokken = false;
			baglanti_saglanmayinca = false;
			kayit_yok = true;
		} else {

			baglanti_yeniden_dene_bt.gameObject.SetActive (false);
			yeniden_bt.gameObject.SetActive (true);
			sonraki_bt.gameObject.SetActive (true);

			internet_yokken = false;
			baglanti_saglanmayinca = false;
			kayit_yok = false;

			hata_text.text = string.Empty;
		
		exp_panel.SetActive (true);

			// Looked up by name only after exp_panel is activated, because GameObject.Find does
			// not return inactive objects.
			exp_kapat = GameObject.Find ("exp_kapat").GetComponent<Button> ();

			saymaya_basla = true;
			gorev_kilidi_ac ();
		}

		// Runs after saymaya_basla is set, so the next Update counts from zero.
		verilecek_exp = 0f;
		if (telsiz_sesi != null) {
			telsiz_sesi.SetActive (false);
		}
		wm.gameObject.SetActive (false);
		if (hud_obje != null) {
			hud_obje.SetActive (false);
		}
		oyun_bitti_panel.SetActive (true);
		// The count uses Time.deltaTime and the coroutines use WaitForSeconds, and both depend on
		// the time scale.
		Time.timeScale = 1f;
	
	}

	/// <summary>
	/// When a "DeadPlayer(Clone)" object exists, it turns off ShowTexture on "Camera" and then
	/// loads the main menu with the time scale reset.
	/// </summary>
	public void anamenu_bt(){

		Time.timeScale = 1f;
		olu_oyuncunun_kendisi=GameObject.Find("DeadPlayer(Clone)");

		if (olu_oyuncunun_kendisi != null) {

			olu_oyuncu=GameObject.Find("Camera").GetComponent<ShowTexture>();
			if (olu_oyuncu != null) {

				olu_oyuncu.enabled = false;

			}
		}

		sc.LoadLevel ("anamenu");


	}

	public void yeniden_oyna_bt(){

		Time.timeScale = 1f;

		olu_oyuncunun_kendisi=GameObject.Find("DeadPlayer(Clone)");

		if (olu_oyuncunun_kendisi != null) {

			olu_oyuncu=GameObject.Find("Camera").GetComponent<ShowTexture>();
			if (olu_oyuncu != null) {

				olu_oyuncu.enabled = false;

			}
		}
		// Reloads the current scene by name.
		sc.LoadLevel (Application.loadedLevelName);
	}

	/// <summary>
	/// Maps gorevN to gorevN+1, and gorev10 to the main menu.
	/// </summary>
	public void sonraki_gorev_bt(){
		Time.timeScale = 1f;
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

	/// <summary>
	/// Called only from the full-success branch. It stores 1 under the key of the next mission, and
	/// gorev10 writes no key.
	/// </summary>
	void gorev_kilidi_ac(){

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

	/// <summary>
	/// Also called by the retry button when the last screen was the no-internet one.
	/// </summary>
	public void reklam_butonu(){

		pv.ShowRewardedAd ();

	}
} 
