// Helpers for building scenes in code, as the scene files would hold them.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class sahne_araclari
{
    public static GameObject nesne(string ad, GameObject ust = null)
    {
        GameObject n = new GameObject(ad);
        if (ust != null) n.transform.SetParent(ust.transform, false);
        return n;
    }

    public static T bilesen<T>(string ad, GameObject ust = null) where T : Component, new()
    {
        return nesne(ad, ust).AddComponent<T>();
    }

    // As Unity's defaults: a Button with its Image and a child Text label; an InputField, Toggle,
    // Dropdown or Slider with its Image.
    public static T arayuz<T>(string ad, GameObject ust) where T : Component, new()
    {
        GameObject n = nesne(ad, ust);
        if (typeof(Selectable).IsAssignableFrom(typeof(T))) n.AddComponent<Image>();
        if (typeof(T) == typeof(Button)) bilesen<Text>("Text", n);
        return n.AddComponent<T>();
    }

    public static T[] dizi<T>(int adet, Func<int, T> yap)
    {
        T[] d = new T[adet];
        for (int i = 0; i < adet; i++) d[i] = yap(i);
        return d;
    }

    // Fills the UI fields and art left unset (those named, where names are given) with blank
    // objects named after their field, inside ust.
    public static void doldur(Component betik, GameObject ust, params string[] adlar)
    {
        foreach (FieldInfo alan in betik.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type tur = alan.FieldType;
            if (adlar.Length > 0 && Array.IndexOf(adlar, alan.Name) < 0) continue;
            if (alan.GetValue(betik) != null || tur.Namespace == null || !tur.Namespace.StartsWith("UnityEngine")) continue;
            object deger;
            if (tur == typeof(GameObject)) deger = nesne(alan.Name, ust);
            else if (typeof(Transform).IsAssignableFrom(tur)) deger = nesne(alan.Name, ust).transform;
            else if (typeof(Component).IsAssignableFrom(tur))
                deger = typeof(sahne_araclari).GetMethod("arayuz").MakeGenericMethod(tur).Invoke(null, new object[] { alan.Name, ust });
            else if (typeof(UnityEngine.Object).IsAssignableFrom(tur))
            {
                UnityEngine.Object varlik = (UnityEngine.Object)Activator.CreateInstance(tur);
                varlik.name = alan.Name;
                deger = varlik;
            }
            else continue;
            alan.SetValue(betik, deger);
        }
    }

    // Fills those fields inside the object that the script's field ust_alan holds (a panel, a button).
    public static void icine(Component betik, string ust_alan, params string[] adlar)
    {
        object ust = betik.GetType().GetField(ust_alan).GetValue(betik);
        doldur(betik, ust as GameObject ?? ((Component)ust).gameObject, adlar);
    }

    public static T betik<T>(GameObject n, GameObject ust) where T : Component, new()
    {
        T b = n.AddComponent<T>();
        doldur(b, ust);
        return b;
    }
}
