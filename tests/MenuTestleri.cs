/*
 * Drives the intro and main menu scenes through the Yardimci helpers. Each test loads a scene with
 * sahne, which clears PlayerPrefs and sets English, online and a new device id. It then advances
 * frames or seconds through Motor, calls component methods by name with komut and reads objects
 * back with bul, yazi and acik. Assertions check PlayerPrefs keys, the loaded level name, panel
 * visibility, label texts and the Debug.Log text in cikti. Every test calls sahne, directly or
 * through menu, before it touches the scene, so reachability or language changed later holds only
 * until the next sahne call.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Yardimci;

// The intro and main menu jobs, through the scenes as the example builds them.
public class MenuTestleri
{
    /// <summary>
    /// Loads the main menu and runs one frame, so its start-up code has run before the caller sends
    /// commands.
    /// </summary>
    static void menu()
    {
        sahne("anamenu");
        Motor.kare();
    }

    [Fact]
    public void giris_dili_ve_ilk_girisi_ayarlar_10_saniye_sonra_anamenuyu_yukler()
    {
        // With English set by sahne and no stored prefs, the intro stores dil 2 after one frame;
        // so 2 stands for English and 1 for Turkish in these tests.
        sahne("giris");
        Motor.kare();
        Assert.Equal(2, PlayerPrefs.GetInt("dil"));

        sahne("giris");
        // The language is switched before any frame runs, so the intro's first frame sees Turkish
        // and stores dil 1.
        Application.systemLanguage = SystemLanguage.Turkish;
        // The scene is still the intro at 9.9 s and is anamenu at 10.1 s (9.9 + 0.2), which
        // brackets the 10-second wait.
        Motor.saniye(9.9f);
        Assert.Equal("giris", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
        Assert.Equal(1, PlayerPrefs.GetInt("ilk_giris"));
        Assert.Equal(1, PlayerPrefs.GetInt("joystick"));
        Motor.saniye(0.2f);
        Assert.Equal("anamenu", Application.loadedLevelName);

        // Not the first start: the stored language and joystick choice stay.
        PlayerPrefs.SetInt("dil", 2);
        PlayerPrefs.SetInt("joystick", 0);
        // Loaded through Motor directly rather than sahne, so PlayerPrefs survive and ilk_giris is
        // already 1.
        Motor.sahne_yukle("giris");
        Motor.kare();
        Assert.Equal(2, PlayerPrefs.GetInt("dil"));
        Assert.Equal(0, PlayerPrefs.GetInt("joystick"));
    }

    [Fact]
    public void menu_butonlari_digerlerini_kapatir_kendini_acar_kapatir()
    {
        menu();
        komut("anamenu_manager egitim_bt");
        Assert.True(acik("egitim_panel"));
        // Opening another panel hides egitim_panel, and a second press of ayar_bt closes its own
        // panel.
        komut("anamenu_manager ayar_bt");
        Assert.False(acik("egitim_panel"));
        Assert.True(acik("ayar_panel"));
        komut("anamenu_manager ayar_bt");
        Assert.False(acik("ayar_panel"));

        // Slides the rank panel in first, so hakkimizda_bt must send it back: menu_geldi turns
        // false and the Ust Paneller animator plays rutbe_gotur.
        komut("exp_goster_gizle panel_hareket_bt");
        komut("anamenu_manager hakkimizda_bt");
        Assert.False(bul<exp_goster_gizle>("Anamenu").menu_geldi);
        Assert.Equal("rutbe_gotur", bul<Animator>("Ust Paneller").oynanan_durum);
        Assert.True(acik("hakkimizda_panel"));

        komut("anamenu_manager egitim_bt");
        komut("anamenu_manager asker_egitim_bt");
        Assert.True(acik("asker_egitim_panel"));
        Assert.False(acik("tank_egitim_panel"));
        // The right arrow shows page 2, hides page 1 and swaps which arrow is visible; the left
        // arrow returns to page 1.
        komut("anamenu_manager asker_egitim_panel_sag_ok");
        Assert.True(acik("asker_egitim_panel_2"));
        Assert.False(acik("asker_egitim_panel_1"));
        Assert.True(acik("asker_egitim_sol_ok"));
        Assert.False(acik("asker_egitim_sag_ok"));
        komut("anamenu_manager asker_egitim_panel_sol_ok");
        Assert.True(acik("asker_egitim_panel_1"));

        // A dil change takes effect on the next frame, and dil 1 selects the tr_butonlar sprite.
        PlayerPrefs.SetInt("dil", 1);
        Motor.kare();
        Assert.Equal("tr_butonlar", bul<Image>("butonlar").overrideSprite.name);

        // Only the call made while reachable is logged as OpenURL; the call made after
        // reachability drops leaves no trace in cikti.
        komut("anamenu_manager url_ac http://acik.test");
        Application.internetReachability = NetworkReachability.NotReachable;
        komut("anamenu_manager url_ac http://kapali.test");
        Assert.Contains("OpenURL: http://acik.test", cikti);
        Assert.DoesNotContain("kapali.test", cikti);

        // cik_onay logs that the database connection closed, and goreve_git loads the named level
        // on the next frame.
        komut("anamenu_manager cik_onay");
        Assert.Contains("MySQL Bağlantı Kapandı.", cikti);
        komut("anamenu_manager goreve_git giris");
        Motor.kare();
        Assert.Equal("giris", Application.loadedLevelName);
    }

    [Fact]
    public void seviye_kilitleri_etiketleri_yazar_kilitli_seviyeyi_ve_gorevleri_acmaz()
    {
        // sahne is used instead of menu so dil and asker_egitim3 are stored before the first frame
        // writes the labels. Open levels read EĞİTİM n and locked ones KİLİTLİ, and missions read
        // ÖNCE with the right arrow hidden while trainings are unfinished.
        sahne("anamenu");
        PlayerPrefs.SetInt("dil", 1);
        PlayerPrefs.SetInt("asker_egitim3", 1);
        Motor.kare();
        Assert.Equal("EĞİTİM 1", yazi("tank_egitim_yazi1"));
        Assert.Equal("KİLİTLİ", yazi("tank_egitim_yazi2"));
        Assert.Equal("EĞİTİM 3", yazi("asker_egitim_yazi3"));
        Assert.Equal("ÖNCE", yazi("gorev_yazi1"));
        Assert.False(acik("gorev_sag_ok"));

        // A locked tank training and a mission are both refused: the scene stays anamenu and both
        // refusal messages are logged.
        komut("level_kilit_sistemi tank_egitim_ac tank_egitim2");
        komut("level_kilit_sistemi gorev_bolum_ac gorev1");
        Motor.kare();
        Assert.Equal("anamenu", Application.loadedLevelName);
        Assert.Contains("Level Açık Değil.", cikti);
        Assert.Contains("Eğitim Görevlerini Tamamla.", cikti);

        // butun_bolumleri_ac rewrites the labels at once, with no frame in between.
        komut("level_kilit_sistemi butun_bolumleri_ac");
        Assert.Equal("EĞİTİM 8", yazi("tank_egitim_yazi8"));
        Assert.Equal("GÖREV 1", yazi("gorev_yazi1"));
        komut("anamenu_manager gorev_bt");
        komut("level_kilit_sistemi gorev_sag_ok_bt");
        Assert.True(acik("gorev_panel_2"));
        Assert.True(acik("gorev_sol_ok"));
        // gorev3 sits on page 2 and now loads on the next frame.
        komut("level_kilit_sistemi gorev_bolum_ac gorev3");
        Motor.kare();
        Assert.Equal("gorev3", Application.loadedLevelName);

        // A fresh menu has no unlocks, yet asker_egitim1 still loads.
        menu();
        komut("level_kilit_sistemi asker_egitim_ac asker_egitim1");
        Motor.kare();
        Assert.Equal("asker_egitim1", Application.loadedLevelName);
    }

    [Fact]
    public void ayarlar_varsayilanla_acilir_5_saniyede_kaydeder_7_saniyede_kapanir()
    {
        sahne("anamenu");
        // Only fps_yaz is stored, so the panel starts from defaults: both sliders at 1, fps on
        // from the pref, joystick off, and dil_en green as the selected language.
        PlayerPrefs.SetInt("fps_yaz", 1);
        Motor.kare();
        Assert.Equal(1f, bul<Slider>("karakter_kamera_hassasiyet_slider").value);
        Assert.Equal(1f, bul<Slider>("tank_kamera_hassasiyet_slider").value);
        Assert.True(bul<Toggle>("fps_toggle_obje").isOn);
        Assert.False(bul<Toggle>("joystick_toggle_obje").isOn);
        Assert.Equal(Color.green, bul<Text>("dil_en").color);

        komut("anamenu_manager ayar_bt");
        // These changes reach only the widgets; nothing is stored until the delayed save started
        // by kaydet_bt.
        komut("set karakter_kamera_hassasiyet_slider 2.5");
        komut("set fps_toggle_obje off");
        komut("set joystick_toggle_obje on");
        komut("anamenu_ayar dil_degistir 1");
        komut("anamenu_ayar kaydet_bt");
        Assert.True(acik("uygulaniyor_panel"));
        // Nothing is stored at 4.9 s; by 5.1 s the sensitivity is saved as the string 2.50, which
        // is two decimals of 2.5.
        Motor.saniye(4.9f);
        Assert.Equal("", PlayerPrefs.GetString("kamera_hassasiyet"));
        Motor.saniye(0.2f);
        Assert.Equal("Settings Saved.", yazi("ayar_bilgi"));
        Assert.Equal("2.50", PlayerPrefs.GetString("kamera_hassasiyet"));
        // fps off gives fps_yaz 0 and joystick on gives 1. dil 1 also switches the menu and pause
        // labels to Turkish right away.
        Assert.Equal(0, PlayerPrefs.GetInt("fps_yaz"));
        Assert.Equal(1, PlayerPrefs.GetInt("joystick"));
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
        Assert.Equal("EĞİTİM 1", yazi("tank_egitim_yazi1"));
        Assert.Equal("DURAKLAT MENÜ", yazi("duraklat_menu_baslik"));
        // The applying panel outlasts the save and is gone at 7.1 s (5.1 + 2).
        Assert.True(acik("uygulaniyor_panel"));
        Motor.saniye(2);
        Assert.False(acik("uygulaniyor_panel"));

        // Reloaded without clearing prefs, the slider reads 2.5 back from the stored string.
        Motor.sahne_yukle("anamenu");
        Motor.kare();
        Assert.Equal(2.5f, bul<Slider>("karakter_kamera_hassasiyet_slider").value);
    }

    [Fact]
    public void veri_paneli_cevrimici_kod_objesini_acar_cevrimdisi_internet_donunce_acar()
    {
        menu();
        komut("anamenu_manager egitim_bt");
        // Opening the data panel closes the training panel and, while online, enables codeobject,
        // its duyuru_sayisi and the SqlObje connection.
        komut("veri_islem_panel_goster_gizle panel_hareket_bt");
        Assert.False(acik("egitim_panel"));
        Assert.True(acik("codeobject"));
        Assert.True(bul<duyuru_sayisi>("codeobject").enabled);
        Assert.True(bul<baglanti_saglayici>("SqlObje").enabled);
        // The rank button slides the data panel back out: menu_geldi turns false and veri_panel
        // plays bilgi_gotur.
        komut("exp_goster_gizle panel_hareket_bt");
        Assert.False(bul<veri_islem_panel_goster_gizle>("Anamenu").menu_geldi);
        Assert.Equal("bilgi_gotur", bul<Animator>("veri_panel").oynanan_durum);

        menu();
        // While offline, the data panel shows internet_yok_panel and keeps codeobject inactive.
        // Restoring reachability alone, with one frame, hides the warning, activates codeobject
        // and connects.
        Application.internetReachability = NetworkReachability.NotReachable;
        Motor.kare();
        komut("veri_islem_panel_goster_gizle panel_hareket_bt");
        Motor.kare();
        Assert.True(acik("internet_yok_panel"));
        Assert.False(acik("codeobject"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Motor.kare();
        Assert.False(acik("internet_yok_panel"));
        Assert.True(acik("codeobject"));
        Assert.True(bul<baglanti_saglayici>("SqlObje").baglanti_saglanti);
        // Lost and back again later: the panel goes as well.
        Application.internetReachability = NetworkReachability.NotReachable;
        Motor.kare();
        Assert.True(acik("internet_yok_panel"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Motor.kare();
        Assert.False(acik("internet_yok_panel"));
    }

    [Fact]
    public void ceviriler_dil_1_turkce_degilse_ingilizce()
    {
        sahne("anamenu");
        // The labels follow dil on each frame, and dil 1 gives Turkish.
        PlayerPrefs.SetInt("dil", 1);
        Motor.kare();
        Assert.Equal("DUYURULAR", yazi("duyuru_goster"));
        Assert.Equal("DURAKLAT MENÜ", yazi("duraklat_menu_baslik"));
        Assert.Equal("DESTEK OL", yazi("destek_ol_bt_text"));

        // Any other value, here 2, gives English; oyun_ici dil_kontrol is called before the pause
        // title is checked.
        PlayerPrefs.SetInt("dil", 2);
        Motor.kare();
        komut("oyun_ici dil_kontrol");
        Assert.Equal("NOTICE", yazi("duyuru_goster"));
        Assert.Equal("PAUSE MENU", yazi("duraklat_menu_baslik"));
        Assert.Equal("SUPPORT", yazi("destek_ol_bt_text"));
    }

    [Fact]
    public void destek_butonu_magazaya_sorar_odenmedi()
    {
        menu();
        // The support button asks the store for a purchase, which does not complete, and that
        // outcome is logged.
        komut("destek_ol_bt destek_ol_butonu");
        Assert.Contains("Destek satın alma tamamlanmadı", cikti);
    }

    [Fact]
    public void bildirimler_isleyicisiyle_kurulur()
    {
        // acilinca is cleared before loading, so the NotNull check shows the menu itself
        // registered a handler.
        OneSignal.acilinca = null;
        menu();
        Assert.Contains("Bildirimler kuruldu", cikti);
        Assert.NotNull(OneSignal.acilinca);
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
    }
}
