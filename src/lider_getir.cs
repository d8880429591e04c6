/*
 * Shows the ten users with the most experience in a scroll list. Start stores the user count, and
 * while that count is non-zero, Update waits for ds.lider_panel to become active and then calls
 * UpdateItems once. A coroutine waits two seconds, reads the top rows and builds ExampleItemModel
 * objects. It passes them to onReceivendNewModels, which destroys the old rows and instantiates
 * one prefab per model. While loading, Update shows yukleniyor_panel and raises an error flag
 * after ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MySql.Data.MySqlClient;

public class lider_getir : MonoBehaviour {
    public baglanti_saglayici bs;
    public Texture2D[] avaibleIcons;
    public Texture2D[] rutbeler;
    public RectTransform prefab;
    public ScrollRect scrollView;
    public RectTransform content;
    private int sayac;
    public int duyuru_sayisi;
    /// <summary>
    /// Binds one instantiated row; the prefab must have children named lider_ad_soyad, lider_point,
    /// iconn and rutbe_cek, because Find looks them up by name.
    /// </summary>
    public class ExampleItemView
    {
        public Text titleText;
        public Text lider_puani;
        public RawImage icon1Image;
        public RawImage rutbe_cek;

        public ExampleItemView(Transform rootView)
        {
            titleText = rootView.Find("lider_ad_soyad").GetComponent<Text>();
            lider_puani = rootView.Find("lider_point").GetComponent<Text>();
            icon1Image = rootView.Find("iconn").GetComponent<RawImage>();
            rutbe_cek = rootView.Find("rutbe_cek").GetComponent<RawImage>();
        }
    }
    public class ExampleItemModel
    {
        public string title;
        public string point;
        public int iconIndex;
        public int rutbe_index;
    }

    List<ExampleItemView> views = new List<ExampleItemView>();
    /// <summary>
    /// Set once the list has been requested; this class never sets it back to false after Start, so
    /// the list loads only the first time the panel opens.
    /// </summary>
    public bool panel_aktif;
    public duyuru_sayisi ds;
    /// <summary>
    /// Accumulates loading time and is never reset in this class, so a later load starts counting
    /// from the earlier total.
    /// </summary>
    float bekleme_suresi;
    public bool resim_yukleme_hatasi;
	public GameObject yukleniyor_panel;
    int dilno;
    public Scrollbar scb;
    public bool veri_yukleniyor;
   

	// Use this for initialization
	void Start () {
        
        panel_aktif = false;
		toplam_oyuncu_getir ();
    }

    void toplam_oyuncu_getir() {
        // Returns one row holding the number of users; Update uses it only as a non-zero gate.
        MySqlCommand komut = new MySqlCommand("select count(*)  from kullanici order by exp desc limit 10", bs.baglanti);
        bs.baglanti.Open();
        try
        {
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read())
            {
                duyuru_sayisi = oku.GetInt32(0);
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
    }

    public void UpdateItems() {
        veri_yukleniyor = true;
        int count = 10;
        StartCoroutine(FetchItemModelsFromServer(count, (ExampleItemModel[] results) => {
            onReceivendNewModels(results);
        }));
    }

    void onReceivendNewModels(ExampleItemModel[] models)
    {
        foreach (Transform child in content)
        {
            Destroy(child.gameObject);
        }
        views.Clear();
        foreach (ExampleItemModel model in models)
        {
            // Slots stay null when fewer than ten users exist; six rows leave results[6..9] null
            // and produce six list entries.
            if (model == null)
            {
                continue;
            }
            GameObject viewGameObject = (GameObject)Instantiate(prefab.gameObject);
            viewGameObject.transform.SetParent(content, false);
            var view = IntializeItemView(viewGameObject, model);

            views.Add(view);
        }
    }

    ExampleItemView IntializeItemView(GameObject viewGameObject, ExampleItemModel model)
    {
        var view = new ExampleItemView(viewGameObject.transform);

        // Names of 20 characters or more are cut, so a 25-character name shows its first 20
        // characters plus "...".
        if (model.title.Length >= 20)
        {
            view.titleText.text = model.title.Substring(0, 20) + "...";
        }
        else
        {
            view.titleText.text = model.title;
        }
        view.lider_puani.text = model.point;
        // iconIndex is the row position from 0 to 9, so avaibleIcons needs ten textures, and
        // rutbe_id indexes rutbeler directly.
        view.icon1Image.texture = avaibleIcons[model.iconIndex];
        view.rutbe_cek.texture = rutbeler[model.rutbe_index];
        return view;
    }
    void Update() {
        dilno = PlayerPrefs.GetInt("dil");
        if (duyuru_sayisi != 0)
        {
            if (veri_yukleniyor == true)
            {
				yukleniyor_panel.SetActive (true);
                bekleme_suresi += Time.deltaTime;
                // After ten seconds, clearing veri_yukleniyor hides the loading panel on the next
                // frame, and resim_yukleme_hatasi records the timeout.
                if ((int)bekleme_suresi >= 10)
                {
                    resim_yukleme_hatasi = true;
                    veri_yukleniyor = false;
                }
            }
            else {
				yukleniyor_panel.SetActive (false);
            }
            if (panel_aktif == false && ds.lider_panel.activeSelf==true)
            {
                panel_aktif = true;
                UpdateItems();
              
            }
        }
        else {
            print("Duyurular çekilemedi.Sonra Tekrar Deneyiniz.");
        }
    }
     IEnumerator scroll_duzelt() {
         yield return new WaitForSeconds(1);
          scb.value = 1;
     }
    IEnumerator FetchItemModelsFromServer(int count, System.Action<ExampleItemModel[]> onDone)
    {

        // After the delay, the query runs inside the coroutine and blocks the frame until it
        // returns.
        yield return new WaitForSeconds(2);
        ExampleItemModel[] results = new ExampleItemModel[count];
        int i = 0;
        MySqlCommand komut = new MySqlCommand("select ad,soyad,exp,rutbe_id from kullanici order by exp desc limit 10", bs.baglanti);
        bs.baglanti.Open();
        try
        {
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read())
            {
                results[i] = new ExampleItemModel();
                // Only ad is checked; an empty first name shows "İsim Yok" or "No Name", depending
                // on dilno.
                if (oku["ad"].ToString() != string.Empty)
                {
                    results[i].title = oku["ad"].ToString() + " " + oku["soyad"].ToString();
                }
                else
                {
                    if (dilno == 1)
                    {
                        results[i].title = "İsim Yok";
                    }
                    else
                    {
                        results[i].title = "No Name";
                    }
                }
                results[i].point = "EXP : " + oku["exp"].ToString();
                results[i].iconIndex = i;
                results[i].rutbe_index = (int)oku["rutbe_id"];
                i++;
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
        // The callback runs before veri_yukleniyor is cleared, so the loading panel stays up until
        // the rows exist.
        onDone(results);
        veri_yukleniyor = false;
		StartCoroutine ("scroll_duzelt");
    }
}
