// Stand-in for Unity's player loop: not the engine. The host side that Unity itself does not offer:
// register scene builders, load a scene, run frames, deliver trigger contacts, quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        // A fixed frame length, exact in binary: 32 frames a second.
        public static float kare_suresi = 0.03125f;

        internal static readonly List<GameObject> nesneler = new List<GameObject>();
        static readonly List<MonoBehaviour> betikler = new List<MonoBehaviour>();
        static readonly List<rutin> rutinler = new List<rutin>();
        static readonly List<Object> yok_edilecekler = new List<Object>();
        static readonly Dictionary<string, Action> sahneler = new Dictionary<string, Action>();
        static bool insa_ediliyor;
        static bool karede;
        static string bekleyen_sahne;
        static float olcekli_zaman;
        static long kare_no;

        class rutin
        {
            public MonoBehaviour sahip;
            public IEnumerator adimlar;
            public float bekle_zaman;
            public long bekle_kare;
        }

        public static void sahne_ekle(string ad, Action kurucu) { sahneler[ad] = kurucu; }

        // The host's load: at once.
        public static void sahne_yukle(string ad) { sahneyi_kur(ad); }

        // A script's load: at the end of the frame, so loadedLevelName stays for the whole call.
        internal static void sahne_iste(string ad) { bekleyen_sahne = ad; }

        static void sahneyi_kur(string ad)
        {
            bekleyen_sahne = null;
            if (!sahneler.ContainsKey(ad))
            {
                Debug.Log("Scene '" + ad + "' couldn't be loaded: no builder is registered for it.");
                return;
            }
            foreach (GameObject n in nesneler.ToArray()) yok_isaretle(n);
            nesneler.Clear();
            betikler.Clear();
            rutinler.Clear();
            yok_edilecekler.Clear();
            Application.loadedLevelName = ad;
            insa_ediliyor = true;
            try { sahneler[ad](); }
            finally { insa_ediliyor = false; }
            foreach (MonoBehaviour b in betikler.ToArray()) uyanik_yap(b);
        }

        // Takes an object (a prefab) out of the scene: it is not found and its scripts do not run.
        public static void prefab_yap(GameObject nesne)
        {
            nesne.sahnede = false;
            foreach (Transform cocuk in nesne.transform) prefab_yap(cocuk.gameObject);
        }

        // The scene's objects, active or not, for the host's commands.
        public static GameObject[] sahne_nesneleri()
        {
            return nesneler.Where(n => n.sahnede && !n.yok_edildi).ToArray();
        }

        public static void kare()
        {
            karede = true;
            foreach (MonoBehaviour b in betikler.ToArray())
            {
                if (!b.basladi && b.uyandi && calisiyor(b))
                {
                    b.basladi = true;
                    cagir(b, "Start");
                }
            }
            foreach (MonoBehaviour b in betikler.ToArray())
                if (b.basladi && calisiyor(b)) cagir(b, "Update");
            foreach (rutin r in rutinler.ToArray())
            {
                if (r.sahip.yok_edildi || !r.sahip.gameObject.activeInHierarchy)
                    rutinler.Remove(r);
                else if (olcekli_zaman >= r.bekle_zaman && kare_no >= r.bekle_kare)
                    ilerlet(r);
            }
            karede = false;
            foreach (Object n in yok_edilecekler.ToArray()) simdi_yok_et(n);
            yok_edilecekler.Clear();
            kare_no++;
            olcekli_zaman += Time.deltaTime;
            if (bekleyen_sahne != null) sahneyi_kur(bekleyen_sahne);
        }

        // Runs frames for that many seconds of frame time, paused or not.
        public static void saniye(float sure)
        {
            for (int i = 0; i < Math.Ceiling(sure / kare_suresi); i++) kare();
        }

        public static void tetik_gir(GameObject tetik, GameObject diger) { tetik_ilet(tetik, diger, "OnTriggerEnter"); }

        public static void tetik_cik(GameObject tetik, GameObject diger) { tetik_ilet(tetik, diger, "OnTriggerExit"); }

        // None while either collider is missing or disabled.
        static void tetik_ilet(GameObject tetik, GameObject diger, string metot)
        {
            Collider bu = tetik.GetComponent<Collider>();
            Collider o = diger.GetComponent<Collider>();
            // Only whether each collider is present and enabled is checked, unlike Unity, which
            // also needs a Rigidbody on one of the two objects and a collider marked isTrigger
            // before it sends trigger messages.
            if (bu == null || o == null || !bu.enabled || !o.enabled) return;
            foreach (MonoBehaviour b in tetik.bilesenler.OfType<MonoBehaviour>().ToArray())
                cagir(b, metot, o);
        }

        internal static void cikis()
        {
            foreach (MonoBehaviour b in betikler.ToArray())
                if (!b.yok_edildi && b.gameObject.sahnede) cagir(b, "OnApplicationQuit");
        }

        internal static void nesne_eklendi(GameObject nesne) { nesneler.Add(nesne); }

        internal static void bilesen_eklendi(Component bilesen)
        {
            if (!(bilesen is MonoBehaviour b)) return;
            betikler.Add(b);
            if (!insa_ediliyor) uyanik_yap(b);
        }

        // Awake once, when the object is first active; for a scene being built, after the build.
        internal static void uyandir(GameObject nesne)
        {
            if (insa_ediliyor) return;
            foreach (MonoBehaviour b in nesne.bilesenler.OfType<MonoBehaviour>().ToArray()) uyanik_yap(b);
            foreach (Transform cocuk in nesne.transform) uyandir(cocuk.gameObject);
        }

        static void uyanik_yap(MonoBehaviour b)
        {
            if (b.uyandi || b.yok_edildi || !b.gameObject.sahnede || !b.gameObject.activeInHierarchy) return;
            b.uyandi = true;
            cagir(b, "Awake");
        }

        static bool calisiyor(MonoBehaviour b)
        {
            return !b.yok_edildi && b.enabled && b.gameObject.sahnede && b.gameObject.activeInHierarchy;
        }

        internal static Coroutine rutin_baslat(MonoBehaviour sahip, IEnumerator adimlar)
        {
            rutin r = new rutin { sahip = sahip, adimlar = adimlar };
            if (ilerlet(r)) rutinler.Add(r);
            return new Coroutine();
        }

        // Runs the coroutine to its next yield; false once it has ended. It resumes in a later frame.
        static bool ilerlet(rutin r)
        {
            bool devam = false;
            guvenli(() => devam = r.adimlar.MoveNext());
            if (!devam)
            {
                rutinler.Remove(r);
                return false;
            }
            WaitForSeconds bekle = r.adimlar.Current as WaitForSeconds;
            // Only a WaitForSeconds delays by time: any other yielded value, a Coroutine included,
            // resumes in the next frame. Unity instead waits for a yielded Coroutine to finish.
            r.bekle_zaman = bekle != null ? olcekli_zaman + bekle.saniye : 0;
            r.bekle_kare = karede ? kare_no + 1 : kare_no;
            return true;
        }

        internal static void yok_et(Object nesne)
        {
            // Outside a frame the object is destroyed at once, unlike Unity, which always delays
            // destruction until after the current Update loop.
            if (karede) yok_edilecekler.Add(nesne);
            else simdi_yok_et(nesne);
        }

        static void simdi_yok_et(Object nesne)
        {
            if (nesne is GameObject g)
            {
                g.transform.SetParent(null, true);
                yok_isaretle(g);
                nesneler.Remove(g);
            }
            else if (nesne is Component c)
            {
                c.yok_edildi = true;
                c.gameObject.bilesenler.Remove(c);
            }
        }

        static void yok_isaretle(GameObject g)
        {
            g.yok_edildi = true;
            foreach (Component c in g.bilesenler) c.yok_edildi = true;
            foreach (Transform cocuk in g.transform)
            {
                yok_isaretle(cocuk.gameObject);
                nesneler.Remove(cocuk.gameObject);
            }
        }

        static void cagir(MonoBehaviour b, string metot, params object[] argumanlar)
        {
            MethodInfo m = b.GetType().GetMethod(metot, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m != null) guvenli(() => m.Invoke(b, m.GetParameters().Length == 0 ? null : argumanlar));
        }

        // An exception is logged and the frame goes on, as in Unity.
        internal static void guvenli(Action is_)
        {
            try { is_(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
