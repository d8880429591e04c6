/*
 * Each test loads a training scene through sahne and runs it with Motor.kare or Motor.saniye. It
 * acts through komut lines and reads results through yazi (a text), acik (whether an object is
 * active) and bul (a component on a named object). Saved progress is checked in PlayerPrefs, and
 * pausing is checked through Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Yardimci;

// Infantry training, pause menu, in-game settings, health display and touch controls, through the
// "asker_egitimN" scenes as the example builds them.
public class EgitimTestleri
{
    /// <summary>
    /// One frame after loading lets the scene's scripts start before any assert reads their texts.
    /// </summary>
    static void egitim(string ad = "asker_egitim1")
    {
        sahne(ad);
        Motor.kare();
    }

    /// <summary>
    /// Reads the Player's HealthScript on every use, so each assert sees the latest hit points.
    /// </summary>
    static float can { get { return bul<HealthScript>("Player").hitPoints; } }

    static void hepsini_oldur()
    {
        komut("destroy terorist1");
        komut("destroy terorist2");
        komut("destroy terorist3");
        Motor.kare();
    }

    [Fact]
    public void egitim_alanda_can_dusurur_son_dusmanla_kazanilir_sonrakini_acar()
    {
        egitim();
        Assert.Equal("3", yazi("dusman_yaz"));
        komut("enter catisma_alani Player");
        // Only one round lands within 3 s: 100 − 3 × 5 = 85.
        Motor.saniye(3);
        // Three enemies at 5 each, every 2 s.
        Assert.Equal(85f, can);

        komut("destroy terorist1");
        Motor.kare();
        Assert.Equal("2", yazi("dusman_yaz"));
        Assert.Equal(1, bul<WeaponManager>("WeaponManager").selectWepSlot1);
        komut("destroy terorist2");
        komut("destroy terorist3");
        // After the last enemy, the win panel opens with the next button and not the retry one.
        // The next training is unlocked in PlayerPrefs, and the game is paused at timeScale 0.
        Motor.saniye(0.1f);
        Assert.Equal("CONGRATULATIONS! MISSION ACCOMPLISHED.!", yazi("oyun_bitti_text"));
        Assert.True(acik("oyun_bitti_panel"));
        Assert.True(acik("sonraki_bt"));
        Assert.False(acik("yeniden_bt"));
        Assert.Equal(1, PlayerPrefs.GetInt("asker_egitim2"));
        Assert.Equal(0f, Time.timeScale);

        komut("gorev sonraki_gorev_bt");
        Motor.kare();
        Assert.Equal("asker_egitim2", Application.loadedLevelName);
    }

    [Fact]
    public void alandan_cikinca_hasar_durur_can_0_altina_inmez()
    {
        egitim();
        komut("enter catisma_alani Player");
        Motor.saniye(2.5f);
        komut("exit catisma_alani Player");
        float kalan = can;
        Motor.saniye(3);
        Assert.Equal(kalan, can);

        // From 20, one round of 15 leaves 5. The next round is held at 0 by PlayerDamage's floor,
        // and the health text shows "0".
        bul<HealthScript>("Player").hitPoints = 20;
        komut("enter catisma_alani Player");
        Motor.saniye(5);
        Assert.Equal(0f, can);
        Assert.Equal("0", yazi("can_yaz"));
    }

    [Fact]
    public void sure_bitince_basarisiz_reklam_bir_kez_yeniden_oynanir()
    {
        sahne("asker_egitim3");
        // The mission time is shortened before the first frame runs.
        bul<gorev>("gorev").gorev_suresi = 1.5f;
        Motor.saniye(1);
        Assert.Equal("SORRY! TASK FAILED!.", yazi("oyun_bitti_text"));
        Assert.True(acik("oyun_bitti_panel"));
        Assert.True(acik("yeniden_bt"));
        Assert.False(acik("HudSystem"));
        Motor.saniye(1);
        // Each video-ad request prints one "Reklam: video" line, so a single match means the ad
        // was asked for only once, even after the extra second.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(cikti, "Reklam: video"));

        komut("gorev yeniden_oyna_bt");
        Motor.saniye(0.1f);
        Assert.Equal("asker_egitim3", Application.loadedLevelName);
        Assert.False(acik("oyun_bitti_panel"));
    }

    [Fact]
    public void son_egitim_bir_sey_acmaz_sonraki_ve_anamenu_menuye_doner()
    {
        // The last training unlocks no asker_egitim9, and its next button leads to the main menu,
        // as anamenu_bt does from another training.
        egitim("asker_egitim8");
        hepsini_oldur();
        Motor.kare();
        Assert.True(acik("sonraki_bt"));
        Assert.Equal(0, PlayerPrefs.GetInt("asker_egitim9"));
        komut("gorev sonraki_gorev_bt");
        Motor.kare();
        Assert.Equal("anamenu", Application.loadedLevelName);

        egitim("asker_egitim2");
        komut("gorev anamenu_bt");
        Motor.kare();
        Assert.Equal("anamenu", Application.loadedLevelName);
    }

    [Fact]
    public void can_bari_canı_yazar_oyuncu_yok_olunca_0()
    {
        egitim();
        // 100 − 30 = 70. Once the Player is destroyed, the bar reads 0 instead of a stale value.
        bul<HealthScript>("Player").PlayerDamage(30);
        Motor.kare();
        Assert.Equal("70", yazi("can_yaz"));
        komut("destroy Player");
        Motor.kare();
        Assert.Equal("0", yazi("can_yaz"));
    }

    [Fact]
    public void joystick_ve_ates_butonu_sahnede_dokunmayla_calisir()
    {
        egitim();
        // These are the same touches as in DokunmaTestleri, sent through the scene's objects. The
        // drag to (150,300) lies straight above the centre, one radius up, so z is 1.
        komut("touch Joystick down 225 150");
        joystick js = bul<joystick>("Joystick");
        Assert.Equal(0.5f, js.joy_pozisyon.x, 3);
        komut("touch Joystick drag 150 300");
        Assert.Equal(1f, js.joy_pozisyon.z, 3);
        komut("touch Joystick up");
        Assert.Equal(0f, js.joy_pozisyon.magnitude);

        komut("touch ates_bt down");
        Motor.saniye(0.25f);
        Assert.Equal(0.5f, bul<UIKontrol>("ates_bt").guc, 3);
        komut("touch ates_bt up");
        Motor.saniye(0.25f);
        Assert.Equal(0f, bul<UIKontrol>("ates_bt").guc);
    }

    [Fact]
    public void duraklat_menusu_durdurur_devam_ettirir_ayar_fps_ve_dil()
    {
        sahne("asker_egitim1");
        // The language is set before the first frame, and the asserts expect the Turkish titles.
        PlayerPrefs.SetInt("dil", 1);
        Motor.kare();
        Assert.Equal("DURAKLAT MENÜ", yazi("duraklat_menu_baslik"));
        Assert.Equal("OYUN BİTTİ", yazi("oyun_bitti_txt"));
        Assert.False(acik("fps"));
        Assert.True(acik("kamera_acisi_bt"));
        Assert.False(acik("Kamera Joystick"));

        // Pausing stops time and hides the HUD and the weapons. ayar_bt switches between the
        // settings panel and the button panel, and pressing duraklat_bt again undoes all of it.
        komut("duraklat_menu duraklat_bt");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(acik("duraklat_panel"));
        Assert.False(acik("HudSystem"));
        Assert.False(acik("WeaponManager"));
        komut("duraklat_menu ayar_bt");
        Assert.True(acik("ayar_panel"));
        Assert.False(acik("buton_panel"));
        komut("duraklat_menu ayar_bt");
        Assert.True(acik("buton_panel"));
        komut("duraklat_menu duraklat_bt");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(acik("HudSystem"));
        Assert.True(acik("WeaponManager"));

        komut("set fps_toggle_obje on");
        Assert.True(acik("fps"));
        Assert.True(acik("fps1"));
        // Choosing language 2 marks its label green.
        komut("duraklat_menu dil_degistir 2");
        Assert.Equal(Color.green, bul<Text>("dil_en").color);
    }

    [Fact]
    public void yeniden_ve_cikis_soru_sorar_hayir_geri_doner_evet_yapar()
    {
        egitim();
        gorev ilk = bul<gorev>("gorev");
        Assert.False(acik("evet_hayir_panel"));
        komut("duraklat_menu duraklat_bt");
        komut("duraklat_menu cikis_bt");
        Assert.True(acik("evet_hayir_panel"));
        Assert.Equal("Are you sure you want to get out?", yazi("evet_hayir_text"));
        // Choosing no closes the question and goes back to the buttons without reloading, so the
        // level name is unchanged.
        komut("duraklat_menu evet_hayir_panel_hayir");
        Assert.False(acik("evet_hayir_panel"));
        Assert.True(acik("buton_panel"));
        komut("duraklat_menu yeniden_basla_bt");
        Assert.Equal("Are you sure you want to start again?", yazi("evet_hayir_text"));
        komut("duraklat_menu evet_hayir_panel_hayir");
        Assert.False(acik("evet_hayir_panel"));
        Assert.Equal("asker_egitim1", Application.loadedLevelName);

        komut("duraklat_menu yeniden_basla_bt");
        komut("duraklat_menu evet_hayir_panel_evet");
        // After a confirmed restart and one frame, bul finds a different gorev instance, which
        // shows the scene was loaded again.
        Motor.kare();
        Assert.NotSame(ilk, bul<gorev>("gorev"));

        cikis_dinleyici dinleyici = ekle<cikis_dinleyici>("dinleyici");
        komut("duraklat_menu cikis_bt");
        komut("duraklat_menu evet_hayir_panel_evet");
        Assert.True(dinleyici.cikildi);
    }

    /// <summary>
    /// Its private OnApplicationQuit raises the flag, which shows that confirming the exit sends
    /// the quit message to scripts.
    /// </summary>
    class cikis_dinleyici : MonoBehaviour
    {
        public bool cikildi;

        void OnApplicationQuit() { cikildi = true; }
    }

    [Fact]
    public void oyun_ici_ayarlar_kamerayi_canli_surer_5_saniyede_kaydeder_7de_durdurur()
    {
        sahne("asker_egitim1");
        PlayerPrefs.SetString("kamera_hassasiyet", "1.50");
        Motor.kare();
        FPSController karakter = bul<FPSController>("Player");
        RTCCamera tank = bul<RTCCamera>("RTCCamera");
        // The saved "1.50" is read at start. The asserts expect 50 per unit for the tank: xSpeed
        // is 50 now, and 1.2 later gives ySpeed 60.
        Assert.Equal(1.5f, karakter.kamera_hassasiyet_X);
        Assert.Equal(50f, tank.xSpeed);

        komut("set karakter_kamera_hassasiyet_slider 2");
        komut("set tank_kamera_hassasiyet_slider 1.2");
        Motor.kare();
        Assert.Equal(2f, karakter.kamera_hassasiyet_X);
        Assert.Equal(2f, bul<MouseLook>("Player").sensitivityY);
        Assert.Equal(60f, tank.ySpeed, 3);

        komut("duraklat_menu duraklat_bt");
        komut("duraklat_menu ayar_bt");
        komut("set joystick_toogle on");
        komut("duraklat_menu dil_degistir 1");
        // Saving runs the game (timeScale 1) behind the applying panel. By 5.1 s the values are
        // stored with two decimals and the language is applied. By 7.1 s the game is paused again
        // and the panel is closed.
        komut("kamera_hassasiyet kaydet_bt");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(acik("uygulaniyor_panel"));
        Motor.saniye(5.1f);
        Assert.Equal("2.00", PlayerPrefs.GetString("kamera_hassasiyet"));
        Assert.Equal("1.20", PlayerPrefs.GetString("tank_hassasiyet"));
        Assert.Equal(1, PlayerPrefs.GetInt("joystick"));
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
        Assert.Equal("DURAKLAT MENÜ", yazi("duraklat_menu_baslik"));
        Assert.True(acik("Kamera Joystick"));
        Assert.Equal(1f, Time.timeScale);
        Motor.saniye(2);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(acik("uygulaniyor_panel"));
    }
}
