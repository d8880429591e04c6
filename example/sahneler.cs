// The scenes, built in code as the scene files would hold them (those files are not written).
using UnityEngine;
using UnityEngine.UI;
using static sahne_araclari;

public static class sahneler
{
    // The local database that kurulum.sh sets up.
    public static string sql_sunucu = "127.0.0.1";

    public static void kaydet()
    {
        Motor.sahne_ekle("giris", giris);
        Motor.sahne_ekle("anamenu", anamenu);
        for (int i = 1; i <= 8; i++)
        {
            Motor.sahne_ekle("asker_egitim" + i, asker_egitim);
            Motor.sahne_ekle("tank_egitim" + i, tank_egitim);
        }
        for (int i = 1; i <= 10; i++) Motor.sahne_ekle("gorev" + i, gorev_sahnesi);
    }

    static bl_SceneLoader yukleyici()
    {
        return bilesen<bl_SceneLoader>("SceneLoader");
    }

    static baglanti_saglayici sql_obje()
    {
        baglanti_saglayici bs = bilesen<baglanti_saglayici>("SqlObje");
        bs.host = sql_sunucu;
        bs.user = "oyun";
        bs.password = "oyun";
        return bs;
    }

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

        anamenu_manager am = menu.AddComponent<anamenu_manager>();
        am.sc = sc;
        doldur(am, tuval);
        level_kilit_sistemi lks = menu.AddComponent<level_kilit_sistemi>();
        lks.sc = sc;
        lks.tank_egitim_textler = dizi(8, i => bilesen<Text>("tank_egitim_yazi" + (i + 1), am.tank_egitim_panel));
        lks.asker_egitim_textler = dizi(8, i => bilesen<Text>("asker_egitim_yazi" + (i + 1), am.asker_egitim_panel));
        lks.gorev_textler = dizi(8, i => bilesen<Text>("gorev_yazi" + (i + 1), am.gorev_panel));
        doldur(lks, am.gorev_panel);
        betik<oyun_ici>(menu, am.ayar_panel);
        betik<anamenu_ayar>(menu, am.ayar_panel);
        // Before exp_goster_gizle: exp_sistem starts (and finds SqlObje) before the rank panel
        // switches it off, since kupon_sistemi and veri_guncelleme call it while it is off.
        exp_sistem es = menu.AddComponent<exp_sistem>();
        es.rutbeler = dizi(23, i => new Sprite { name = "rutbe" + i });
        doldur(es, tuval);
        betik<exp_goster_gizle>(menu, tuval);
        veri_islem_panel_goster_gizle vipgg = menu.AddComponent<veri_islem_panel_goster_gizle>();
        vipgg.codeobject = kod;
        doldur(vipgg, tuval);
        betik<veri_islemleri_ceviriler>(menu, tuval);
        betik<destek_ol_bt>(menu, am.hakkimizda_panel);
        menu.AddComponent<onlinebildirim>();
        bilesen<satin_alma_islemleri>("Magaza");

        baglanti_saglayici bs = sql_obje();
        bs.gameObject.AddComponent<anamenu_veri_kontrolleri>();
        online_cek oc = betik<online_cek>(bs.gameObject, tuval);
        oc.bs = bs;
        oc.kac_saniyede_bir = 30;

        duyuru_sayisi ds = betik<duyuru_sayisi>(kod, tuval);
        ds.lider_panel.SetActive(false);
        lider_getir lg = kod.AddComponent<lider_getir>();
        lg.bs = bs;
        lg.ds = ds;
        lg.avaibleIcons = dizi(10, i => new Texture2D { name = "icon" + i });
        lg.rutbeler = dizi(23, i => new Texture2D { name = "rutbe" + i });
        lg.content = nesne("content", ds.lider_panel).transform as RectTransform;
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
        doldur(vg, kod);

