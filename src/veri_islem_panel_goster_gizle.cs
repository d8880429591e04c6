/*
 * Slides a data panel in and out with an Animator and swaps an arrow image between two
 * orientations. Opening the panel closes each panel tracked by anamenu_manager and toggles the
 * exp_goster_gizle panel closed if it is open. The counter object and the connection component
 * stay disabled until the panel opens while the network is reachable. If the panel opens offline,
 * Update waits for reachability, then enables them and runs veri_isleri once. Reachability is
 * checked every frame and shows or hides the no-internet panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class veri_islem_panel_goster_gizle : MonoBehaviour {
    public Animator veri_panel;
    private exp_goster_gizle egg;
    public Image panel_hareket_resim0;
    public Image panel_hareket_resim180;
    public bool menu_geldi;
    private baglanti_saglayici bs;
    private anamenu_manager am;
    public GameObject codeobject;
    
    private duyuru_sayisi ds;

    /// <summary>
    /// ic_sayac == 1 means the panel was opened while offline and the data work is still pending.
    /// Update moves it to 2 once it has run, so the work runs only once.
    /// </summary>
    private int ic_sayac;

    private bool internet_durumu;
    public GameObject internet_yok_panel;

    /// <summary>
    /// Turns off the counter component and deactivates its object at load, so nothing on that
    /// object runs until the panel is opened.
    /// </summary>
    void Awake()
    {
        ds = codeobject.GetComponent<duyuru_sayisi>();
        ds.enabled = false;
        codeobject.SetActive(false);
    }
    // Use this for initialization
    void Start () {
        egg = GetComponent<exp_goster_gizle>();
        bs = GameObject.Find("SqlObje").GetComponent<baglanti_saglayici>();
        am = GetComponent<anamenu_manager>();
        panel_hareket_resim0.gameObject.SetActive(true);
        panel_hareket_resim180.gameObject.SetActive(false);
        bs.enabled = false;
        // Stays disabled until panel_getir or panel_gotur enables it just before playing a state.
        veri_panel.enabled = false;
        internet_yok_panel.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        internet_kontrol();
	    // Runs only after an offline open; setting the counter to 2 first stops the block from
	    // repeating on later frames.
	    if(ic_sayac==1 && internet_durumu)
        {
            ic_sayac = 2;
            ds.enabled = true;
            codeobject.SetActive(true);
            bs.enabled = true;
            bs.veri_isleri();
            internet_yok_panel.SetActive(false);
        }
        if(!internet_durumu)
        {
            internet_yok_panel.SetActive(true);
        }
        else
        {
            internet_yok_panel.SetActive(false);
        }
	}

    /// <summary>
    /// menu_geldi records whether the panel is shown, and each press flips it and plays the
    /// matching animation.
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
        veri_panel.enabled = true;
        veri_panel.Play("bilgi_getir");
        panel_hareket_resim0.gameObject.SetActive(false);
        panel_hareket_resim180.gameObject.SetActive(true);
        // When online, opening the panel enables the components but does not call veri_isleri;
        // only the deferred path in Update calls it.
        if (internet_durumu)
        {
            ds.enabled = true;
            codeobject.SetActive(true);
            bs.enabled = true;
        }
        else
        {
            ic_sayac = 1;
            internet_yok_panel.SetActive(true);
        }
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
        // Calling egg's own toggle while its flag is set closes that panel as well.
        if (egg.menu_geldi)
        {
           egg.panel_hareket_bt();
        }
    }

    void internet_kontrol()
    {
        if(Application.internetReachability==NetworkReachability.NotReachable)
        {
            internet_durumu = false;
        }
        else
        {
            internet_durumu = true;
        }
    }

    public void panel_gotur()
    {
        veri_panel.enabled = true;
        veri_panel.Play("bilgi_gotur");
        panel_hareket_resim0.gameObject.SetActive(true);
        panel_hareket_resim180.gameObject.SetActive(false);
    }
}
