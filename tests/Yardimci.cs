using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Yardimci
{
    // Loads a scene built by kurucu, from a clean device: no settings, online, not paused.
    public static void sahne(Action kurucu)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Motor.sahne_ekle("deneme", kurucu);
        Motor.sahne_yukle("deneme");
    }

    public static T ekle<T>(string ad) where T : Component, new()
    {
        return new GameObject(ad).AddComponent<T>();
    }
}