        kupon_sistemi ks = nesne("Kupon", tuval).AddComponent<kupon_sistemi>();
        ks.bs = bs;
        ks.es = es;
        doldur(ks, tuval);
        nesne("Puan", tuval).AddComponent<add_point>().bs = bs;
        GameObject reklam = nesne("Reklam Obje");
        reklam.AddComponent<puan_ver>();
        reklam.AddComponent<tamekran>();
        bilesen<kupdonus>("kup").y = 2;
    }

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
        doldur(dm, tuval);
        kamera_hassasiyet kh = menu.AddComponent<kamera_hassasiyet>();
        kh.karakter = o.GetComponent<FPSController>();
        kh.mouselook = o.GetComponent<MouseLook>();
        kh.rtccamera = tank_kamera;
        doldur(kh, dm.ayar_panel);
        betik<oyun_ici>(menu, dm.duraklat_panel);
    }

    // SqlObje for a mission's result, and the exp panel holding exp_kapat.
    static GameObject gorev_sonucu(GameObject tuval)
    {
        GameObject exp_panel = nesne("exp_panel", tuval);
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
        etiketli("terorist", "terorist", 3);
        GameObject alan = nesne("catisma_alani");
        alan.AddComponent<BoxCollider>();
        catisma_alani ca = alan.AddComponent<catisma_alani>();
        ca.hs = o.GetComponent<HealthScript>();
        ca.kac_saniyede_bir = 2;
        ca.kac_can_gitsin = 5;
        ca.wm = wm;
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
        doldur(g, tuval);
        can_bari cb = nesne("can_bari", tuval).AddComponent<can_bari>();
        cb.hs = o.GetComponent<HealthScript>();
        doldur(cb, tuval);
        RTCCamera rc = bilesen<RTCCamera>("RTCCamera");
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, rc);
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
        doldur(ag, tuval);
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, bilesen<RTCCamera>("RTCCamera"));
    }

    public static void tank_egitim()
    {
        bl_SceneLoader sc = yukleyici();
        GameObject tuval = nesne("Canvas");
        GameObject hud = nesne("HudSystem", tuval);
        bl_HudManager hm = hud.AddComponent<bl_HudManager>();
        ana_gorev_tank_hedef[] hedefler = dizi(3, i =>
        {
            hm.Huds.Add(new bl_HudManager.Hud());
            GameObject h = nesne("hedef" + (i + 1));
            h.AddComponent<BoxCollider>();
            return h.AddComponent<ana_gorev_tank_hedef>();
        });
        etiketli("mermi", "tank_mermi", 1);
        bilesen<RTCTankGunController>("MainGunGroup").ammo = 30;
        WeaponManager wm = bilesen<WeaponManager>("WeaponManager");
        GameObject o = oyuncu();
        GameObject exp_panel = gorev_sonucu(tuval);
        GameObject reklam_obje = reklam();
        ana_tank_gorevi atg = nesne("Kod Obje", tuval).AddComponent<ana_tank_gorevi>();
        atg.tmk = hedefler;
        atg.gorev_suresi = 180;
        atg.verilecek_exp = 150;
        atg.te = reklam_obje.GetComponent<tamekran>();
        atg.pv = reklam_obje.GetComponent<puan_ver>();
        atg.sc = sc;
        atg.exp_panel = exp_panel;
        doldur(atg, tuval);

        GameObject tank = nesne("Tank");
        tank.AddComponent<BoxCollider>();
        arac_in_bin aib = tank.AddComponent<arac_in_bin>();
        aib.Tank = tank;
        aib.tank_kod = tank.AddComponent<RTCTankController>();
        aib.player = o;
        RTCCamera rc = bilesen<RTCCamera>("tank_kamera");
        aib.tank_kamera = rc.gameObject;
        aib.RTCExhaust = nesne("RTCExhaust", tank);
        Transform inis = nesne("inis_obje", tank).transform;
        inis.position = new Vector3(4, 0, 2);
        inis.rotation = Quaternion.Euler(0, 90, 0);
        aib.inis_obje = inis;
        doldur(aib, tuval);
        duraklat_menusu(tuval, sc, hud, wm.gameObject, o, rc);
    }
}
