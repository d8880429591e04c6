using UnityEngine;
using System.Collections;
using MySql.Data.MySqlClient;
using UnityEngine.UI;
using System.Collections.Generic;
/// <summary>
/// Profile edit panel. It loads the user's row and the country and city lists, then writes the
/// fields back. A dropdown index is the id minus one.
/// </summary>
public class veri_guncelleme : MonoBehaviour {
    
    public baglanti_saglayici bs;
    public InputField ad_input, soyad_input,yas_input, telefon_input;

    //burdaki sehir-ülke id leri kullanıcının verileri çekilirken atanıyor.
    private int sehir_id;
    private int ulke_id;
    //-------------------------
    public Dropdown ulke_drop, sehir_drop;



    public Text kayit_no;

    public GameObject bilgi_guncelle_panel,yukleniyor_panel;
    public Text infotext;
  
    //panel aktiflikleri
    bool guncelle_panel_acik;
    bool sehir_geldi;
    bool ulke_geldi;
    bool kayitlar_geldi;
    //------------------
    public exp_sistem es;
    int butona_basildi;
    int ic_sayac;
    public float bekleme_zamani;

	void Start () {
         bilgi_guncelle_panel.SetActive(false);
        yukleniyor_panel.SetActive(false);
        // Both ids are still 0 here. They get values only in kullanici_verileri_getir.
        ulke_drop.value = ulke_id - 1;
        sehir_drop.value = sehir_id - 1;
}
    //ana menüdeki aktif olan guncelleme panelinin aktiflik ayarı
    void anamenu_guncelle_butonu()
    {
        if (guncelle_panel_acik == false)
        {
            butona_basildi = 1;
            StartCoroutine("verileri_getir");
            yukleniyor_panel.SetActive(true);
        }
        else
        {
            // Clearing the loaded flags makes the next open run Update's wait check again.
            guncelle_panel_acik = false;
            bilgi_guncelle_panel.SetActive(false);
            sehir_geldi = false;
            ulke_geldi = false;
            kayitlar_geldi = false;
            butona_basildi = 0;
        }
    }
    //----------------------------
    public void guncelle_bt()
    {
        //kullanıcı kaydı varsa bu fonksiyon çalışacak
        if (bs.kullanici_kayitli == true) {
            anamenu_guncelle_butonu();
        }
        //-----
        // eğer kullanıcı kaydı yoksa fonksiyonlar çalışacak.
        // eğer ic_sayac 0 a eşitse bu alan çalışacak yani bilgi panelinde ki güncelle butonuna ilk bastığı anda çalışacak.
        // bu panellerden çıkıp tekrar girerse panelde ki bilgi güncelle butonunda bir şey değişmeyecek.
        else if (ic_sayac == 0) {
            // ic_sayac is never set back to 0, so this branch runs once per component lifetime.
            ic_sayac = 1;
            bs.aktif_et();
            bs.veri_isleri(); // daha sonra verileri çekmek için veri_isleri fonksiyonunu çalıştırır.
            es.enabled = true; // exp sistemi kod bloğunu aktif eder.
            es.rutbe_id = 1; //rütbe idsini 1 e eşitler.
            es.levele_gore_rutbe_ver(); // levele göre rutube ver fonksiyonunu çalıştırır.
            // eğer veri işleri fonksiyonundan sonra if durumu true dönerse ana menü panelindeki güncelle butonunu aktif eder.
            if (bs.kullanici_kayitli == true)
            {
                anamenu_guncelle_butonu();
            }

           
        }
        //-----------------------------------------
    }
    //verileri getirirken gecikme olursa bekleme koyup bir saniye sonra o panele girmesini sağlıyor
    IEnumerator verileri_getir() {
        yield return new WaitForSeconds(1);
        guncelle_panel_acik = true;
        bilgi_guncelle_panel.SetActive(true);
        //-------
        kullanici_verileri_getir(); // guncelle panelina özel verileri kullanıcının bilgilerine göre getirir
        ulke_drop_doldur();     // ulke droptaki ülke olanları veritabanından çekip doldurur
        sehir_drop_doldur();    // şehir droptaki şehirlere veritabanından çekip doldurur
        // Selection comes after both fills: the ids are read first, and the options must exist
        // before an index into them is set.
        ulke_drop.value = ulke_id - 1;// kullanıcının verileri çekilirken atanan id ile seçiliyor
        sehir_drop.value = sehir_id - 1; // kullanıcının verileri çekilirken atanan id ile seçiliyor
    }
    //-----------------------
    //eğer ilk ülke seçiliyse sehir gözükecek eğer ki diğer ülke seçilirse sehir droptaki sehirler gözükmeyecek.
    void Update () {
        // Index 0 is the country with id 1. Only there is a city picked; guncelle_butonu writes a
        // fixed sehir_id for every other country.
        if (ulke_drop.value == 0)
        {
            sehir_drop.gameObject.SetActive(true);
        }
        else {
            sehir_drop.gameObject.SetActive(false);
        }
        //------
        // eğer kullanıcı guncelle butonuna basmadıysa bunlar çalışmayacak
        if (butona_basildi == 1) {
            // All three flags are set in the same coroutine step, so this is true only until
            // verileri_getir runs. Any one flag being set hides the loading panel.
            if (sehir_geldi == false && ulke_geldi == false && kayitlar_geldi == false)
            {// hiçbir veri gelmediyse bekleme süresi dolunca yükleme hatası yazar
                bekleme_zamani -= Time.deltaTime;
                // The cast truncates toward zero, so the message is written while bekleme_zamani
                // is between 1 and -1. Starting at 5, that is from the fourth to the sixth second.
                // Nothing resets it.
                if ((int)bekleme_zamani == 0)
                {
                    print("Yükleme Hatası.");
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        infotext.text = "Yükleme Hatası";
                    }
                    else
                    {
                        infotext.text = "Loading Error.";
                    }
                }
            }
            else {
                yukleniyor_panel.SetActive(false);
            }
            //-----
        }

	}

    //kullanıcının panel verilerini tablodan çekip verilerin atandığı yer
    void kullanici_verileri_getir() {
        bs.baglanti.Open();// databaglantısı
        try
        {
            MySqlCommand komut = new MySqlCommand("Select * from kullanici where kullanici_id=@kullanici_id", bs.baglanti);
            komut.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
            MySqlDataReader oku = komut.ExecuteReader();
            // Columns are cast directly, so a NULL in ad, soyad, yas, sehir_id, ulke_id or tel_no
            // throws. kayitlar_geldi is then never set.
            while (oku.Read()) {
                string ad = ((string)oku["ad"]);
                string soyad = ((string)oku["soyad"]);
                int yas = ((int)oku["yas"]);
                sehir_id = ((int)oku["sehir_id"]);
                ulke_id = ((int)oku["ulke_id"]);
                int kullanici_id = ((int)oku["kullanici_id"]);
                // inputlara kullanıcının bilgilerini yazar.
                ad_input.text = ad;
                soyad_input.text = soyad;
                yas_input.text = yas.ToString();
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    kayit_no.text = "Kayıt Numaranız : " + kullanici_id.ToString();
                }
                else {
                    kayit_no.text = "Register Number : " + kullanici_id.ToString();
                }
                telefon_input.text = ((string)oku["tel_no"]);
                //---------
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
        kayitlar_geldi = true;
    }

    //ülkeler drobuna ülkeleri dolduruyor.
    void ulke_drop_doldur() {
        ulke_drop.options.Clear();// temizliyor
        bs.baglanti.Open();// databaglantısı
        try
        {
            // Option index follows row order. The id mapping holds only if rows come back in id
            // order, starting at 1 with no gaps.
            MySqlCommand komut = new MySqlCommand("Select * from ulkeler", bs.baglanti);
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read()) {
                string ulke = ((string)oku["ulke_adi"]);
                ulke_drop.options.Add(new Dropdown.OptionData() { text = ulke });//verilerin atanması
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
        ulke_geldi = true;
    }
    //-------
    //şehirler drobuna şehirleri dolduruyor.
    void sehir_drop_doldur()
    {
        sehir_drop.options.Clear(); // temizliyor
        bs.baglanti.Open();// databaglantısı
        try
        {
            // The same row-order rule applies here: index + 1 must equal sehir_id.
            MySqlCommand komut = new MySqlCommand("Select * from sehirler", bs.baglanti);
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read())
            {
                string sehir = ((string)oku["sehir_adi"]);
                sehir_drop.options.Add(new Dropdown.OptionData() { text = sehir });//verilerin atanması
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
        sehir_geldi = true;
    }
    //-------
    private bool ad_bos;
    private bool soyad_bos;
    private bool yas_bos;
    // verilerin hepsini kontrol eder.
    void boslari_kontrol_et() {
        
        // Only emptiness is checked. yas is sent as text, and telefon_input is not checked, so it
        // may be saved empty.
        if (ad_input.text == string.Empty)
        {
            ad_bos = true;
            ad_input.image.color = Color.red;
        }
        else {
            ad_bos = false;
            ad_input.image.color = Color.white;
        }
        if (soyad_input.text == string.Empty)
        {
            soyad_bos = true;
            soyad_input.image.color = Color.red;
        }
        else {
            soyad_bos = false;
            soyad_input.image.color = Color.white;
        }
        if (yas_input.text == string.Empty)
        {
            yas_bos = true;
            yas_input.image.color = Color.red;
        }
        else {
            yas_bos = false;
            yas_input.image.color = Color.white;
        }
    }
    // verilerin hepsini günceller
    public void guncelle_butonu()
    {
        boslari_kontrol_et();
        if (yas_bos == false && soyad_bos == false && ad_bos == false)
        {
            bs.baglanti.Open();
            try
            {
                if (ulke_drop.value == 0)
                {
                    MySqlCommand kullanici_bul = new MySqlCommand("UPDATE kullanici SET ad=@ad,soyad=@soyad,yas=@yas,sehir_id=@sehir_id,ulke_id=@ulke_id,tel_no=@tel_no where kullanici_id=@kullanici_id", bs.baglanti);
                    kullanici_bul.Parameters.AddWithValue("@ad", ad_input.text);
                    kullanici_bul.Parameters.AddWithValue("@soyad", soyad_input.text);
                    kullanici_bul.Parameters.AddWithValue("@yas", yas_input.text);
                    // Indexes become ids by adding one: country index 0 and city index 4 store
                    // ulke_id 1 and sehir_id 5.
                    kullanici_bul.Parameters.AddWithValue("@sehir_id", sehir_drop.value + 1);
                    kullanici_bul.Parameters.AddWithValue("@ulke_id", ulke_drop.value + 1);
                    kullanici_bul.Parameters.AddWithValue("@tel_no", telefon_input.text);
                    kullanici_bul.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
                    kullanici_bul.ExecuteNonQuery();
                }
                else
                {
                    MySqlCommand kullanici_bul = new MySqlCommand("UPDATE kullanici SET ad=@ad,soyad=@soyad,yas=@yas,sehir_id='82',ulke_id=@ulke_id,tel_no=@tel_no where kullanici_id=@kullanici_id", bs.baglanti);
                    kullanici_bul.Parameters.AddWithValue("@ad", ad_input.text);
                    kullanici_bul.Parameters.AddWithValue("@soyad", soyad_input.text);
                    kullanici_bul.Parameters.AddWithValue("@yas", yas_input.text);
                    kullanici_bul.Parameters.AddWithValue("@ulke_id", ulke_drop.value + 1);
                    kullanici_bul.Parameters.AddWithValue("@tel_no", telefon_input.text);
                    kullanici_bul.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
                    kullanici_bul.ExecuteNonQuery();

                }
                print("Güncelleme Başarılı.");
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    infotext.text = "Güncelleme Başarılı.";
                }
                else
                {
                    infotext.text = "Update Successful.";
                }
            }
            finally
            {
                bs.baglanti.Close();
            }
        }
        else {
            print("Boş alan geçmeyiniz.");
            infotext.text = "EMPTY!";
        }
    }
}
