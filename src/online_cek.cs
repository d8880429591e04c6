/*
 * Keeps a label showing how many users have online_durumu set to 1. Start queries five seconds
 * after launch. Each time Update counts kac_saniyede_bir down to zero, it restarts the countdown
 * and schedules another query five seconds later; with an interval of 10, the queries land near 5,
 * 15 and 25 seconds.
 */
using UnityEngine;
using System.Collections;
using MySql.Data.MySqlClient;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Data;

public class online_cek : MonoBehaviour {
    public Text count_online_txt;
    public baglanti_saglayici bs;
    public float kac_saniyede_bir;
    float ilk_durum;
    void Start () {
        ilk_durum = kac_saniyede_bir;
        StartCoroutine("bes_saniye_sonra_cek");
	}
    
    IEnumerator bes_saniye_sonra_cek()
    {
        yield return new WaitForSeconds(5);
        aktif_cek();
    }
	void Update () {
	// An interval of zero or less starts a new query coroutine every frame.
	if(kac_saniyede_bir>0){
            kac_saniyede_bir-=Time.deltaTime;
            }else{
            kac_saniyede_bir=ilk_durum;
            StartCoroutine("bes_saniye_sonra_cek");
            }
	}
   public void aktif_cek()
    {
        bs.baglanti.Open();
        try
        {
            MySqlCommand komut = new MySqlCommand("select count(*)  from kullanici where online_durumu=1", bs.baglanti);
            MySqlDataReader oku = komut.ExecuteReader();
            while (oku.Read())
            {
                count_online_txt.text ="ONLINE : "+oku.GetInt32(0).ToString();
            }
        }
        finally
        {
            bs.baglanti.Close();
        }
    }
}
