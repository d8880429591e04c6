/*
 * Exercises the main menu against the local kara_harekati database. A test loads a clean scene,
 * often seeds a kullanici row for its fresh device id through oyuncu or raw sql, and runs a frame.
 * It then slides in the rank or data panel, which starts the baglanti_saglayici connection.
 * Results are checked in UI texts and in rows read back by cihaz_id. Since sahne makes a new
 * device id each time, rows left by other tests are not read, except where a test counts or ranks
 * over the whole table.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Yardimci;

// The account, rank, coupon, leaderboard and profile jobs against the local MariaDB, through the
// main menu scene as the example builds it.
public class VeritabaniTestleri
{
    static void menu()
    {
        sahne("anamenu");
        Motor.kare();
    }

    /// <summary>
    /// Slides the rank panel in and waits half a second so what it starts has run before the test
    /// checks.
    /// </summary>
    static void rutbe_paneli()
    {
        komut("exp_goster_gizle panel_hareket_bt");
        Motor.saniye(0.5f);
    }

    /// <summary>
    /// Same as rutbe_paneli, for the data panel.
    /// </summary>
    static void veri_paneli()
    {
        komut("veri_islem_panel_goster_gizle panel_hareket_bt");
        Motor.saniye(0.5f);
    }

    [Fact]
    public void kayit_cihazi_kaydeder_cevrimici_yapar_cikista_cevrimdisi()
    {
        menu();
        veri_paneli();
        baglanti_saglayici bs = bul<baglanti_saglayici>("SqlObje");
        Assert.True(bs.baglanti_saglanti);
        // No row was seeded, so the device is connected but not yet registered.
        Assert.False(bs.kullanici_kayitli);

        // guncelle_bt registers the device as a row with its id, online 1 and level 1. The product
        // of 1 expects country, city and rank ids of 1 each.
        komut("veri_guncelleme guncelle_bt");
        Assert.True(bs.kullanici_kayitli);
        Assert.Equal(kullanici("kullanici_id"), bs.kullanici_id);
        Assert.Equal(1, kullanici("online_durumu"));
        Assert.Equal(1, kullanici("level"));
        Assert.Equal(1, kullanici("ulke_id") * kullanici("sehir_id") * kullanici("rutbe_id"));

        // A second aktif_et must not insert again: it logs that the user is already registered,
        // and the row count for this cihaz_id stays 1.
        bs.aktif_et();
        Assert.Contains("Kullanıcı Zaten Kayıtlı.", cikti);
        Assert.Equal(1, (int)sql("select count(*) from kullanici where cihaz_id=@p0", SystemInfo.deviceUniqueIdentifier));

        // The quit command returns false, yet the row must be marked offline afterwards.
        Assert.False(ornek.komut("quit"));
        Assert.Equal(0, kullanici("online_durumu"));

        // Also when no panel has slid in yet.
        sahne("anamenu");
        // Seeded online with no panel opened, quitting still sets online_durumu to 0.
        oyuncu(online: 1);
        Motor.kare();
        Assert.False(ornek.komut("quit"));
        Assert.Equal(0, kullanici("online_durumu"));
    }

    [Fact]
    public void baglanti_cevrimdisi_ve_sunucuya_ulasilamayinca_kurulmaz()
    {
        menu();
        // Offline before the panel slides in, no connection is attempted and the lack of internet
        // is logged.
        Application.internetReachability = NetworkReachability.NotReachable;
        rutbe_paneli();
        baglanti_saglayici bs = bul<baglanti_saglayici>("SqlObje");
        Assert.Contains("İnternet yok.", cikti);
        Assert.False(bs.baglanti_saglanti);

        sahne("anamenu");
        bs = bul<baglanti_saglayici>("SqlObje");
        bs.host = "127.0.0.2";
        Motor.kare();
        rutbe_paneli();
        Assert.False(bs.baglanti_saglanti);
        Assert.Contains("MySqlException", cikti);
    }

    [Fact]
    public void rutbe_paneli_oyuncuyu_cevrimici_yapar_exp_gosterir_exp_yukle_kaydeder()
    {
        sahne("anamenu");
        // Level 5 shows a target of 3600 and level 6 a target of 4900; both fit (level + 1)² ×
        // 100. Level 5 maps to the rank Er.
        oyuncu(exp: 3000, level: 5);
        Motor.kare();
        rutbe_paneli();
        Assert.Equal(1, kullanici("online_durumu"));
        Assert.Equal("3000 / 3600", yazi("oran_yaz"));
        Assert.Equal("5", yazi("level_yaz"));
        Assert.Equal("Er", yazi("rutbe_aciklama"));

        // exp_yukle adds 1000 (3000 to 4000), passing 3600. Level becomes 6, rank id 2 (Onbaşı),
        // the label 4000 / 4900 and the image rutbe2.
        komut("exp_sistem exp_yukle");
        Assert.Equal(4000, kullanici("exp"));
        Assert.Equal(6, kullanici("level"));
        Assert.Equal(2, kullanici("rutbe_id"));
        Assert.Equal("4000 / 4900", yazi("oran_yaz"));
        Assert.Equal("Onbaşı", yazi("rutbe_aciklama"));
        Assert.Equal("rutbe2", bul<Image>("rutbe_resim").overrideSprite.name);

        // Past level 28 the rank is kept, not dropped to the first.
        sahne("anamenu");
        // 83500 + 1000 = 84500 passes 29² × 100 = 84100, so level becomes 29 while the rank set to
        // 8 must stay 8.
        int id = oyuncu(exp: 83500, level: 28);
        sql("update kullanici set rutbe_id=8 where kullanici_id=@p0", id);
        Motor.kare();
        rutbe_paneli();
        komut("exp_sistem exp_yukle");
        Assert.Equal(29, kullanici("level"));
        Assert.Equal(8, kullanici("rutbe_id"));
    }

    [Fact]
    public void cevrimici_sayisi_5_saniye_sonra_ve_her_aralikta_yenilenir()
    {
        sahne("anamenu");
        oyuncu();
        Motor.kare();
        rutbe_paneli();
        // The label is empty right after the panel opens and filled at 5 s with the count of all
        // rows online, this player included.
        Assert.Equal("", yazi("count_online_txt"));
        Motor.saniye(5);
        Assert.Equal("ONLINE : " + sql("select count(*) from kullanici where online_durumu=1"), yazi("count_online_txt"));

        // Adds another online row; the new total must appear within 30 s, so the count refreshes
        // repeatedly.
        sql("insert into kullanici (cihaz_id,online_durumu) values (@p0,1)", SystemInfo.deviceUniqueIdentifier + "-2");
        Motor.saniye(30);
        Assert.Equal("ONLINE : " + sql("select count(*) from kullanici where online_durumu=1"), yazi("count_online_txt"));
    }

    [Fact]
    public void puan_ekle_100_puan_ekler()
    {
        sahne("anamenu");
        oyuncu();
        sql("update kullanici set puan=50 where cihaz_id=@p0", SystemInfo.deviceUniqueIdentifier);
        Motor.kare();
        rutbe_paneli();
        // Puan goes from 50 to 150, so one press adds 100.
        komut("add_point add_point_bt");
        Assert.Equal(150, kullanici("puan"));
    }

    static string kupon(int adet, int exp)
    {
        // K plus eight upper-case hex digits from a new GUID keeps codes apart from earlier rows.
        // The coupon gives adet uses, no points and the given exp.
        string kod = "K" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        sql("insert into kupon (kupon_kodu,adet,verilecek_puan,verilecek_exp) values (@p0,@p1,0,@p2)", kod, adet, exp);
        return kod;
    }

    static string kupon_kullan(string kod)
    {
        // Types the code, lets one frame pass, presses redeem and waits 1.1 s before reading the
        // status text.
        komut("set kupon_yaz_text " + kod);
        Motor.kare();
        komut("kupon_sistemi kupon_al_bt");
        Motor.saniye(1.1f);
        return yazi("durum_text");
    }

    [Fact]
    public void kupon_exp_ekler_adedi_duser_kullanimi_kaydeder()
    {
        sahne("anamenu");
        int id = oyuncu(exp: 100);
        Motor.kare();
        rutbe_paneli();
        komut("kupon_sistemi kupon_panel_ac_bt");
        Assert.True(acik("kupon_panel"));
        string kod = kupon(2, 250);

        // Typed in lower case, the field holds the upper-case code after one frame.
        komut("set kupon_yaz_text " + kod.ToLower());
        Motor.kare();
        Assert.Equal(kod, bul<InputField>("kupon_yaz_text").text);
        // Redeeming adds 250 to 100 exp (350), lowers adet from 2 to 1 and writes one history row
        // for this kullanici_id.
        Assert.Equal("250 EXP ADDENDING.!", kupon_kullan(kod));
        Assert.Equal(350, kullanici("exp"));
        Assert.Equal(1, (int)sql("select adet from kupon where kupon_kodu=@p0", kod));
        Assert.Equal(1, (int)sql("select count(*) from kupon_gecmisi where kullanici_id=@p0", id));

        // A coupon that gives points only.
        string puanli = kupon(2, 0);
        // With points 30 and exp 0, the message reports points and puan goes from 0 to 30.
        sql("update kupon set verilecek_puan=30 where kupon_kodu=@p0", puanli);
        Assert.Equal("30 POINTS ADDED.!", kupon_kullan(puanli));
        Assert.Equal(30, kullanici("puan"));
    }

    [Fact]
    public void kupon_bos_bilinmeyen_kullanilmis_ve_tukenmis_kodu_reddeder()
    {
        sahne("anamenu");
        oyuncu();
        Motor.kare();
        rutbe_paneli();
        string kod = kupon(5, 100);
        // Empty, unknown, reused and zero-adet codes each return their own message. The valid code
        // is redeemed once before its reuse is refused, so exp stays at 100, and the last refusal
        // leaves the text red.
        Assert.Equal("PLEASE WRITE COUPON CODE.!", kupon_kullan(""));
        Assert.Equal("THE CUPON OR THE CYLINDER.", kupon_kullan("YANLIS"));
        Assert.Equal("100 EXP ADDENDING.!", kupon_kullan(kod));
        Assert.Equal("YOU ARE USED BEFORE!", kupon_kullan(kod));
        Assert.Equal(100, kullanici("exp"));
        Assert.Equal("THE COUPON IS DONE!", kupon_kullan(kupon(0, 100)));
        Assert.Equal(Color.red, bul<Text>("durum_text").color);
    }

    [Fact]
    public void lider_tablosu_en_cok_exp_alan_onu_gosterir()
    {
        sahne("anamenu");
        // en_cok is the table's highest exp, or 0 if the table is empty. The 11 rows get en_cok+20
        // down to en_cok+10 and rank ids 1 to 11, so they take the top 11 places whatever other
        // tests left.
        int en_cok = Convert.ToInt32(sql("select coalesce(max(exp), 0) from kullanici"));
        for (int i = 0; i < 11; i++)
            sql("insert into kullanici (cihaz_id,ad,soyad,exp,rutbe_id) values (@p0,@p1,'Kaya',@p2,@p3)",
                SystemInfo.deviceUniqueIdentifier + i, i == 0 ? "" : i == 1 ? "Abdurrahmangazi Mustafa" : "Ali" + i, en_cok + 20 - i, i + 1);
        Motor.kare();
        veri_paneli();
        komut("lider_panel SetActive true");
        // Content is still empty at 1 s. By 2.5 s it holds exactly 10 entries, so the eleventh row
        // (en_cok+10) is cut.
        Motor.saniye(1);
        Assert.Empty(ornek.nesne("content").transform);
        Motor.saniye(1.5f);

        Transform content = ornek.nesne("content").transform;
        Assert.Equal(10, content.Cast<Transform>().Count());
        Transform ilk = content.GetChild(0);
        // The empty first name shows as No Name, with icon0, and rank id 1 shows as rutbe1.
        Assert.Equal("No Name", ilk.Find("lider_ad_soyad").GetComponent<Text>().text);
        Assert.Equal("EXP : " + (en_cok + 20), ilk.Find("lider_point").GetComponent<Text>().text);
        Assert.Equal("icon0", ilk.Find("iconn").GetComponent<RawImage>().texture.name);
        Assert.Equal("rutbe1", ilk.Find("rutbe_cek").GetComponent<RawImage>().texture.name);
        Transform ikinci = content.GetChild(1);
        // The long name is cut to its first 20 characters plus an ellipsis.
        Assert.Equal("Abdurrahmangazi Must...", ikinci.Find("lider_ad_soyad").GetComponent<Text>().text);
        Assert.Equal("icon1", ikinci.Find("iconn").GetComponent<RawImage>().texture.name);
        Assert.Equal("Ali9 Kaya", content.GetChild(9).Find("lider_ad_soyad").GetComponent<Text>().text);
    }

    static void profil()
    {
        // The seeded device already has a row, so guncelle_bt fills the profile form, read after
        // 1.1 s.
        veri_paneli();
        komut("veri_guncelleme guncelle_bt");
        Motor.saniye(1.1f);
    }

    [Fact]
    public void profil_bilgileri_gosterir_ve_kaydeder()
    {
        sahne("anamenu");
        int id = oyuncu();
        // City id 3 shows as dropdown index 2, and Türkiye at index 0 stands for country id 1, so
        // each index is the id minus one.
        sql("update kullanici set ad='Ayşe',soyad='Kaya',yas=28,tel_no='5551234',sehir_id=3 where kullanici_id=@p0", id);
        Motor.kare();
        profil();
        Assert.True(acik("bilgi_guncelle_panel"));
        Assert.Equal("Ayşe", bul<InputField>("ad_input").text);
        Assert.Equal("28", bul<InputField>("yas_input").text);
        Assert.Equal("5551234", bul<InputField>("telefon_input").text);
        Assert.Equal("Register Number : " + id, yazi("kayit_no"));
        Dropdown ulke = bul<Dropdown>("ulke_drop");
        Assert.Equal("Türkiye", ulke.options[0].text);
        Assert.Equal(0, ulke.value);
        Assert.Equal(2, bul<Dropdown>("sehir_drop").value);
        Assert.True(acik("sehir_drop"));

        // A refused save leaves the connection usable for the next one.
        komut("set yas_input otuz");
        // The non-numeric age comes back as a logged MySqlException.
        komut("veri_guncelleme guncelle_butonu");
        Assert.Contains("MySqlException", cikti);
        komut("set yas_input 28");
        komut("set ad_input Mehmet");
        // City index 5 saves as sehir_id 6, the id minus one rule reversed.
        komut("set sehir_drop 5");
        komut("veri_guncelleme guncelle_butonu");
        Assert.Equal("Update Successful.", yazi("infotext"));
        Assert.Equal("Mehmet", sql("select ad from kullanici where kullanici_id=@p0", id));
        Assert.Equal(6, kullanici("sehir_id"));
    }

    [Fact]
    public void profil_bos_alani_reddeder_ve_baska_ulkede_sehir_82()
    {
        sahne("anamenu");
        int id = oyuncu();
        sql("update kullanici set ad='Can',soyad='Er',yas=20 where kullanici_id=@p0", id);
        Motor.kare();
        profil();
        // An empty surname shows EMPTY!, turns the field red and leaves the stored surname
        // unchanged.
        komut("set soyad_input");
        komut("veri_guncelleme guncelle_butonu");
        Assert.Equal("EMPTY!", yazi("infotext"));
        Assert.Equal(Color.red, bul<InputField>("soyad_input").image.color);
        Assert.Equal("Er", sql("select soyad from kullanici where kullanici_id=@p0", id));

        komut("set soyad_input Ok");
        // Country index 2 (id 3) hides the city dropdown after a frame. Saving then stores city 82
        // and returns the field to white.
        komut("set ulke_drop 2");
        Motor.kare();
        Assert.False(acik("sehir_drop"));
        komut("veri_guncelleme guncelle_butonu");
        Assert.Equal(3, kullanici("ulke_id"));
        Assert.Equal(82, kullanici("sehir_id"));
        Assert.Equal(Color.white, bul<InputField>("soyad_input").image.color);
    }
}
