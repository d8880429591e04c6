/*
 * Keeps the player's experience, level and rank in a MySQL `kullanici` row and shows them as a
 * rank sprite, a rank name, an experience bar and text. `Update` does a one-time load once the
 * `baglanti_saglayici` reports internet and a connection: it reads the row, shows the rank, then
 * calls `exp_gonder(0)` to recompute the level and draw the bar. `exp_gonder` adds experience,
 * writes it back and derives the level from the total. On a level change it saves the level and
 * the rank, refreshes the rank UI, and plays either the rank-up animation and sound or the
 * level-up sound. Every query opens and closes the shared `bs.baglanti` itself.
 */
using MySql.Data.MySqlClient;
using System.Data.Common;
using UnityEngine;
using UnityEngine.UI;

public class ana_gorev_exp_gonder : MonoBehaviour {

	int exp;
	int level;
	baglanti_saglayici bs;
	MySqlCommand komut = new MySqlCommand();
	int rutbe_id;
	int ic_sayac=0;
	public Sprite[] rutbeler;
	public Image rutbe_resim;
	public Text rutbe_aciklama;
	int curlevel;
	int gerekli_exp;
	int exp_farki;
	int toplam_fark;
	public Image exp_bar_image;
	public Text oran_yaz;
	public Text level_yaz;
	GameObject sqlobje;
	public Animator rutbe;
	public AudioClip rutbe_up;
	public AudioClip level_up;
	AudioSource audio;
	/// <summary>
	/// The rank held before the latest level change, compared with `verilecek_rutbe_id` to decide
	/// between the rank-up and level-up effects.
	/// </summary>
	int ilk_rutbe_id;
	int verilecek_rutbe_id;

	// Use this for initialization
	void Start () {
		rutbe.enabled=false;
		bs=this.GetComponent<baglanti_saglayici>();
		sqlobje=GameObject.Find("SqlObje");
		audio=gameObject.AddComponent<AudioSource>();
		audio.clip=rutbe_up;
		audio.loop=false;
	}

	void cekilecekler(){
		bs.baglanti.Open();
		komut = bs.baglanti.CreateCommand();
		komut.CommandText = "Select exp,level,rutbe_id from kullanici where kullanici_id=@kullanici_id";
		komut.Parameters.AddWithValue("@kullanici_id",bs.kullanici_id);
		try{
			// If no row matches, the fields keep their previous values, which are zero before the
			// first load.
			MySqlDataReader oku = komut.ExecuteReader();
			while(oku.Read()){
				exp=(int)oku["exp"];
				level=(int)oku["level"];
				rutbe_id=(int)oku["rutbe_id"];
			}
		}
		finally{
			bs.baglanti.Close();
		}
		ilk_rutbe_id=rutbe_id;
	}

	public void levele_gore_rutbe_ver(){
		bs.baglanti.Open();
		komut = bs.baglanti.CreateCommand();
		komut.CommandText = "Select rutbe_adi from rutbeler where rutbe_id=@rutbe_id";
		komut.Parameters.AddWithValue("@rutbe_id",rutbe_id);
		try{
			MySqlDataReader oku = komut.ExecuteReader();
			while(oku.Read()){
				rutbe_aciklama.text=oku["rutbe_adi"].ToString();
			}
		}
		finally{
			bs.baglanti.Close();
		}
		// `rutbe_id` indexes the sprite array directly, so `rutbeler` needs an entry at every id
		// the table can hold.
		rutbe_resim.overrideSprite=rutbeler[rutbe_id];
	}

	// Update is called once per frame
	void Update () {
		// `ic_sayac` makes this load run only once, on the first frame where both connection flags
		// are true.
		if(ic_sayac==0 && bs.internet_durumu && bs.baglanti_saglanti){
			ic_sayac=1;
			cekilecekler();
			levele_gore_rutbe_ver();
			// Passing zero adds no experience but recomputes the level and fills the bar.
			exp_gonder(0);
		}
	}

