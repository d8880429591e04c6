/*
 * Redeems a coupon code the player types into a panel and grants its reward. A click raises two
 * flags, and one second later kupon_al reads the newest row of the kupon table and compares its
 * code with the input. It then checks kupon_gecmisi for an earlier redemption by this user and, if
 * stock remains, decrements stock, adds experience or points and records the redemption. Every
 * query opens and closes the shared bs.baglanti inside try/finally, so the steps run strictly one
 * after another. Update keeps the labels in the language chosen by the "dil" preference and locks
 * the button while a check is pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MySql.Data.MySqlClient;
public class kupon_sistemi : MonoBehaviour {
    /// <summary>
    /// Supplies the shared MySQL connection and the current user's kullanici_id used by every query
    /// here.
    /// </summary>
    public baglanti_saglayici bs;
    /// <summary>
    /// The coupon fields below are filled only by son_bildirim_bilgi_cek and keep their previous
    /// values when that query returns no row.
    /// </summary>
    private int kupon_adeti;
    private int eklenecek_puan;
    private int eklenecek_exp;
    private string kupon_kodu;

    public InputField kupon_yaz_text;
    private int kupon_no;
    /// <summary>
    /// Set by alinma_kontrol; true when kupon_gecmisi already holds a row for this user and coupon
    /// number.
    /// </summary>
    public bool daha_once_alinmis;
    /// <summary>
    /// True from the click until kupon_al finishes a non-empty attempt; while it is true, Update
    /// disables the confirm button.
    /// </summary>
    public bool islem_devam_ediyor;
    public Button onayla_bt;

    public exp_sistem es;

    public Text durum_text;

    private int dilno;

    public Text onayla_bt_text;

    public Text baslik_text;
    public GameObject kupon_panel;
    private bool kupon_acik;

    public Text placeholder;
    public Text kupon_yaz_bt;
    public Text kupon_panel_baslik;

    private bool tikladi;
	private puan_ver pv;



	/// <summary>
	/// True after an attempt with empty input; it keeps the button enabled and hides the checking
	/// message, because islem_devam_ediyor stays true in that case.
	/// </summary>
	private bool bos_var;

	  /// <summary>
	  /// pv is looked up here because puan_ekle shows its rewarded ad whenever experience is
	  /// granted, so the scene needs an object named "Reklam Obje" carrying puan_ver.
	  /// </summary>
	  void Start () {
      bs.veri_isleri();
        kupon_panel.SetActive(false);
        if (tikladi == false) {
            durum_text.text = "";
        }
		
		pv = GameObject.Find("Reklam Obje").GetComponent<puan_ver> ();
    }
    public void kupon_panel_ac_bt()
    {
        if (kupon_acik)
        {
            kupon_acik = false;
            kupon_panel.SetActive(false);
        }
        else {
            kupon_acik = true;
            kupon_panel.SetActive(true);
        }
    }
	  /// <summary>
	  /// The language is re-read every frame, so the dilno used by kupon_al reflects the latest
	  /// setting; 1 selects Turkish text and any other value English.
	  /// </summary>
	  void Update () {
     dilno = PlayerPrefs.GetInt("dil");
        if(dilno==1){
            baslik_text.text="DUYURULAN KUPONU AŞAĞIYA YAZINIZ.";
            onayla_bt_text.text = "ONAYLA";
            placeholder.text="Kupon kodu giriniz...";
            kupon_panel_baslik.text = "KUPON PANEL";
            kupon_yaz_bt.text = "KUPON YAZ";
        }
        else
        {
            baslik_text.text = "WRITE ANNOUNCED COUPON DOWN.";
            onayla_bt_text.text = "APPROVE";
            placeholder.text = "Enter the coupon code...";
            kupon_panel_baslik.text = "COUPON PANEL";
            kupon_yaz_bt.text = "WRITE COUPON";
        }
        if(islem_devam_ediyor==true && tikladi==true && bos_var==false){
            onayla_bt.interactable = false;
            if(dilno==1){
                  durum_text.text = "KONTROL EDİLİYOR...";
     durum_text.color = Color.green;
            }else{
                durum_text.text = "CONTROLLED...";
     durum_text.color = Color.green;
            }
        }else{
            onayla_bt.interactable = true;
        }
            // Upper-casing the input every frame means kupon_al always compares upper-case text
            // with the stored code.
            if(kupon_yaz_text.text!=string.Empty){
        kupon_yaz_text.text = kupon_yaz_text.text.ToUpper();
  
        }
	}
      void son_bildirim_bilgi_cek()
    {
        // Ordering by kupon_no descending with limit 1 means only the most recently added coupon
        // is compared with the input.
        MySqlCommand komut = new MySqlCommand("Select * from kupon order by kupon_no desc Limit 1", bs.baglanti);
        bs.baglanti.Open();
        try
        {
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read())
            {
                kupon_no = ((int)oku["kupon_no"]);
                kupon_kodu = ((string)oku["kupon_kodu"]);
                kupon_adeti = ((int)oku["adet"]);
                eklenecek_puan = ((int)oku["verilecek_puan"]);
                eklenecek_exp= ((int)oku["verilecek_exp"]);
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
    }
   void alinma_kontrol()
    {
        // Any matching row means this user has already redeemed this coupon number.
        MySqlCommand komut_alinma = new MySqlCommand("Select * from kupon_gecmisi where kullanici_id=@kullanici_id AND kupon_no=@kupon_no", bs.baglanti);
        komut_alinma.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
        komut_alinma.Parameters.AddWithValue("@kupon_no", kupon_no);
        bs.baglanti.Open();
        try
        {
            MySqlDataReader oku_alinma = komut_alinma.ExecuteReader();
            if (oku_alinma.Read())
            {
                print("daha önce almışşsın");
                daha_once_alinmis = true;
            }
            else
            {
                daha_once_alinmis = false;
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
    }
    void puan_ekle()
    {
        es.enabled = true;
        // The rewards are independent: verilecek_exp 50 with verilecek_puan 0 sends 50 experience
        // and shows the ad but issues no UPDATE, while two positive values grant both.
        if (eklenecek_exp > 0)
        {
            es.exp_gonder(eklenecek_exp);
			pv.ShowRewardedAd ();
        }
        if (eklenecek_puan > 0)
        {
            bs.baglanti.Open();
            try
            {
                MySqlCommand puan_komut = new MySqlCommand("UPDATE kullanici SET puan=puan+@puan where kullanici_id=@kullanici_id", bs.baglanti);
                puan_komut.Parameters.AddWithValue("@puan", eklenecek_puan);
                puan_komut.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
                puan_komut.ExecuteNonQuery();
            }
            finally
            {
                bs.baglanti.Close();
            }
        }
    
    }
    void kupon_sayi_dus() {
        bs.baglanti.Open();
        try
        {
            MySqlCommand sayi_dus_komut = new MySqlCommand("UPDATE kupon SET adet=adet-1 where kupon_no=@kupon_no", bs.baglanti);
            sayi_dus_komut.Parameters.AddWithValue("@kupon_no", kupon_no);
            sayi_dus_komut.ExecuteNonQuery();
        }
        finally
        {
            bs.baglanti.Close();
        }
    }
    void kupon_gecmisine_ekle()
    {
        bs.baglanti.Open();
        try
        {
            MySqlCommand gecmise_ekle_komut = new MySqlCommand("Insert Into kupon_gecmisi (kupon_no,kullanici_id) VALUES (@kupon_no,@kullanici_id) ", bs.baglanti);
            gecmise_ekle_komut.Parameters.AddWithValue("@kupon_no", kupon_no);
            gecmise_ekle_komut.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
            gecmise_ekle_komut.ExecuteNonQuery();
        }
        finally
        {
            bs.baglanti.Close();
        }
    }
    /// <summary>
    /// Stock decrement, reward and history insert run in this order, each on its own open and close
    /// of the connection, so if a later step throws, the earlier ones stay applied.
    /// </summary>
    void kupon_alma_islemi()
    {
        kupon_sayi_dus();
        puan_ekle();
        kupon_gecmisine_ekle();
       
    }

    /// <summary>
    /// The one-second wait gives Update frames to show the checking text and disable the button
    /// before the blocking queries run.
    /// </summary>
    IEnumerator birsaniye_sonra_islem_yap()
    {
        yield return new WaitForSeconds(1);
        kupon_al();
    }

    /// <summary>
    /// Outcomes are tested in this order: empty input, code mismatch, earlier redemption, no stock,
    /// success. Each non-empty outcome clears islem_devam_ediyor and writes a coloured message in
    /// the current language.
    /// </summary>
    void kupon_al()
    {
        if (kupon_yaz_text.text != string.Empty)
        {
            son_bildirim_bilgi_cek();
            bos_var = false;
            // If no coupon row was ever read, kupon_kodu is null and any typed text falls into the
            // not-found branch.
            if (kupon_yaz_text.text == kupon_kodu)
            {
                alinma_kontrol();
                if (daha_once_alinmis == false)
                {
                    // The stock checked here was read before the redemption; zero or a negative
                    // adet counts as exhausted.
                    if (kupon_adeti > 0)
                    {
                        kupon_alma_islemi();
                        print("Puan Eklendi.");
                        if(dilno==1){
                             // When both rewards are positive, only the experience is reported;
                             // exp 50 with puan 20 shows "50 EXP".
                             if (eklenecek_exp > 0)
                            {
                                durum_text.text = eklenecek_exp + " EXP EKLENDi.!";
                            }
                            else
                            {
                                durum_text.text = eklenecek_puan + " PUAN EKLENDİ.!";
                            }
                            durum_text.color = Color.green;
                        }else{
                             if (eklenecek_exp > 0)
                            {
                                durum_text.text = eklenecek_exp + " EXP ADDENDING.!";
                            }
                            else
                            {
                                durum_text.text = eklenecek_puan + " POINTS ADDED.!";
                            }
                            durum_text.color = Color.green;
                        }
                        islem_devam_ediyor = false;
                    }
                    else
                    {
                        print("Kupon Tükenmiş.");
                        if(dilno==1){
                             durum_text.text = "KUPON TÜKENDİ.!";
                        durum_text.color = Color.red;  
                        }else{
                            durum_text.text = "THE COUPON IS DONE!";
                        durum_text.color = Color.red; 
                        }
                       
                        islem_devam_ediyor = false;
                    }
                     }
                else
                {
                    print("Daha önce almışsın");
                    if(dilno==1){
                    durum_text.text = "DAHA ÖNCE KULLANMIŞSIN.!";
                  
                    }else{
                durum_text.text = "YOU ARE USED BEFORE!";

                    }durum_text.color = Color.red;
                    islem_devam_ediyor = false;
                }
            }
            else
            {
                print("Böyle bir kupon bulunamadı.");
                  if(dilno==1){
                  durum_text.text = "KUPON BULUNAMADI VEYA SİLİNDİ.!";
                       
                  }else{
                    durum_text.text = "THE CUPON OR THE CYLINDER.";

                  }durum_text.color = Color.red;
                islem_devam_ediyor = false;
            }
        }
        else {
            // islem_devam_ediyor stays true here; bos_var is what lets Update re-enable the
            // button.
            bos_var = true;
            if(dilno==1){
                    durum_text.text = "LÜTFEN KUPON KODU YAZIN.!";
      
            }else{
                     durum_text.text = "PLEASE WRITE COUPON CODE.!";

            }durum_text.color = Color.red;
        }
    }
    /// <summary>
    /// The coroutine is started by its name string, so renaming birsaniye_sonra_islem_yap requires
    /// changing this string too.
    /// </summary>
    public void kupon_al_bt() {
        islem_devam_ediyor = true;
        tikladi = true;
        StartCoroutine("birsaniye_sonra_islem_yap");
    }

}
