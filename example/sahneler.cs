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
}
