/*
 * Each test loads a mission or tank-training scene and wins it by destroying enemies or by sending
 * mermi1 into the hedef targets, or else makes it fail. Several tests then check the exp count
 * panel and the saved user through kullanici. Network reachability, the SqlObje host and a missing
 * oyuncu() call set up the offline, unreachable-server and unregistered cases. PlayerPrefs shows
 * which missions are unlocked.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Yardimci;

// Main missions (odd "gorevN" infantry, even "gorevN" tank) and boarding in "tank_egitimN", through
// the scenes as the example builds them; the success path saves to the local MariaDB.
public class GorevTestleri
{
    /// <summary>
    /// The 3.1 s after the last enemy lets the end of the mission happen before the callers'
    /// asserts.
    /// </summary>
    static void dusmanlari_oldur()
    {
        komut("destroy terorist1");
        komut("destroy terorist2");
        komut("destroy terorist3");
        Motor.saniye(3.1f);
    }

    static void hedefleri_vur()
    {
        komut("enter hedef1 mermi1");
        komut("enter hedef2 mermi1");
        komut("enter hedef3 mermi1");
        Motor.saniye(3.1f);
    }

    // The exp count runs to its end and is saved.
    static void exp_sayimi()
    {
        Motor.saniye(0.1f);
        Assert.True(acik("exp_panel"));
        Assert.False(bul<Button>("exp_kapat").interactable);
        Motor.saniye(15);
        Assert.True(bul<Button>("exp_kapat").interactable);
    }

    [Fact]
    public void ana_gorev_kazaninca_exp_level_rutbe_kaydeder_sonrakini_acar()
    {
        sahne("gorev1");
        // Starting at 3500 exp and level 5, the mission's 100 exp gives 3600, level 6 and rutbe_id
        // 2, and the rank animator plays rutbe_atla.
        oyuncu(exp: 3500, level: 5);
        // A mission scene may have no radio sound.
        komut("destroy telsiz_sesi");
        Motor.kare();
        // Enemies are counted as killed out of 3 and soldiers as alive out of 3, so one destroyed
        // of each gives 1/3 and 2/3.
        Assert.Equal("0/3", yazi("dusman_yaz"));
        Assert.Equal("3/3", yazi("asker_yaz"));
        komut("destroy asker1");
        komut("destroy terorist1");
        Motor.kare();
        Motor.kare();
        Assert.Equal("1/3", yazi("dusman_yaz"));
        Assert.Equal("2/3", yazi("asker_yaz"));

        dusmanlari_oldur();
        Assert.True(acik("oyun_bitti_panel"));
        Assert.True(acik("sonraki_bt"));
        Assert.False(acik("baglanti_yeniden_dene_bt"));
        Assert.Equal(1, PlayerPrefs.GetInt("gorev2"));
        exp_sayimi();
        Assert.Equal("ACQUIRED EXP : 100", yazi("kazanilan_exp_text"));
        Assert.Equal(3600, kullanici("exp"));
        Assert.Equal(6, kullanici("level"));
        Assert.Equal(2, kullanici("rutbe_id"));
        Assert.Equal("rutbe_atla", bul<Animator>("rutbe").oynanan_durum);
        Assert.Equal("LEVEL : 6", yazi("level_yaz"));

        komut("ana_gorevler sonraki_gorev_bt");
        Motor.kare();
        Assert.Equal("gorev2", Application.loadedLevelName);
    }

    [Fact]
    public void ana_gorev_cevrimdisi_kazaninca_yeniden_baglanip_exp_kazanir()
    {
        sahne("gorev3");
        oyuncu();
        // With no network, the win shows the no-internet error and the retry button, and it
        // unlocks nothing. Only the retry after reconnecting saves the exp and unlocks gorev4, and
        // it asks for a rewarded ad on the way.
        Application.internetReachability = NetworkReachability.NotReachable;
        Motor.kare();
        dusmanlari_oldur();
        Assert.StartsWith("NO INTERNET CONNECTION.", yazi("hata_text"));
        Assert.True(acik("baglanti_yeniden_dene_bt"));
        Assert.False(acik("sonraki_bt"));
        Assert.Equal(0, PlayerPrefs.GetInt("gorev4"));

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Motor.kare();
        komut("ana_gorevler baglanti_yeniden_dene");
        Assert.Contains("Reklam: ödüllü video", cikti);
        exp_sayimi();
        Assert.Equal(100, kullanici("exp"));
        Assert.Equal(1, PlayerPrefs.GetInt("gorev4"));
    }

    [Fact]
    public void ana_gorev_sunucuya_ulasilamayinca_yeniden_dener_sunucu_donunce_kaydeder()
    {
        sahne("gorev1");
        baglanti_saglayici bs = bul<baglanti_saglayici>("SqlObje");
        // An address with no server. After a retry the connection flag stays false, and the retry
        // button stays up until the host is set back.
        bs.host = "127.0.0.2";
        oyuncu();
        Motor.kare();
        dusmanlari_oldur();
        Assert.Equal("The server was not connected. RE-CONNECT TO WIN EXP.", yazi("hata_text"));
        Assert.Equal("RECONNECT", yazi("Text"));
        komut("ana_gorevler baglanti_yeniden_dene");
        Motor.kare();
        Assert.False(bs.baglanti_saglanti);
        Assert.True(acik("baglanti_yeniden_dene_bt"));

        bs.host = sahneler.sql_sunucu;
        komut("ana_gorevler baglanti_yeniden_dene");
        exp_sayimi();
        Assert.Equal(100, kullanici("exp"));
    }

    [Fact]
    public void ana_gorev_kayitsiz_cihazi_kaydedip_exp_kazanir()
    {
        // Without oyuncu() this device has no user. The retry registers it (online_durumu 1) and
        // gives 100 exp at level 1.
        sahne("gorev1");
        Motor.kare();
        dusmanlari_oldur();
        Assert.Equal("NO YOU ARE RECORDING TO THE NUMBER RATS SYSTEM. PLEASE REGISTER!", yazi("hata_text"));
        komut("ana_gorevler baglanti_yeniden_dene");
        Motor.kare();
        Assert.Equal(1, kullanici("online_durumu"));
        exp_sayimi();
        Assert.Equal(100, kullanici("exp"));
        Assert.Equal(1, kullanici("level"));
    }

    [Fact]
    public void ana_gorev_basarisizlik_bir_kez_son_gorev_bir_sey_acmaz_menuye_doner()
    {
        sahne("gorev1");
        Motor.kare();
        // Calling the failure path twice still asks for only one video ad.
        komut("ana_gorevler oyun_basarisiz_olunca_yapilacaklar");
        komut("ana_gorevler oyun_basarisiz_olunca_yapilacaklar");
        Assert.Single(Regex.Matches(cikti, "Reklam: video"));
        Assert.Equal("SORRY! TASK FAILED!.", yazi("oyun_bitti_text"));
        Assert.True(acik("yeniden_bt"));
        Assert.False(acik("WeaponManager"));

        sahne("gorev10");
        oyuncu();
        Motor.kare();
        hedefleri_vur();
        exp_sayimi();
        // Winning gorev10, the last tank mission, leaves all eleven unlock keys at 0.
        for (int i = 1; i <= 11; i++) Assert.Equal(0, PlayerPrefs.GetInt("gorev" + i));
        komut("ana_tank_gorevi sonraki_gorev_bt");
        Motor.kare();
        Assert.Equal("anamenu", Application.loadedLevelName);
    }

    [Fact]
    public void tank_gorevi_mermi_hedefi_bir_kez_sayar_son_hedefle_kazanilir()
    {
        sahne("gorev2");
        oyuncu();
        Motor.kare();
        Assert.Equal("30", yazi("mermi_yaz"));
        Assert.Equal("180", yazi("sure_yaz"));
        Assert.False(acik("oyun_bitti_panel"));
        bl_HudManager hud = bul<bl_HudManager>("HudSystem");

        komut("enter hedef1 mermi1");
        // A second hit on the same target is not counted. The hit target's marker hides its
        // distance and turns fully transparent, while the others keep theirs.
        komut("enter hedef1 mermi1");
        Motor.kare();
        Assert.Equal("1/3", yazi("hedef_yaz_text"));
        Assert.False(hud.Huds[0].ShowDistance);
        Assert.Equal(0f, hud.Huds[0].m_Color.a);
        Assert.True(hud.Huds[1].ShowDistance);

        komut("enter hedef2 mermi1");
        komut("enter hedef3 mermi1");
        Motor.saniye(3.1f);
        Assert.Equal("3/3", yazi("hedef_yaz_text"));
        Assert.Equal("CONGRATULATIONS! MISSION ACCOMPLISHED.!", yazi("oyun_bitti_text"));
        Assert.Equal(1, PlayerPrefs.GetInt("gorev3"));
        // A slow device: half-second frames step the fast count past its target.
        float kare = Motor.kare_suresi;
        Motor.kare_suresi = 0.5f;
        // finally puts back the shared frame length even when an assert fails, so later tests run
        // at the normal length.
        try { exp_sayimi(); } finally { Motor.kare_suresi = kare; }
        Assert.Equal("ACQUIRED EXP : 150", yazi("kazanilan_exp_text"));
        Assert.Equal(150, kullanici("exp"));
        komut("ana_tank_gorevi sonraki_gorev_bt");
        Motor.kare();
        Assert.Equal("gorev3", Application.loadedLevelName);
    }

    [Fact]
    public void tank_gorevi_sure_bitince_basarisiz()
    {
        sahne("gorev6");
        // The tank mission's timer sits on "Kod Obje" and is shortened before the first frame
        // runs.
        bul<ana_tank_gorevi>("Kod Obje").gorev_suresi = 1.5f;
        Motor.saniye(1);
        Assert.Equal("SORRY! TASK FAILED!.", yazi("oyun_bitti_text"));
        Assert.True(acik("oyun_bitti_panel"));
        Motor.saniye(1);
        Assert.Single(Regex.Matches(cikti, "Reklam: video"));
    }

    [Fact]
    public void tanka_binince_tank_acilir_inince_oyuncu_inis_noktasinda()
    {
        sahne("tank_egitim1");
        Motor.kare();
        Assert.False(acik("araca_bin"));
        // Standing in the tank's trigger shows the board button, and leaving the trigger hides it
        // again.
        komut("enter Tank Player");
        Assert.True(acik("araca_bin"));
        komut("exit Tank Player");
        Assert.False(acik("araca_bin"));
        komut("enter Tank Player");

        komut("arac_in_bin tanka_bin_bt");
        RTCTankController tank = bul<RTCTankController>("Tank");
        Assert.True(tank.enabled);
        Assert.True(tank.engineRunning);
        Assert.True(acik("tank_kamera"));
        Assert.True(acik("RTCcanvas"));
        Assert.True(acik("RTCExhaust"));
        Assert.False(acik("Player"));
        Assert.False(acik("fps_canvas"));
        Assert.False(acik("araca_bin"));

        // Leaving puts the Player back at x 4, facing 90 degrees. The tank, its camera and its
        // engine are turned off, and the FPS canvas returns.
        komut("arac_in_bin tanktan_in_bt");
        Transform oyuncu = ornek.nesne("Player").transform;
        Assert.True(acik("Player"));
        Assert.Equal(4f, oyuncu.position.x);
        Assert.Equal(90f, oyuncu.rotation.eulerAngles.y, 2);
        Assert.False(tank.enabled);
        Assert.False(tank.engineRunning);
        Assert.False(acik("tank_kamera"));
        Assert.True(acik("fps_canvas"));
    }
}
