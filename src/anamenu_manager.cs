/*
 * Runs a main menu with five top panels (egitim, gorev, ayar, hakkimizda, cikis) and two
 * sub-panels (tank and asker), each sub-panel having two pages flipped by left and right arrows.
 * Each top-panel button hides the other four, clears their flags and toggles its own panel, so
 * these methods leave at most one of them open. Before toggling, it retracts the egg and vipgg
 * slide-out panels if their menu_geldi is true. Those panels can in turn close all five panels
 * through the public fields, so the *_acik flags are shared state. Update picks the button sprite
 * from a PlayerPrefs value on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class anamenu_manager : MonoBehaviour
{
    /// <summary>
    /// Only goreve_git uses this; gorev_adi is passed on unchanged.
    /// </summary>
    public bl_SceneLoader sc;

    public GameObject egitim_panel;
    public GameObject gorev_panel;
    public GameObject ayar_panel;
    public GameObject hakkimizda_panel;
    public GameObject cikis_panel;

    /// <summary>
    /// Each flag should mirror whether its panel is active; the toggle methods read it instead of
    /// the panel's active state, so a panel shown some other way needs its flag set too.
    /// </summary>
    public bool egitim_acik;
    public bool gorev_acik;
    public bool ayar_acik;
    public bool hakkimizda_acik;
    public bool cikis_acik;

    /// <summary>
    /// Written only by internet_kontrol_et, so between calls it may be stale.
    /// </summary>
    public bool internet_durumu;

    public GameObject tank_egitim_panel;
    public GameObject tank_egitim_panel_1;
    public GameObject tank_egitim_panel_2;
    public GameObject tank_egitim_sol_ok;
    public GameObject tank_egitim_sag_ok;

    public GameObject asker_egitim_panel;
    public GameObject asker_egitim_panel_1;
    public GameObject asker_egitim_panel_2;
    public GameObject asker_egitim_sol_ok;
    public GameObject asker_egitim_sag_ok;

    public Image butonlar;
    public Sprite tr_butonlar;
    public Sprite en_butonar;

    /// <summary>
    /// Fetched in Start from this same GameObject; if either component is missing, GetComponent
    /// returns null and every *_bt method throws when it reads menu_geldi.
    /// </summary>
    exp_goster_gizle egg;
    veri_islem_panel_goster_gizle vipgg;

    // Use this for initialization
    void Start()
    {
        egg = GetComponent<exp_goster_gizle>();
        vipgg = GetComponent<veri_islem_panel_goster_gizle>();

        // Hiding all five here matches the flags' default of false, so the first press of any
        // button opens its panel.
        egitim_panel.SetActive(false);
        gorev_panel.SetActive(false);
        ayar_panel.SetActive(false);
        hakkimizda_panel.SetActive(false);
        cikis_panel.SetActive(false);

        // The tank sub-panel starts visible on page 1; asker starts hidden but is also reset to
        // page 1, so switching to it later shows its first page.
        tank_egitim_panel.SetActive(true);
        tank_egitim_panel_1.SetActive(true);
        tank_egitim_panel_2.SetActive(false);
        asker_egitim_panel.SetActive(false);
        asker_egitim_panel_1.SetActive(true);
        asker_egitim_panel_2.SetActive(false);

        // Page 1 is the first of two, so only the right arrow is shown.
        tank_egitim_sol_ok.SetActive(false);
        tank_egitim_sag_ok.SetActive(true);

        asker_egitim_sol_ok.SetActive(false);
        asker_egitim_sag_ok.SetActive(true);
    }
    
    public void goreve_git(string gorev_adi)
    {
        sc.LoadLevel(gorev_adi);
    }

    /// <summary>
    /// Page and arrow state of each sub-panel is kept, so switching back shows the page last seen.
    /// </summary>
    public void tank_egitim_bt()
    {
        tank_egitim_panel.SetActive(true);
        asker_egitim_panel.SetActive(false);
    }
    public void asker_egitim_bt()
    {
        tank_egitim_panel.SetActive(false);
        asker_egitim_panel.SetActive(true);
    }

    /// <summary>
    /// With only two pages, going right always lands on page 2, and the arrows swap so only the
    /// left one is shown.
    /// </summary>
    public void tank_egitim_panel_sag_ok()
    {
        tank_egitim_panel_1.SetActive(false);
        tank_egitim_panel_2.SetActive(true);

        tank_egitim_sol_ok.SetActive(true);
        tank_egitim_sag_ok.SetActive(false);
    }
    /// <summary>
    /// Undoes tank_egitim_panel_sag_ok, returning to the Start layout.
    /// </summary>
    public void tank_egitim_panel_sol_ok()
    {
        tank_egitim_panel_1.SetActive(true);
        tank_egitim_panel_2.SetActive(false);

        tank_egitim_sol_ok.SetActive(false);
        tank_egitim_sag_ok.SetActive(true);
    }

    /// <summary>
    /// Same two-page logic as the tank arrows, applied to the asker objects.
    /// </summary>
    public void asker_egitim_panel_sag_ok()
    {
        asker_egitim_panel_1.SetActive(false);
        asker_egitim_panel_2.SetActive(true);

        asker_egitim_sol_ok.SetActive(true);
        asker_egitim_sag_ok.SetActive(false);
    }
    public void asker_egitim_panel_sol_ok()
    {
        asker_egitim_panel_1.SetActive(true);
        asker_egitim_panel_2.SetActive(false);

        asker_egitim_sol_ok.SetActive(false);
        asker_egitim_sag_ok.SetActive(true);
    }

    /// <summary>
    /// Refreshes internet_durumu first; when reachability is NotReachable, the URL is silently not
    /// opened.
    /// </summary>
    public void url_ac(string url)
    {
        internet_kontrol_et();
        if (internet_durumu)
        {
            Application.OpenURL(url);
        }
    }

    void internet_kontrol_et()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            internet_durumu = false;
        }
        else
        {
            internet_durumu = true;
        }
    }

    /// <summary>
    /// For example, with gorev open, pressing this hides gorev and clears gorev_acik, then finds
    /// egitim_acik false and opens egitim; pressing it again closes egitim.
    /// </summary>
    public void egitim_bt()
    {
        gorev_panel.SetActive(false);
        hakkimizda_panel.SetActive(false);
        cikis_panel.SetActive(false);
        ayar_panel.SetActive(false);

        ayar_acik = false;
        gorev_acik = false;
        hakkimizda_acik = false;
        cikis_acik = false;

        // egg.panel_hareket_bt flips menu_geldi to false and plays its retract animation, so an
        // open slide-out never overlaps a top panel.
        if (egg.menu_geldi)
        {
            egg.panel_hareket_bt();
        }
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        // The toggle reads the flag rather than egitim_panel.activeSelf.
        if (egitim_acik)
        {
            egitim_acik = false;
            egitim_panel.SetActive(false);
        }
        else
        {
            egitim_acik = true;
            egitim_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern as egitim_bt, toggling gorev.
    /// </summary>
    public void gorev_bt()
    {
        egitim_panel.SetActive(false);
        hakkimizda_panel.SetActive(false);
        cikis_panel.SetActive(false);
        ayar_panel.SetActive(false);

        ayar_acik = false;
        egitim_acik = false;
        hakkimizda_acik = false;
        cikis_acik = false;

        if (egg.menu_geldi)
        {
            egg.panel_hareket_bt();
        }
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        if (gorev_acik)
        {
            gorev_acik = false;
            gorev_panel.SetActive(false);
        }
        else
        {
            gorev_acik = true;
            gorev_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern, toggling hakkimizda.
    /// </summary>
    public void hakkimizda_bt()
    {
        gorev_panel.SetActive(false);
        egitim_panel.SetActive(false);
        cikis_panel.SetActive(false);
        ayar_panel.SetActive(false);

        ayar_acik = false;
        egitim_acik = false;
        cikis_acik = false;
        gorev_acik = false;

        if (egg.menu_geldi)
        {
            egg.panel_hareket_bt();
        }
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        if (hakkimizda_acik)
        {
            hakkimizda_acik = false;
            hakkimizda_panel.SetActive(false);
        }
        else
        {
            hakkimizda_acik = true;
            hakkimizda_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern, toggling cikis.
    /// </summary>
    public void cikis_bt()
    {
        gorev_panel.SetActive(false);
        egitim_panel.SetActive(false);
        hakkimizda_panel.SetActive(false);
        ayar_panel.SetActive(false);

        ayar_acik = false;
        egitim_acik = false;
        hakkimizda_acik = false;
        gorev_acik = false;

        if (egg.menu_geldi)
        {
            egg.panel_hareket_bt();
        }
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        if (cikis_acik)
        {
            cikis_acik = false;
            cikis_panel.SetActive(false);
        }
        else
        {
            cikis_acik = true;
            cikis_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern, toggling ayar.
    /// </summary>
    public void ayar_bt()
    {
        gorev_panel.SetActive(false);
        egitim_panel.SetActive(false);
        hakkimizda_panel.SetActive(false);
        cikis_panel.SetActive(false);

        cikis_acik = false;
        egitim_acik = false;
        hakkimizda_acik = false;
        gorev_acik = false;

        if (egg.menu_geldi)
        {
            egg.panel_hareket_bt();
        }
        if (vipgg.menu_geldi)
        {
            vipgg.panel_hareket_bt();
        }

        if (ayar_acik)
        {
            ayar_acik = false;
            ayar_panel.SetActive(false);
        }
        else
        {
            ayar_acik = true;
            ayar_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Application.Quit has no effect inside the Unity editor.
    /// </summary>
    public void cik_onay()
    {
        Application.Quit();
    }

    /// <summary>
    /// This runs every frame, so a change to the stored value shows up on the next frame. GetInt
    /// returns 0 for a missing key, so anything other than 1, the unset case included, selects
    /// en_butonar.
    /// </summary>
    private void Update()
    {
        if (PlayerPrefs.GetInt("dil") == 1)
        {
            butonlar.overrideSprite = tr_butonlar;
        }
        else
        {
            butonlar.overrideSprite = en_butonar;
        }
    }
}
