/*
 * Adds a fixed bonus to the current user's score. add_point_bt reads puan for bs.kullanici_id over
 * the shared bs.baglanti connection, then writes back that value plus point, opening and closing
 * the connection around each query.
 */
using UnityEngine;
using System.Linq;
using MySql;
using UnityEngine.UI;
using MySql.Data.MySqlClient;

public class add_point : MonoBehaviour {

	public baglanti_saglayici bs;
	public int count_point;
	int point;

	void Start () 
	{
		point=100;
	}
	void Update () 
	{
	
	}



	public void add_point_bt()
	{
		MySqlCommand puan_komutu = new MySqlCommand ("select puan from kullanici where kullanici_id=@kullanici_id", bs.baglanti);
		puan_komutu.Parameters.AddWithValue ("@kullanici_id", bs.kullanici_id);
		bs.baglanti.Open ();
		try
		{
			MySqlDataReader okuyucu = puan_komutu.ExecuteReader ();
			while(okuyucu.Read())
			{
				// With no matching row, count_point keeps its earlier value, and the update below
				// adds to that.
				count_point=(int)okuyucu["puan"];

			}
		}
		finally
		{
			bs.baglanti.Close ();
		}




		bs.baglanti.Open ();
		try
		{
			MySqlCommand guncelle_komutu = new MySqlCommand ("UPDATE kullanici SET puan=@puan where kullanici_id=@kullanici_id ",bs.baglanti );
			// A stored score of 250 becomes 350 with the bonus of 100 set in Start.
			guncelle_komutu.Parameters.AddWithValue ("@puan", count_point+point);
			guncelle_komutu.Parameters.AddWithValue ("@kullanici_id", bs.kullanici_id);
			guncelle_komutu.ExecuteNonQuery ();
			Debug.Log ("Add point.");
		}
		finally
		{
			bs.baglanti.Close ();
		}
	}
}
