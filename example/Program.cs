// The example host: plays Unity's part on the stand-in. It builds the scenes, loads "giris" and
// passes the player's taps, typed text and waits, read one a line from standard input, to the
// scripts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class ornek
{
    public static void Main()
    {
        sahneler.kaydet();
        Motor.sahne_yukle("giris");
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            if (!komut(satir)) break;
        }
    }

    // Runs one command; false after quit.
    public static bool komut(string satir)
    {
        string[] parca = satir.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parca.Length == 0) return true;
        string kalan = parca.Length > 2 ? string.Join(" ", parca.Skip(2)) : null;
        try
        {
            switch (parca[0])
            {
                case "quit":
                    Application.Quit();
                    return false;
                case "wait":
                    Motor.saniye(sayi(parca[1]));
                    break;
                case "show":
                    goster();
                    break;
                case "internet":
                    Application.internetReachability = parca[1] == "on"
                        ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                    break;
                case "destroy":
                    UnityEngine.Object.Destroy(nesne(parca[1]));
                    break;
                case "enter":
                    Motor.tetik_gir(nesne(parca[1]), nesne(parca[2]));
                    break;
                case "exit":
                    Motor.tetik_cik(nesne(parca[1]), nesne(parca[2]));
                    break;
                case "touch":
                    dokun(nesne(parca[1]), parca[2], parca.Length > 4 ? new Vector2(sayi(parca[3]), sayi(parca[4])) : Vector2.zero);
                    break;
                case "set":
                    ayarla(nesne(parca[1]), kalan ?? "");
                    break;
                case "get":
                    Console.WriteLine(oku(parca[1], parca[2]));
                    break;
                default:
                    tikla(parca[0], parca[1], kalan);
                    break;
            }
        }
        catch (Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        return true;
    }

    // The screen: each active object's name, with its text where it has one.
    static void goster()
    {
        foreach (GameObject n in Motor.sahne_nesneleri().Where(n => n.activeInHierarchy))
        {
            Text yazi = n.GetComponent<Text>();
            Console.WriteLine(yazi == null ? n.name : n.name + ": " + yazi.text);
        }
    }

    // A click's target: a component type's first instance in the scene, or an object by name.
    static object hedef_bul(string hedef)
    {
        return Motor.sahne_nesneleri().Select(n => n.GetComponent(hedef))
            .FirstOrDefault(c => c != null) ?? (object)nesne(hedef);
    }

    // As a Button's OnClick: a public method of a component type's first instance, or of an object.
    static void tikla(string hedef, string metot, string arguman)
    {
        object alan = hedef_bul(hedef);
        MethodInfo m = alan.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .First(x => x.Name == metot && x.GetParameters().Length == (arguman == null ? 0 : 1));
        object[] argumanlar = arguman == null ? null
            : new[] { Convert.ChangeType(arguman, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        m.Invoke(alan, argumanlar);
    }

    // A public field's or property's value along the path (member.member...); a vector, colour or
    // rotation as its numbers.
    static string oku(string hedef, string yol)
    {
        object deger = hedef_bul(hedef);
        foreach (string uye in yol.Split('.'))
        {
            Type tur = deger.GetType();
            FieldInfo alan = tur.GetField(uye);
            PropertyInfo ozellik = alan == null ? tur.GetProperty(uye) : null;
            if (alan == null && ozellik == null) throw new ArgumentException(tur.Name + " has no member " + uye);
            deger = alan != null ? alan.GetValue(deger) : ozellik.GetValue(deger);
        }
        if (deger != null && deger.GetType().IsValueType && deger.GetType().Namespace == "UnityEngine" && !deger.GetType().IsEnum)
            return "(" + string.Join(", ", deger.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => Convert.ToString(f.GetValue(deger), CultureInfo.InvariantCulture))) + ")";
        return Convert.ToString(deger, CultureInfo.InvariantCulture);
    }

    // As typing or tapping would.
    static void ayarla(GameObject n, string deger)
    {
        if (n.GetComponent<InputField>() is InputField girdi) girdi.text = deger;
        else if (n.GetComponent<Slider>() is Slider kaydirici) kaydirici.value = sayi(deger);
        else if (n.GetComponent<Toggle>() is Toggle secim) secim.isOn = deger == "on" || deger == "true";
        else if (n.GetComponent<Dropdown>() is Dropdown liste) liste.value = int.Parse(deger);
        else throw new ArgumentException(n.name + " takes no value");
    }

    // A press, drag or release at that screen point, as the event system delivers it.
    static void dokun(GameObject n, string tur, Vector2 nokta)
    {
        PointerEventData olay = new PointerEventData { position = nokta };
        if (tur == "down") n.GetComponent<IPointerDownHandler>().OnPointerDown(olay);
        else if (tur == "drag") n.GetComponent<IDragHandler>().OnDrag(olay);
        else n.GetComponent<IPointerUpHandler>().OnPointerUp(olay);
    }

    public static GameObject nesne(string ad)
    {
        GameObject[] adlar = Motor.sahne_nesneleri().Where(n => n.name == ad).ToArray();
        if (adlar.Length == 0) throw new ArgumentException("no object named " + ad);
        return adlar.FirstOrDefault(n => n.activeInHierarchy) ?? adlar[0];
    }

    static float sayi(string yazi) { return float.Parse(yazi, CultureInfo.InvariantCulture); }
}
