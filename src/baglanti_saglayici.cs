/*
 * Connects to MySQL and registers this device as a user, keyed by its unique identifier. When the
 * network is reachable, Start calls veri_isleri, which builds and tests the connection, checks
 * whether a kullanici row exists for the device, and reads its id. aktif_et inserts the missing
 * row and marks it online, and quitting marks it offline. Each query opens and closes the shared
 * baglanti itself.
 */
using UnityEngine;
using System.Linq;
using MySql;
using UnityEngine.UI;
using MySql.Data.MySqlClient;

public class baglanti_saglayici : MonoBehaviour 
{
	// Inspector settings; a scene points them at its server.
	public string host = "203.0.113.10", database = "kara_harekati", user = "root", password = "YOUR_DB_PASSWORD";
    string baglanti_cumlesi;

    public bool internet_durumu;
    /// <summary>
    /// Set only after veri_isleri opens a connection, and cleared by internet_kontrol whenever the
    /// network is unreachable, so that aktif_et reconnects.
    /// </summary>
    public bool baglanti_saglanti;

	public MySqlConnection baglanti = new MySqlConnection ();
	public MySqlCommand komut = new MySqlCommand();
	/// <summary>
	/// Zero until a row is read, and online_durumu updates whichever row has this id.
	/// </summary>
	public int kullanici_id;

	public string con_string;

	public bool kullanici_kayitli;
	public string imei;
	void Start () 
	{
		imei=SystemInfo.deviceUniqueIdentifier;
        internet_kontrol();
        if(internet_durumu==true)
        {
            veri_isleri();

        }
		else
		{
			Debug.Log("İnternet yok.");
		}
	}

public void aktif_et()
	{
		// Started offline, the connection and the registration check haven't run yet.
		if(baglanti_saglanti==false)
		{
			veri_isleri();
		}
		if(kullanici_kayitli==false)
		{
				komut.Connection=baglanti;
				// A new user starts with ulke_id, sehir_id, rutbe_id and level all set to 1, and
				// its id is read back by device id afterwards.
				komut.CommandText = "Insert Into kullanici (cihaz_id,ulke_id,sehir_id,rutbe_id,level) VALUES (@cihaz_id,1,1,1,1)";
				komut.Parameters.Clear();
				komut.Parameters.AddWithValue("@cihaz_id", imei);
		        baglanti.Open();
				try
				{
					komut.ExecuteNonQuery();
				}
				finally
				{
					baglanti.Close();
				}
		        // The id is fetched before going online because online_durumu matches rows on
		        // kullanici_id.
		        kullanici_id_cek();
		        online_durumu(1);
				
		}
		else
		{
			 Debug.Log("Kullanıcı Zaten Kayıtlı.");
		}
	}
    public void veri_isleri()
    {
		// Start may not have run yet: another script can call this while the component is off.
		imei=SystemInfo.deviceUniqueIdentifier;
		baglanti_cumlesi = "Server=" + host + ";Database=" + database + ";User=" + user + ";Password=" + password + ";Pooling=";
        baglanti.ConnectionString = baglanti_cumlesi;
        baglanti = new MySqlConnection(baglanti_cumlesi);
        // If opening throws, baglanti_saglanti stays false and the registration lookup below never
        // runs.
        baglanti.Open();
        baglanti_saglanti = true;
        Debug.Log("MySql State: " + baglanti.State);

		con_string=baglanti.State.ToString();
        baglanti.Close();
		
		kullanici_kayit_kontrol();

	
		if(kullanici_kayitli==true)
		{
			kullanici_id_cek();
		}
		else
		{
			kullanici_id=0;
		}


    }

	void kullanici_kayit_kontrol()
		{
			baglanti.Open();
			// CreateCommand gives a fresh command, so @cihaz_id isn't added twice across calls.
			komut=baglanti.CreateCommand();
			komut.CommandText="Select kullanici_id from kullanici where cihaz_id=@cihaz_id";
			komut.Parameters.AddWithValue("@cihaz_id", imei);
			try
			{
              MySqlDataReader data = komut.ExecuteReader();
              // Any row for this device counts as registered, and the id itself is read in
              // kullanici_id_cek.
              if (data.Read())
              {
                  kullanici_kayitli=true;
              }
               else
               {
                  kullanici_kayitli=false;
               }
			}
			finally
			{
               baglanti.Close();
			}

		}

	void OnApplicationQuit()
	{
		// Without a connection ever set up (started offline) there is no online status to clear.
		if(baglanti.ConnectionString!=string.Empty)
		{
			online_durumu(0);
		}
		Debug.Log("MySQL Bağlantı Kapandı.");
		baglanti.Close();
	}

	public void kullanici_id_cek()
	{
        baglanti.Open();
        komut = baglanti.CreateCommand();
        komut.CommandText = "Select kullanici_id from kullanici where cihaz_id=@cihaz_id";
        komut.Parameters.AddWithValue("@cihaz_id", imei);
        try
        {
            MySqlDataReader data = komut.ExecuteReader();
            // If several rows share the device id, the last one read is kept.
            while(data.Read())
            {
                kullanici_id = (int) data["kullanici_id"];
            }
        }
        finally
        {
            baglanti.Close();
        }
			 
	}

	 public void online_durumu(int online_gonder)
    {
        baglanti.Open();
        komut = baglanti.CreateCommand();
        komut.CommandText = "UPDATE kullanici SET online_durumu=@online_durumu where kullanici_id=@kullanici_id";
        komut.Parameters.AddWithValue("@online_durumu", online_gonder);
        komut.Parameters.AddWithValue("@kullanici_id", kullanici_id);
		try
		{
			komut.ExecuteNonQuery();
			if(online_gonder==0)
			{
				Debug.Log("Kullanıcı Offline!");
			}
			else
			{
				Debug.Log("Kullanıcı Online!");
			}
		}
		finally
		{
			baglanti.Close();
		}
    }

       void Update()
    {
        // Because this runs every frame, losing the network clears baglanti_saglanti right away.
        internet_kontrol();

    }
    void internet_kontrol()
    {
        if((Application.internetReachability == NetworkReachability.NotReachable))
        {
            internet_durumu=false;
            baglanti_saglanti=false;
        }
        else
        {
            internet_durumu=true;
        }
    }








}
