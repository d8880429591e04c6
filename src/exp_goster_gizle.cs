/*
 * Slides a panel in and out through the "Ust Paneller" Animator and swaps two arrow images to
 * match. Start needs GameObjects named "SqlObje", "Ust Paneller" and the two arrow images to
 * exist, and it disables the Animator and four components. Bringing the panel in re-enables those
 * components, retracts the vipgg panel and closes every anamenu_manager top panel. Retracting it
 * only plays the animation and swaps the images back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class exp_goster_gizle : MonoBehaviour {

    Animator ust_paneller;

    Image panel_hareket_resim0;
    Image panel_hareket_resim180;

    public bool menu_geldi;

    exp_sistem es;
    baglanti_saglayici bs;
    anamenu_veri_kontrolleri avk;
    anamenu_manager am;
    online_cek oc;

    veri_islem_panel_goster_gizle vipgg;

    void Start ()
    {
        es = GetComponent<exp_sistem>();
        vipgg = GetComponent<veri_islem_panel_goster_gizle>();
        bs = GameObject.Find("SqlObje").GetComponent<baglanti_saglayici>();
        avk = GameObject.Find("SqlObje").GetComponent<anamenu_veri_kontrolleri>();
        oc = GameObject.Find("SqlObje").GetComponent<online_cek>();
        ust_paneller = GameObject.Find("Ust Paneller").GetComponent<Animator>();
        am = GetComponent<anamenu_manager>();

        // The Animator stays off until the first slide, so no clip plays on load.
        ust_paneller.enabled = false;

        panel_hareket_resim0 = GameObject.Find("panel_hareket_resim0").GetComponent<Image>();
        panel_hareket_resim180 = GameObject.Find("panel_hareket_resim180").GetComponent<Image>();
        panel_hareket_resim0.gameObject.SetActive(true);
        panel_hareket_resim180.gameObject.SetActive(false);

        es.enabled = false;
        bs.enabled = false;
        avk.enabled = false;
        oc.enabled = false;

    }
	
	void Update () {
		
	}

    /// <summary>
    /// menu_geldi is true while the panel is in; each call flips it and runs the matching move.
    /// </summary>
    public void panel_hareket_bt()
    {
        if (menu_geldi)
        {
            menu_geldi = false;
            panel_gotur();
        }
        else
        {
            menu_geldi = true;
            panel_getir();
        }
    }

    void panel_getir()
    {
        ust_paneller.enabled = true;
        ust_paneller.Play("rutbe_getir");
        panel_hareket_resim0.gameObject.SetActive(false);
        panel_hareket_resim180.gameObject.SetActive(true);
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        // These are not disabled again by panel_gotur, so after the first slide-in they stay
        // enabled.
        es.enabled = true;
        bs.enabled = true;
        avk.enabled = true;
        oc.enabled = true;

        // Flags are cleared together with the panels so the next anamenu_manager button press
        // opens its panel instead of closing it.
        am.egitim_acik = false;
        am.gorev_acik = false;
        am.ayar_acik = false;
        am.hakkimizda_acik = false;
        am.cikis_acik = false;

        am.egitim_panel.SetActive(false);
        am.gorev_panel.SetActive(false);
        am.ayar_panel.SetActive(false);
        am.hakkimizda_panel.SetActive(false);
        am.cikis_panel.SetActive(false);
    }

    public void panel_gotur()
    {
        ust_paneller.enabled = true;
        ust_paneller.Play("rutbe_gotur");
        panel_hareket_resim0.gameObject.SetActive(true);
        panel_hareket_resim180.gameObject.SetActive(false);
    }
}
