/*
 * Keeps the signed-in player's experience, level and rank in step with a MySQL table through the
 * shared connection held by baglanti_saglayici, opening and closing it around each query. Update
 * loads the stored values once bs reports connectivity and avk.ic_sayac is 1. exp_gonder then adds
 * experience, saves it, recomputes the level, saves a changed level together with its rank, and
 * redraws the progress bar and labels.
 */
using UnityEngine;
using UnityEngine.UI;
using MySql.Data;
using MySql.Data.MySqlClient;


public class exp_sistem : MonoBehaviour {

	private int exp;
	public int level;
	private int curlevel;
	private int gerekli_exp;
	private int exp_farki;
	private int toplam_fark;

	public Image exp_bar_image;
	public Text oran_yaz;
	public Text level_yaz;
	private baglanti_saglayici bs;
	private anamenu_veri_kontrolleri avk;
	private int ic_sayac;

	public Sprite[] rutbeler;
	public Image rutbe_resim;
	public Text rutbe_aciklama;

	public int rutbe_id;

	private int verilecek_rutbe_id;

	private MySqlCommand komut = new MySqlCommand();

	void Start () {
		bs = GameObject.Find("SqlObje").GetComponent<baglanti_saglayici>();
		avk = GameObject.Find("SqlObje").GetComponent<anamenu_veri_kontrolleri>();
		// The bar stays empty until the first exp_gonder(0) call after loading.
		exp_bar_image.transform.localScale = new Vector3(0, 1, 1);
	}

	private void cekilecekler()
	{
		bs.baglanti.Open();
		komut = bs.baglanti.CreateCommand();
		komut.CommandText = "Select exp,level,rutbe_id from kullanici where kullanici_id=@kullanici_id";
		komut.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
		try
		{
			MySqlDataReader okuyucu = komut.ExecuteReader();
			while(okuyucu.Read())
			{
				// These casts unbox, so each column must come back as a 32-bit integer; with
				// several rows the last one wins, and with none the fields keep their values.
				exp = (int) okuyucu["exp"];
				level = (int) okuyucu["level"];
				rutbe_id = (int) okuyucu["rutbe_id"];
			}
		}
		finally
		{
			bs.baglanti.Close();
		}
	}

	public void levele_gore_rutbe_ver()
	{
			bs.baglanti.Open();
		komut = bs.baglanti.CreateCommand();
		komut.CommandText = "Select rutbe_adi from rutbeler where rutbe_id=@rutbe_id";
		komut.Parameters.AddWithValue("@rutbe_id", rutbe_id);
		try
		{
			MySqlDataReader okuyucu = komut.ExecuteReader();
			while(okuyucu.Read())
			{
				rutbe_aciklama.text = okuyucu["rutbe_adi"].ToString();
			}
		}
		finally
		{
			bs.baglanti.Close();
		}

		// rutbe_id indexes rutbeler directly, so it must lie between 0 and the array length minus
		// one.
		rutbe_resim.overrideSprite = rutbeler[rutbe_id];
	}

	void Update () {
		if(ic_sayac==0 && bs.internet_durumu && bs.baglanti_saglanti && avk.ic_sayac==1)
		{
			// The counter is set first so the load runs only once; exp_gonder(0) then derives the
			// level and draws the bar without adding experience.
			ic_sayac = 1;
			cekilecekler();

			levele_gore_rutbe_ver();

			exp_gonder(0);
		}
	}

	public void exp_gonder(int gelen_exp)
	{
		if(bs.internet_durumu)
		{
			exp += gelen_exp;

			bs.baglanti.Open();
			try
			{
				MySqlCommand exp_komutu = new MySqlCommand("UPDATE kullanici SET exp=@exp where kullanici_id=@kullanici_id",bs.baglanti);
				exp_komutu.Parameters.AddWithValue("@exp", exp);
				exp_komutu.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
				exp_komutu.ExecuteNonQuery();
			}
			finally
			{
				bs.baglanti.Close();
			}

			// Level is floor(0.1 * sqrt(exp)), so level L starts at 100 * L * L exp: 2600 exp
			// gives sqrt 50.99, times 0.1 is 5.099, so level 5.
			curlevel = (int)(0.1f * Mathf.Sqrt(exp));

			if (curlevel != level)
			{
				level = curlevel;
					bs.baglanti.Open();
				try
				{
					MySqlCommand level_komutu = new MySqlCommand("UPDATE kullanici SET level=@level where kullanici_id=@kullanici_id",bs.baglanti);
					level_komutu.Parameters.AddWithValue("@level", level);
					level_komutu.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
					level_komutu.ExecuteNonQuery();
				}
				finally
				{
					bs.baglanti.Close();
				}

				rutbe_kaydet();

				levele_gore_rutbe_ver();
				Debug.Log("Level Up");
			}

			// Bar fill is progress within the current level: at 2600 exp and level 5, 3600 is
			// needed and 1000 remain out of an 1100-wide band, so the x scale is about 0.09.
			gerekli_exp = 100 * ((level + 1) * (level + 1));
			exp_farki = gerekli_exp - exp;
			toplam_fark = gerekli_exp - 100 * level * level;
			exp_bar_image.transform.localScale = new Vector3(1 - (float)exp_farki / toplam_fark, 1, 1);
			oran_yaz.text = exp+" / "+gerekli_exp;
			level_yaz.text = ""+level;
		}
	}

	public void exp_yukle()
	{
		exp_gonder(1000);
	}

	private void rutbe_kaydet()
	{
		bs.baglanti.Close();

		// Levels 1–5 map to rank 1, 6–10 to 2, 11–13 to 3, 14–15 to 4, 16–18 to 5, 19–22 to 6,
		// 23–25 to 7, 26–28 to 8, and level 0 or below to 1.
		if(level > 0 && level <= 5)
		{
			verilecek_rutbe_id = 1;
		}
        else if(level > 5 && level <= 10)
        {
			verilecek_rutbe_id = 2;
		}

		else if(level > 10 && level <= 13)
        {
			verilecek_rutbe_id = 3;
		}

		else if(level > 13 && level <= 15)
        {
			verilecek_rutbe_id = 4;
		}

		else if(level > 15 && level <= 18)
        {
			verilecek_rutbe_id = 5;
		}

		else if(level > 18 && level <= 22)
        {
			verilecek_rutbe_id = 6;
		}

		else if(level > 22 && level <= 25)
        {
			verilecek_rutbe_id = 7;
		}

		else if(level > 25 && level <= 28)
        {
			verilecek_rutbe_id = 8;
		}
		// Above this ladder the rank stays as it is (the missions' ladder goes on).
		else if(level > 28)
        {
			verilecek_rutbe_id = rutbe_id;
		}
		else
		{
			verilecek_rutbe_id = 1;
		}

		bs.baglanti.Open();
		try
		{
			MySqlCommand rutbe_komutu = new MySqlCommand("UPDATE kullanici SET rutbe_id=@rutbe_id where kullanici_id=@kullanici_id",bs.baglanti);
				rutbe_komutu.Parameters.AddWithValue("@rutbe_id", verilecek_rutbe_id);
				rutbe_komutu.Parameters.AddWithValue("@kullanici_id", bs.kullanici_id);
				rutbe_komutu.ExecuteNonQuery();
		}
		finally
		{
			bs.baglanti.Close();
		}

		// levele_gore_rutbe_ver, called right after this in exp_gonder, reads this field to pick
		// the rank name and sprite.
		rutbe_id = verilecek_rutbe_id;
	}
}
