// The scenes, built in code as the scene files would hold them (those files are not written).
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static sahne_araclari;

/// <summary>
/// Builds every scene in code with sahne_araclari's helpers. doldur only fills public fields that
/// are still null and whose type lies in a UnityEngine namespace, so references to the game's own
/// scripts (sc, bs, es and the like) are set by hand, and a field set before a doldur call is left
/// alone.
/// </summary>
public static class sahneler
{
    // The local database that kurulum.sh sets up.
    public static string sql_sunucu = "127.0.0.1";

    /// <summary>
    /// Registers 28 names: giris, anamenu, asker_egitim1 to 8, tank_egitim1 to 8 and gorev1 to
    /// gorev10. All numbered trainings of a kind share one builder, so the number changes nothing
    /// in the scene; among missions, gorev3 gets gorev_sahnesi and gorev4 gets tank_gorevi.
    /// </summary>
    public static void kaydet()
    {
        Motor.sahne_ekle("giris", giris);
        Motor.sahne_ekle("anamenu", anamenu);
        for (int i = 1; i <= 8; i++)
        {
            Motor.sahne_ekle("asker_egitim" + i, asker_egitim);
            Motor.sahne_ekle("tank_egitim" + i, tank_egitim);
        }
        // Odd missions are infantry missions, even ones tank missions.
        for (int i = 1; i <= 10; i++) Motor.sahne_ekle("gorev" + i, i % 2 == 1 ? gorev_sahnesi : tank_gorevi);
    }

    /// <summary>
    /// Each scene gets its own SceneLoader at the root, which is passed on to the scripts' sc
    /// fields.
    /// </summary>
    static bl_SceneLoader yukleyici()
    {
        return bilesen<bl_SceneLoader>("SceneLoader");
    }

    /// <summary>
    /// Creates the SqlObje root object pointed at sql_sunucu. Callers put their database scripts on
    /// this same object, since anamenu_veri_kontrolleri finds baglanti_saglayici there with
    /// GetComponent.
    /// </summary>
    static baglanti_saglayici sql_obje()
    {
        baglanti_saglayici bs = bilesen<baglanti_saglayici>("SqlObje");
        bs.host = sql_sunucu;
        bs.user = "oyun";
        bs.password = "oyun";
        return bs;
    }

