/*
 * Drives a timed mission: every frame it writes the enemy count from catisma_alani, the remaining
 * seconds and the panel texts in the chosen language, then counts the timer down. If the enemy
 * count reaches zero while time remains, it shows the success panel, unlocks the next mission in
 * PlayerPrefs and sets Time.timeScale to 0. When the timer runs out it shows the failure panel.
 * The button methods restore timeScale and load scenes through bl_SceneLoader.
 */
using UnityEngine;
using UnityEngine.UI;


public class gorev : MonoBehaviour {

	public Text dusman_yaz;
	public Text sure_yaz;

	public float gorev_suresi;
	public tamekran te;
	public puan_ver pv;
	public catisma_alani ca;
	private int video_reklam;
	private int tam_ekran_reklam;

	public bl_SceneLoader sc;

	public GameObject oyun_bitti_panel;
	public Text oyun_bitti_text;
	public Button yeniden_bt;
	public Button sonraki_bt;


	public Text oyun_bitti_txt;
	public Text yeniden_bt_text;
	public Text anamenu_bt_text;
	public Text sonraki_bt_text;
	private GameObject hud_obje;
	private ShowTexture olu_oyuncu;
	public GameObject olu_oyuncunun_kendisi;


	void Start () {
		oyun_bitti_panel.SetActive (false);
		yeniden_bt.gameObject.SetActive (true);
		sonraki_bt.gameObject.SetActive (false);
		hud_obje = GameObject.Find ("HudSystem");
	}
	

	void Update () {


		if(PlayerPrefs.GetInt("dil")==1)
		{
			dusman_yaz.text = ""+ca.dusman_sayisi;
			sure_yaz.text = ""+(int)gorev_suresi;

			oyun_bitti_txt.text = "OYUN BİTTİ";
			yeniden_bt_text.text = "YENİDEN";
			anamenu_bt_text.text = "ANAMENÜ";
			sonraki_bt_text.text = "SONRAKİ";
		}
		else
		{
			dusman_yaz.text = ""+ca.dusman_sayisi;
			sure_yaz.text = ""+(int)gorev_suresi;

			oyun_bitti_txt.text = "GAME OVER";
			yeniden_bt_text.text = "AGAIN";
			anamenu_bt_text.text = "MAIN MENU";
			sonraki_bt_text.text = "NEXT";
		}

		// The cast truncates, so the mission fails once under one second remains, e.g. 0.7 becomes
		// 0; after a win timeScale is 0, deltaTime stays 0 and the timer never reaches that
		// branch.
		if((int)gorev_suresi!=0)
		{
			gorev_suresi -= Time.deltaTime;
		
			if(ca.dusman_sayisi == 0 && tam_ekran_reklam == 0)
			{
				// The latch keeps the win block from repeating on later frames.
				tam_ekran_reklam = 1;


				if(PlayerPrefs.GetInt("dil")==1)
				{
					oyun_bitti_text.text = "TEBRİKLER! GÖREV BAŞARILI.!";
				}
                else{
					oyun_bitti_text.text = "CONGRATULATIONS! MISSION ACCOMPLISHED.!";
				}

				yeniden_bt.gameObject.SetActive (false);
				sonraki_bt.gameObject.SetActive (true);
				hud_obje.SetActive (false);
				oyun_bitti_panel.SetActive (true);

                gorev_kilidi_ac();

				Time.timeScale =0f;
			}
		}
		else
		{
			// This branch runs every frame after time is up; only the text is rewritten each time,
			// since video_reklam latches the rest.
			oyun_basarisiz_olunca_yapilacaklar();
		}
	}


	public void oyun_basarisiz_olunca_yapilacaklar()
	{
		if(PlayerPrefs.GetInt("dil")==1)
		{
			oyun_bitti_text.text = "ÜZGÜNÜM! GÖREV BAŞARISIZ.!";
		}
        else{
			oyun_bitti_text.text = "SORRY! TASK FAILED!.";
		}

		if(video_reklam==0)
		{
			hud_obje.SetActive (false);
			pv.ShowAd ();
			oyun_bitti_panel.SetActive (true);
			yeniden_bt.gameObject.SetActive (true);
			sonraki_bt.gameObject.SetActive (false);
			video_reklam = 1;
		}
	}



	public void anamenu_bt()
	{
		// timeScale is reset first because the win path froze it and the value carries over into
		// the loaded scene.
		Time.timeScale = 1f;
		// When a "DeadPlayer(Clone)" object exists, the ShowTexture component on the object named
		// Camera is disabled before leaving the scene.
		olu_oyuncunun_kendisi = GameObject.Find("DeadPlayer(Clone)");
		if(olu_oyuncunun_kendisi!=null)
		{
			olu_oyuncu = GameObject.Find("Camera").GetComponent<ShowTexture>();
			if(olu_oyuncu!=null)
			{
				olu_oyuncu.enabled=false;
			}
		}
		sc.LoadLevel("anamenu");
	}

	public void yeniden_oyna_bt()
	{
		Time.timeScale = 1f;
		olu_oyuncunun_kendisi = GameObject.Find("DeadPlayer(Clone)");
		if(olu_oyuncunun_kendisi!=null)
		{
			olu_oyuncu = GameObject.Find("Camera").GetComponent<ShowTexture>();
			if(olu_oyuncu!=null)
			{
				olu_oyuncu.enabled=false;
			}
		}
		sc.LoadLevel(Application.loadedLevelName);
	}

	public void	sonraki_gorev_bt()
	{
		Time.timeScale = 1f;

		// Each mission scene loads the next one and asker_egitim8 returns to anamenu; only one
		// name can match, and any other scene only gets its timeScale reset.
		if(Application.loadedLevelName=="asker_egitim1"){
			sc.LoadLevel("asker_egitim2");
			
		}

		if(Application.loadedLevelName=="asker_egitim2"){
			sc.LoadLevel("asker_egitim3");
			
		}

		if(Application.loadedLevelName=="asker_egitim3"){
			sc.LoadLevel("asker_egitim4");
			
		}

		if(Application.loadedLevelName=="asker_egitim4"){
			sc.LoadLevel("asker_egitim5");
			
		}

		if(Application.loadedLevelName=="asker_egitim5"){
			sc.LoadLevel("asker_egitim6");
			
		}

		if(Application.loadedLevelName=="asker_egitim6"){
			sc.LoadLevel("asker_egitim7");
			
		}

		if(Application.loadedLevelName=="asker_egitim7"){
			sc.LoadLevel("asker_egitim8");
			
		}

		if(Application.loadedLevelName=="asker_egitim8"){
			sc.LoadLevel("anamenu");
			
		}
	}

    private void gorev_kilidi_ac()
    {
		// Sets the next mission's PlayerPrefs key to 1; asker_egitim8 has no successor, so winning
		// it unlocks nothing.
		if(Application.loadedLevelName=="asker_egitim1"){
			PlayerPrefs.SetInt("asker_egitim2",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim2"){
			PlayerPrefs.SetInt("asker_egitim3",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim3"){
			PlayerPrefs.SetInt("asker_egitim4",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim4"){
			PlayerPrefs.SetInt("asker_egitim5",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim5"){
			PlayerPrefs.SetInt("asker_egitim6",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim6"){
			PlayerPrefs.SetInt("asker_egitim7",1);
			
		}

		if(Application.loadedLevelName=="asker_egitim7"){
			PlayerPrefs.SetInt("asker_egitim8",1);
			
		}
    }
}
