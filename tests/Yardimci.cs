using System;
using System.IO;
using MySql.Data.MySqlClient;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Yardimci
{
    static StringWriter gunluk = new StringWriter();

    // What Debug.Log printed since the scene was loaded.
    public static string cikti { get { return gunluk.ToString(); } }

    // Loads a scene from a clean device: no settings, online, not paused, a device id of its own.
    public static void sahne(string ad, Action kurucu = null)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.systemLanguage = SystemLanguage.English;
        SystemInfo.deviceUniqueIdentifier = "test-" + Guid.NewGuid();
        gunluk = new StringWriter();
        Console.SetOut(gunluk);
        sahneler.kaydet();
        if (kurucu != null) Motor.sahne_ekle(ad, kurucu);
        Motor.sahne_yukle(ad);
    }

    public static void sahne(Action kurucu) { sahne("deneme", kurucu); }

    public static T ekle<T>(string ad) where T : Component, new()
    {
        return new GameObject(ad).AddComponent<T>();
    }

    public static void komut(string satir) { Assert.True(ornek.komut(satir)); }

    public static T bul<T>(string ad) { return ornek.nesne(ad).GetComponent<T>(); }

    public static string yazi(string ad) { return bul<Text>(ad).text; }

    public static bool acik(string ad) { return ornek.nesne(ad).activeInHierarchy; }

    // The local database, for the rows a test makes and checks.
    public static object sql(string komut, params object[] degerler)
    {
        using (MySqlConnection baglanti = new MySqlConnection("Server=127.0.0.1;Database=kara_harekati;User=oyun;Password=oyun"))
        {
            baglanti.Open();
            MySqlCommand k = new MySqlCommand(komut, baglanti);
            for (int i = 0; i < degerler.Length; i++) k.Parameters.AddWithValue("@p" + i, degerler[i]);
            object sonuc = k.ExecuteScalar();
            return sonuc is long uzun ? (int)uzun : sonuc;
        }
    }

    // A registered player for this test's device; returns its kullanici_id.
    public static int oyuncu(int exp = 0, int level = 1, string ad = "", int online = 0)
    {
        sql("insert into kullanici (cihaz_id,ulke_id,sehir_id,rutbe_id,level,exp,ad,online_durumu) values (@p0,1,1,1,@p1,@p2,@p3,@p4)",
            SystemInfo.deviceUniqueIdentifier, level, exp, ad, online);
        return (int)sql("select kullanici_id from kullanici where cihaz_id=@p0", SystemInfo.deviceUniqueIdentifier);
    }

    public static int kullanici(string sutun)
    {
        return Convert.ToInt32(sql("select " + sutun + " from kullanici where cihaz_id=@p0", SystemInfo.deviceUniqueIdentifier));
    }
}