    /// <summary>
    /// This is the first scene Main loads: gir under Canvas gets the SceneLoader, and a loading
    /// component sits beside it.
    /// </summary>
    static void giris()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        nesne("gir", tuval).AddComponent<gir>().sc = sc;
        bilesen<loading>("loading", tuval);
    }

    static void anamenu()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        nesne("Ust Paneller", tuval).AddComponent<Animator>();
        bilesen<Image>("panel_hareket_resim0", tuval);
        bilesen<Image>("panel_hareket_resim180", tuval);
        GameObject kod = nesne("codeobject", tuval);
        GameObject menu = nesne("Anamenu", tuval);

        // The top panels are named first so they are created directly under Canvas. icine then
        // reads each panel's field to nest pages inside it, so a panel must be filled before the
        // icine call that names it, or the null field makes icine throw.
        anamenu_manager am = menu.AddComponent<anamenu_manager>();
        am.sc = sc;
        doldur(am, tuval, "egitim_panel", "gorev_panel", "ayar_panel", "hakkimizda_panel", "cikis_panel");
        icine(am, "egitim_panel", "tank_egitim_panel", "asker_egitim_panel");
        icine(am, "tank_egitim_panel", "tank_egitim_panel_1", "tank_egitim_panel_2", "tank_egitim_sol_ok", "tank_egitim_sag_ok");
        icine(am, "asker_egitim_panel", "asker_egitim_panel_1", "asker_egitim_panel_2", "asker_egitim_sol_ok", "asker_egitim_sag_ok");
        // Without names, this fills every UI field still unset under Canvas; the panels above are
        // already set and are skipped.
        doldur(am, tuval);
        level_kilit_sistemi lks = menu.AddComponent<level_kilit_sistemi>();
        lks.sc = sc;
        // This fills gorev_panel_1 and gorev_panel_2, which the third etiketler call below needs.
        doldur(lks, am.gorev_panel);
        lks.tank_egitim_textler = etiketler("tank_egitim_yazi", am.tank_egitim_panel_1, am.tank_egitim_panel_2);
        lks.asker_egitim_textler = etiketler("asker_egitim_yazi", am.asker_egitim_panel_1, am.asker_egitim_panel_2);
        lks.gorev_textler = etiketler("gorev_yazi", lks.gorev_panel_1, lks.gorev_panel_2);
        betik<oyun_ici>(menu, am.ayar_panel);
        uygulaniyor(menu.AddComponent<anamenu_ayar>(), am.ayar_panel);
        // Before exp_goster_gizle: exp_sistem starts (and finds SqlObje) before the rank panel
        // switches it off, since kupon_sistemi and veri_guncelleme call it while it is off.
        exp_sistem es = menu.AddComponent<exp_sistem>();
        es.rutbeler = dizi(23, i => new Sprite { name = "rutbe" + i });
        doldur(es, tuval);
        betik<exp_goster_gizle>(menu, tuval);
        veri_islem_panel_goster_gizle vipgg = menu.AddComponent<veri_islem_panel_goster_gizle>();
        // This is set before doldur; otherwise doldur would fill codeobject with a new, empty
        // object under Canvas.
        vipgg.codeobject = kod;
        doldur(vipgg, tuval);
        betik<destek_ol_bt>(menu, am.hakkimizda_panel);
        menu.AddComponent<onlinebildirim>();
        bilesen<satin_alma_islemleri>("Magaza");

        // bs is shared by every database script of the menu. doldur never touches game-script
        // fields, so setting them after betik is fine.
        baglanti_saglayici bs = sql_obje();
        bs.gameObject.AddComponent<anamenu_veri_kontrolleri>();
        online_cek oc = betik<online_cek>(bs.gameObject, tuval);
        oc.bs = bs;
        oc.kac_saniyede_bir = 30;

        duyuru_sayisi ds = betik<duyuru_sayisi>(kod, tuval);
        // The leaderboard panel, made by doldur inside Canvas, starts hidden.
        ds.lider_panel.SetActive(false);
        lider_getir lg = kod.AddComponent<lider_getir>();
        lg.bs = bs;
        lg.ds = ds;
        // Ten avatar icons, icon0 to icon9, and 23 rank textures, rutbe0 to rutbe22.
        lg.avaibleIcons = dizi(10, i => new Texture2D { name = "icon" + i });
        lg.rutbeler = dizi(23, i => new Texture2D { name = "rutbe" + i });
        lg.content = nesne("content", ds.lider_panel).transform as RectTransform;
        // The leaderboard row template is built at the scene root with its two texts and two raw
        // images, given to Motor.prefab_yap and kept in lg.prefab.
        GameObject satir = nesne("lider_satiri");
        bilesen<Text>("lider_ad_soyad", satir);
        bilesen<Text>("lider_point", satir);
        bilesen<RawImage>("iconn", satir);
        bilesen<RawImage>("rutbe_cek", satir);
        Motor.prefab_yap(satir);
        lg.prefab = satir.transform as RectTransform;
        doldur(lg, ds.lider_panel);
        veri_guncelleme vg = kod.AddComponent<veri_guncelleme>();
        vg.bs = bs;
        vg.es = es;
        vg.bekleme_zamani = 10;
        // The update panel, loading panel and info text go under the code object first. The second
        // call then puts the remaining fields inside the update panel, which exists by then.
        doldur(vg, kod, "bilgi_guncelle_panel", "yukleniyor_panel", "infotext");
        doldur(vg, vg.bilgi_guncelle_panel);

        // The data panel's texts, each in the panel that shows it.
        veri_islemleri_ceviriler vic = menu.AddComponent<veri_islemleri_ceviriler>();
        // Each call fills only the named texts, inside a panel already filled for vipgg, vg or ds;
        // the last call puts the rest inside the data panel's object.
        doldur(vic, vipgg.internet_yok_panel, "internet_panel");
        doldur(vic, vg.yukleniyor_panel, "yukleniyor_bilgi");
        doldur(vic, vg.bilgi_guncelle_panel, "place_isim", "place_soyisim", "place_yas", "place_tel", "guncelle", "kapat");
        doldur(vic, ds.lider_panel, "kapat1");
        doldur(vic, kod, "duyuru_panel_bilgi");
        doldur(vic, vipgg.veri_panel.gameObject);

        // The coupon panel and its write button sit under Canvas, and the coupon's other fields go
        // inside that panel.
        kupon_sistemi ks = nesne("Kupon", tuval).AddComponent<kupon_sistemi>();
        ks.bs = bs;
        ks.es = es;
        doldur(ks, tuval, "kupon_panel", "kupon_yaz_bt");
        doldur(ks, ks.kupon_panel);
        nesne("Puan", tuval).AddComponent<add_point>().bs = bs;
        GameObject reklam = nesne("Reklam Obje");
        reklam.AddComponent<puan_ver>();
        reklam.AddComponent<tamekran>();
        bilesen<kupdonus>("kup").y = 2;
    }

    // Eight labels: 1-4 on a section's first page, 5-8 on its second.
    static Text[] etiketler(string ad, GameObject sayfa1, GameObject sayfa2)
    {
        // The label is named ad plus i+1 and goes on sayfa2 from i = 4 on; for example, i = 5
        // gives ad6 on sayfa2.
        return dizi(8, i => bilesen<Text>(ad + (i + 1), i < 4 ? sayfa1 : sayfa2));
    }

    // A settings panel's saving panel, holding its text and spinner, and the rest of its fields.
    static void uygulaniyor(Component betik, GameObject ayar_panel)
    {
        // The saving panel comes first so icine can nest its text and spinner inside it; the last
        // call places the remaining fields in the settings panel.
        doldur(betik, ayar_panel, "uygulaniyor_panel");
        icine(betik, "uygulaniyor_panel", "ayar_bilgi", "ayar_loading");
        doldur(betik, ayar_panel);
    }

    // The game-over panel with its texts (and those named), each button's label inside its button.
    static void oyun_bitti_paneli(Component betik, GameObject tuval, params string[] diger)
    {
        doldur(betik, tuval, "oyun_bitti_panel");
        // The named extras (hata_text and baglanti_yeniden_dene_bt in the missions) join the
        // panel's own texts and two buttons. The buttons must exist before the next two calls put
        // their labels inside them.
        icine(betik, "oyun_bitti_panel", diger.Concat(new[] { "oyun_bitti_text", "oyun_bitti_txt", "anamenu_bt_text", "yeniden_bt", "sonraki_bt" }).ToArray());
        icine(betik, "yeniden_bt", "yeniden_bt_text");
        icine(betik, "sonraki_bt", "sonraki_bt_text");
    }

    /// <summary>
    /// This builds an ad object with puan_ver and tamekran; the scenes hand both components to
    /// their mission script's te and pv.
    /// </summary>
    static GameObject reklam()
    {
        GameObject reklam_obje = nesne("Reklam Obje");
        reklam_obje.AddComponent<puan_ver>();
        reklam_obje.AddComponent<tamekran>();
        return reklam_obje;
    }

    // The player: its collider, health, controller and camera look.
    static GameObject oyuncu()
    {
        // Collider, health, controller and camera look all sit on one object, so
        // kamera_hassasiyet, can_bari and catisma_alani take the components straight from it.
        GameObject o = nesne("Player");
        o.tag = "Player";
        o.AddComponent<BoxCollider>();
        o.AddComponent<HealthScript>();
        o.AddComponent<FPSController>();
        o.AddComponent<MouseLook>();
        return o;
    }

    static void etiketli(string ad, string etiket, int adet)
    {
        // For etiketli("terorist", "terorist", 3), this makes terorist1 to terorist3, each tagged
        // terorist and carrying a BoxCollider.
        for (int i = 1; i <= adet; i++)
        {
            GameObject n = nesne(ad + i);
            n.tag = etiket;
            n.AddComponent<BoxCollider>();
        }
    }

    // The pause menu with in-game settings and the objects it finds.
    static void duraklat_menusu(GameObject tuval, bl_SceneLoader sc, GameObject hud, GameObject silahlar, GameObject o, RTCCamera tank_kamera)
    {
        // The fps texts, camera-angle buttons and camera joystick sit directly under Canvas,
        // outside the pause menu.
        bilesen<Text>("fps", tuval);
        bilesen<Text>("fps1", tuval);
        arayuz<Button>("kamera_acisi_bt", tuval);
        arayuz<Button>("kamera_acisi_bt (1)", tuval);
        nesne("Kamera Joystick", tuval);
        GameObject menu = nesne("duraklat_menu", tuval);
        duraklat_menu dm = menu.AddComponent<duraklat_menu>();
        dm.sc = sc;
        dm.hudobje = hud;
        dm.weapon_manager = silahlar;
        // The pause panel holds the buttons, the settings and the yes/no question, which the scene
        // holds hidden (no script hides it at start).
        doldur(dm, tuval, "duraklat_panel");
        icine(dm, "duraklat_panel", "buton_panel", "evet_hayir_panel", "ayar_panel");
        dm.evet_hayir_panel.SetActive(false);
        icine(dm, "evet_hayir_panel", "evet_hayir_text");
        // After the nesting above, dm's remaining fields go into the settings panel.
        doldur(dm, dm.ayar_panel);
        kamera_hassasiyet kh = menu.AddComponent<kamera_hassasiyet>();
        kh.karakter = o.GetComponent<FPSController>();
        kh.mouselook = o.GetComponent<MouseLook>();
        // This is the camera passed in; in the infantry scenes it is a bare RTCCamera with no
        // tank.
        kh.rtccamera = tank_kamera;
        uygulaniyor(kh, dm.ayar_panel);
        oyun_ici oi = menu.AddComponent<oyun_ici>();
        // oyun_ici's buttons are spread over the button panel, the yes/no panel and the settings
        // panel, and the rest of its fields over the pause panel.
        doldur(oi, dm.buton_panel, "devam_et", "yeniden", "ayar", "cikis");
        doldur(oi, dm.evet_hayir_panel, "evet", "hayir");
        doldur(oi, dm.ayar_panel, "kaydet", "cikis_1", "ayar_karakter_kamera", "ayar_karakter_tank", "dil");
        doldur(oi, dm.duraklat_panel);
    }

    // SqlObje for a mission's result, and the exp panel holding exp_kapat.
    static GameObject gorev_sonucu(GameObject tuval)
    {
        GameObject exp_panel = nesne("exp_panel", tuval);
        // exp_kapat sits in the exp panel. The mission's new SqlObje gets ana_gorev_exp_gonder,
        // whose unset fields also go inside the exp panel, while the radio sound stays at the
        // root.
        arayuz<Button>("exp_kapat", exp_panel);
        ana_gorev_exp_gonder agg = sql_obje().gameObject.AddComponent<ana_gorev_exp_gonder>();
        agg.rutbeler = dizi(23, i => new Sprite { name = "rutbe" + i });
        doldur(agg, exp_panel);
        bilesen<AudioSource>("telsiz_sesi");
        return exp_panel;
    }

    static void asker_egitim()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        GameObject hud = nesne("HudSystem", tuval);
        WeaponManager wm = bilesen<WeaponManager>("WeaponManager");
        GameObject o = oyuncu();
        // The enemies exist before the zone is built, so teror_target_manager can find them by tag
        // when it wakes.
        etiketli("terorist", "terorist", 3);
        GameObject alan = nesne("catisma_alani");
        alan.AddComponent<BoxCollider>();
        // catisma_alani is added before teror_target_manager, which looks it up on the same object
        // in Awake.
        catisma_alani ca = alan.AddComponent<catisma_alani>();
        ca.hs = o.GetComponent<HealthScript>();
        ca.kac_saniyede_bir = 2;
        ca.kac_can_gitsin = 5;
        ca.wm = wm;
        // Weapons 1 and 3 here; the infantry mission uses 1 and 2.
        ca.birinci_silah = 1;
        ca.ikinci_silah = 3;
        ca.ttm = alan.AddComponent<teror_target_manager>();
        GameObject reklam_obje = reklam();
        gorev g = nesne("gorev", tuval).AddComponent<gorev>();
        g.gorev_suresi = 120;
        g.te = reklam_obje.GetComponent<tamekran>();
        g.pv = reklam_obje.GetComponent<puan_ver>();
        g.ca = ca;
        g.sc = sc;
        oyun_bitti_paneli(g, tuval);
        doldur(g, tuval);
        can_bari cb = nesne("can_bari", tuval).AddComponent<can_bari>();
        cb.hs = o.GetComponent<HealthScript>();
        doldur(cb, tuval);
        RTCCamera rc = bilesen<RTCCamera>("RTCCamera");
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, rc);
        // The joystick background is 300 by 300 with its pivot at the bottom-left corner, with the
        // knob topuz inside it; ates_bt carries UIKontrol.
        Image arka = arayuz<Image>("Joystick", tuval);
        arka.rectTransform.sizeDelta = new Vector2(300, 300);
        arka.rectTransform.pivot = new Vector2(0, 0);
        arayuz<Image>("topuz", arka.gameObject);
        arka.gameObject.AddComponent<joystick>();
        arayuz<Image>("ates_bt", tuval).gameObject.AddComponent<UIKontrol>();
    }

    static void gorev_sahnesi()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        GameObject hud = nesne("HudSystem", tuval);
        WeaponManager wm = bilesen<WeaponManager>("WeaponManager");
        GameObject o = oyuncu();
        etiketli("terorist", "terorist", 3);
        etiketli("asker", "asker", 2);
        GameObject exp_panel = gorev_sonucu(tuval);
        GameObject reklam_obje = reklam();
        GameObject kod = nesne("Kod Obje", tuval);
        kod.AddComponent<AudioSource>();
        ana_gorevler ag = kod.AddComponent<ana_gorevler>();
        ag.te = reklam_obje.GetComponent<tamekran>();
        ag.pv = reklam_obje.GetComponent<puan_ver>();
        ag.sc = sc;
        ag.exp_panel = exp_panel;
        ag.verilecek_exp = 100;
        ag.birinci_silah = 1;
        ag.ikinci_silah = 2;
        // The missions add the error text and retry button to the game-over panel.
        oyun_bitti_paneli(ag, tuval, "hata_text", "baglanti_yeniden_dene_bt");
        doldur(ag, exp_panel, "kazanilan_exp_text");
        doldur(ag, tuval);
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, bilesen<RTCCamera>("RTCCamera"));
    }

    // The tank to board, with its gun, camera, exhaust and exit point; its camera.
    static RTCCamera tank(GameObject tuval, GameObject o)
    {
        GameObject tank = nesne("Tank");
        tank.AddComponent<BoxCollider>();
        // The gun group, a child of the tank, starts with 30 rounds.
        bilesen<RTCTankGunController>("MainGunGroup", tank).ammo = 30;
        arac_in_bin aib = tank.AddComponent<arac_in_bin>();
        aib.Tank = tank;
        aib.tank_kod = tank.AddComponent<RTCTankController>();
        aib.player = o;
        RTCCamera rc = bilesen<RTCCamera>("tank_kamera");
        aib.tank_kamera = rc.gameObject;
        aib.RTCExhaust = nesne("RTCExhaust", tank);
        // The exit point sits at (4, 0, 2), turned 90 degrees about the vertical axis.
        Transform inis = nesne("inis_obje", tank).transform;
        inis.position = new Vector3(4, 0, 2);
        inis.rotation = Quaternion.Euler(0, 90, 0);
        aib.inis_obje = inis;
        doldur(aib, tuval);
        return rc;
    }

    // A tank training: the tank to board, the player and the pause menu; the project holds no
    // mission script for it.
    static void tank_egitim()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        GameObject hud = nesne("HudSystem", tuval);
        WeaponManager wm = bilesen<WeaponManager>("WeaponManager");
        GameObject o = oyuncu();
        // tank builds the tank first and returns its camera for the pause menu's sensitivity
        // settings.
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, tank(tuval, o));
    }

    // A tank mission: its targets with their HUD markers, the shell, the tank to board.
    static void tank_gorevi()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        GameObject hud = nesne("HudSystem", tuval);
        bl_HudManager hm = hud.AddComponent<bl_HudManager>();
        // Each target adds one Hud entry to the manager, three in all, for hedef1 to hedef3, each
        // with a collider.
        ana_gorev_tank_hedef[] hedefler = dizi(3, i =>
        {
            hm.Huds.Add(new bl_HudManager.Hud());
            GameObject h = nesne("hedef" + (i + 1));
            h.AddComponent<BoxCollider>();
            return h.AddComponent<ana_gorev_tank_hedef>();
        });
        etiketli("mermi", "tank_mermi", 1);
        WeaponManager wm = bilesen<WeaponManager>("WeaponManager");
        GameObject o = oyuncu();
        RTCCamera rc = tank(tuval, o);
        GameObject exp_panel = gorev_sonucu(tuval);
        GameObject reklam_obje = reklam();
        ana_tank_gorevi atg = nesne("Kod Obje", tuval).AddComponent<ana_tank_gorevi>();
        // 180 seconds and 150 exp, against the infantry mission's 100 exp.
        atg.tmk = hedefler;
        atg.gorev_suresi = 180;
        atg.verilecek_exp = 150;
        atg.te = reklam_obje.GetComponent<tamekran>();
        atg.pv = reklam_obje.GetComponent<puan_ver>();
        atg.sc = sc;
        atg.exp_panel = exp_panel;
        oyun_bitti_paneli(atg, tuval, "hata_text", "baglanti_yeniden_dene_bt");
        // Held hidden by the scene: ana_tank_gorevi.Start, unlike ana_gorevler's, doesn't hide it.
        atg.oyun_bitti_panel.SetActive(false);
        doldur(atg, exp_panel, "kazanilan_exp_text");
        // The exp text goes into the exp panel before the rest are filled under Canvas.
        doldur(atg, tuval);
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, rc);
    }
}