	public void exp_gonder(int gelen_exp){
		if(bs.internet_durumu){
			exp+=gelen_exp;
			bs.baglanti.Open();
			try{
				MySqlCommand exp_komutu = new MySqlCommand("UPDATE kullanici SET exp=@exp where kullanici_id=@kullanici_id",bs.baglanti);
				exp_komutu.Parameters.AddWithValue("@exp",exp);
				exp_komutu.Parameters.AddWithValue("@kullanici_id",bs.kullanici_id);
				exp_komutu.ExecuteNonQuery();
			}
			finally{
				bs.baglanti.Close();
			}

			// The level is floor(0.1·√exp), so level L starts at 100·L² exp; for example, exp 2500
			// gives √2500 = 50 and level 5.
			curlevel=(int)(0.1f*Mathf.Sqrt(exp));
			if(curlevel!=level){
				level=curlevel;
				bs.baglanti.Open();
				try{
					MySqlCommand level_komutu = new MySqlCommand("UPDATE kullanici SET level=@level where kullanici_id=@kullanici_id",bs.baglanti);
					level_komutu.Parameters.AddWithValue("@level",level);
					level_komutu.Parameters.AddWithValue("@kullanici_id",bs.kullanici_id);
					level_komutu.ExecuteNonQuery();
				}
				finally{
					bs.baglanti.Close();
				}
				rutbe_kaydet();
				levele_gore_rutbe_ver();

				Debug.Log("Level Up");
				if(ilk_rutbe_id!=verilecek_rutbe_id){
					rutbe.enabled=true;
					rutbe.Play("rutbe_atla");
					audio.PlayOneShot(rutbe_up,1);
				}
				else{
					audio.PlayOneShot(level_up,1);
				}
				ilk_rutbe_id=verilecek_rutbe_id;
			}
			gerekli_exp=100*((level+1)*(level+1));
			exp_farki=gerekli_exp-exp;
			toplam_fark=gerekli_exp-100*level*level;
			// For level 5 with 3000 exp, the target is 3600, 600 exp remain and the level spans
			// 1100, so the bar scale is 1 − 600/1100 ≈ 0.45.
			exp_bar_image.transform.localScale=new Vector3(1-(float)exp_farki/toplam_fark,1,1);
			oran_yaz.text=""+exp+" / "+gerekli_exp;
			level_yaz.text="LEVEL : "+level;
		}
	}

	void rutbe_kaydet(){
		bs.baglanti.Close();
		// Maps level ranges to rank ids, so level 12 gets rank 3; level 0 or below falls to the
		// final else and gets rank 1.
		if(level>0 && level<=5){
			verilecek_rutbe_id=1;
		}
		else if(level>5 && level<=10){
			verilecek_rutbe_id=2;
		}
		else if(level>10 && level<=15){
			verilecek_rutbe_id=3;
		}
		else if(level>15 && level<=19){
			verilecek_rutbe_id=4;
		}
		else if(level>19 && level<=23){
			verilecek_rutbe_id=5;
		}
		else if(level>23 && level<=27){
			verilecek_rutbe_id=6;
		}
		else if(level>27 && level<=30){
			verilecek_rutbe_id=7;
		}
		else if(level>30 && level<=33){
			verilecek_rutbe_id=8;
		}
		else if(level>33 && level<=35){
			verilecek_rutbe_id=9;
		}
		else if(level>35 && level<=36){
			verilecek_rutbe_id=10;
		}
		else if(level>36 && level<=37){
			verilecek_rutbe_id=11;
		}
		else if(level>37 && level<=39){
			verilecek_rutbe_id=12;
		}
		else if(level>39 && level<=41){
			verilecek_rutbe_id=13;
		}
		else if(level>41 && level<=42){
			verilecek_rutbe_id=14;
		}
		else if(level>42 && level<=43){
			verilecek_rutbe_id=15;
		}
		else if(level>43 && level<=44){
			verilecek_rutbe_id=16;
		}
		else if(level>44 && level<=45){
			verilecek_rutbe_id=17;
		}
		else if(level>45 && level<=46){
			verilecek_rutbe_id=18;
		}
		else if(level>46 && level<=47){
			verilecek_rutbe_id=19;
		}
		else if(level>47 && level<=48){
			verilecek_rutbe_id=20;
		}
		else if(level>48 && level<=49){
			verilecek_rutbe_id=20;
		}
		else if(level>49 && level<=50){
			verilecek_rutbe_id=21;
		}
		else if(level>50 && level<=52){
			verilecek_rutbe_id=22;
		}
		else if(level>=53){
			verilecek_rutbe_id=22;
		}
		else{
			verilecek_rutbe_id=1;
		}

		bs.baglanti.Open();
		try{
			MySqlCommand rutbe_komutu = new MySqlCommand("UPDATE kullanici SET rutbe_id=@rutbe_id where kullanici_id=@kullanici_id",bs.baglanti);
			rutbe_komutu.Parameters.AddWithValue("@rutbe_id",verilecek_rutbe_id);
			rutbe_komutu.Parameters.AddWithValue("@kullanici_id",bs.kullanici_id);
			rutbe_komutu.ExecuteNonQuery();
		}
		finally{
			bs.baglanti.Close();
		}
		// Storing the id here lets the following `levele_gore_rutbe_ver` call show the new rank.
		rutbe_id=verilecek_rutbe_id;
	}
}
