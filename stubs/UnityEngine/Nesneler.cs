// Stand-in for Unity's UnityEngine (objects, components, transforms): not the engine, only what the
// game's scripts call, run the way the engine runs them. Motor.cs holds the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ad = "";
        internal bool yok_edildi;

        public virtual string name { get { return ad; } set { ad = value; } }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool a_yok = a is null || a.yok_edildi;
            bool b_yok = b is null || b.yok_edildi;
            if (a_yok || b_yok) return a_yok && b_yok;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object n ? this == n : o is null && yok_edildi; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object nesne) { Motor.yok_et(nesne); }

        // Clones a GameObject with its children and components, named "<name>(Clone)".
        public static Object Instantiate(Object asil)
        {
            // Only a GameObject can be cloned here; a component throws InvalidCastException,
            // whereas Unity clones its GameObject and returns the copied component.
            GameObject kopya = ((GameObject)asil).kopyala(null);
            kopya.name = asil.name + "(Clone)";
            Motor.uyandir(kopya);
            return kopya;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool aktif = true;
        internal bool sahnede = true;
        internal readonly List<Component> bilesenler = new List<Component>();
        readonly Transform donusum;

        public GameObject(string name)
        {
            this.name = name;
            donusum = new RectTransform();
            donusum.baglan(this);
            bilesenler.Add(donusum);
            Motor.nesne_eklendi(this);
        }

        public Transform transform { get { return donusum; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return aktif; } }

        public bool activeInHierarchy
        {
            get { return aktif && (donusum.parent is null || donusum.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool deger)
        {
            if (aktif == deger) return;
            aktif = deger;
            if (deger) Motor.uyandir(this);
        }

        public bool CompareTag(string etiket) { return tag == etiket; }

        /// <summary>
        /// RequireComponent on T is not read, so nothing else is added; Unity's AddComponent adds
        /// required components too.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T bilesen = new T();
            ekle(bilesen);
            return bilesen;
        }

        internal void ekle(Component bilesen)
        {
            bilesen.baglan(this);
            bilesenler.Add(bilesen);
            Motor.bilesen_eklendi(bilesen);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in bilesenler)
                if (c is T bulunan && !c.yok_edildi) return bulunan;
            return default(T);
        }

        public Component GetComponent(string tur)
        {
            return bilesenler.FirstOrDefault(c => c.GetType().Name == tur && !c.yok_edildi);
        }

        /// <summary>
        /// Inactive objects are searched too; Unity's parameterless GetComponentInChildren skips
        /// inactive GameObjects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T bulunan = GetComponent<T>();
            if (bulunan != null) return bulunan;
            foreach (Transform cocuk in donusum)
            {
                bulunan = cocuk.gameObject.GetComponentInChildren<T>();
                if (bulunan != null) return bulunan;
            }
            return default(T);
        }

        // Calls the named method on every script of this object; a missing receiver is logged.
        public void SendMessage(string metot, object deger)
        {
            bool alan_var = false;
            foreach (Component c in bilesenler.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(metot, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (m == null) continue;
                alan_var = true;
                Motor.guvenli(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { deger }));
            }
            if (!alan_var) Debug.Log("SendMessage " + metot + " has no receiver!");
        }

        // Active scene objects only, as in Unity.
        public static GameObject Find(string ad)
        {
            // A name with '/' is matched whole here; Unity reads it as a hierarchy path.
            return Motor.nesneler.FirstOrDefault(n => n.sahnede && !n.yok_edildi && n.activeInHierarchy && n.name == ad);
        }

        public static GameObject[] FindGameObjectsWithTag(string etiket)
        {
            return Motor.nesneler.Where(n => n.sahnede && !n.yok_edildi && n.activeInHierarchy && n.tag == etiket).ToArray();
        }

        internal GameObject kopyala(Transform ust)
        {
            GameObject kopya = new GameObject(name);
            kopya.tag = tag;
            kopya.aktif = aktif;
            kopya.transform.kopyala_degerler(donusum);
            kopya.transform.SetParent(ust, false);
            foreach (Component c in bilesenler)
                if (!(c is Transform)) kopya.ekle(c.kopya());
            foreach (Transform cocuk in donusum) cocuk.gameObject.kopyala(kopya.transform);
            return kopya;
        }
    }

    public class Component : Object
    {
        GameObject nesne;

        public GameObject gameObject { get { return nesne; } }
        public Transform transform { get { return nesne.transform; } }
        public override string name { get { return nesne.name; } set { nesne.name = value; } }

        internal virtual void baglan(GameObject g) { nesne = g; }

        /// <summary>
        /// Copies every field shallowly and keeps references to the originals; Unity copies
        /// serialized fields and remaps references inside the clone.
        /// </summary>
        internal virtual Component kopya() { return (Component)MemberwiseClone(); }

        public T GetComponent<T>() { return nesne.GetComponent<T>(); }
        public bool CompareTag(string etiket) { return nesne.CompareTag(etiket); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool uyandi;
        internal bool basladi;

        internal override Component kopya()
        {
            MonoBehaviour k = (MonoBehaviour)base.kopya();
            k.uyandi = false;
            k.basladi = false;
            return k;
        }

        public Coroutine StartCoroutine(IEnumerator rutin) { return Motor.rutin_baslat(this, rutin); }

        public Coroutine StartCoroutine(string metot) { return StartCoroutine(metot, null); }

        // The string forms call the (private) method of that name.
        public Coroutine StartCoroutine(string metot, object arguman)
        {
            MethodInfo m = GetType().GetMethod(metot, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            object[] argumanlar = m.GetParameters().Length == 0 ? null : new[] { arguman };
            return StartCoroutine((IEnumerator)m.Invoke(this, argumanlar));
        }

        public static void print(object mesaj) { Debug.Log(mesaj); }
    }

    // Every object's transform is a RectTransform here. Positions are world positions.
    public class Transform : Component, IEnumerable
    {
        Transform ust;
        readonly List<Transform> cocuklar = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get { return ust; } set { SetParent(value, true); } }

        /// <summary>
        /// worldPositionStays is ignored and position never follows the parent; in Unity, false
        /// keeps the local position.
        /// </summary>
        public void SetParent(Transform yeni, bool worldPositionStays)
        {
            if (ust is object) ust.cocuklar.Remove(this);
            ust = yeni;
            if (yeni is object) yeni.cocuklar.Add(this);
        }

        public Transform GetChild(int sira) { return cocuklar[sira]; }

        /// <summary>
        /// Direct children only; Unity's Find also takes paths like "a/b".
        /// </summary>
        public Transform Find(string ad) { return cocuklar.FirstOrDefault(c => c.name == ad); }

        public IEnumerator GetEnumerator() { return cocuklar.ToList().GetEnumerator(); }

        public void Rotate(float x, float y, float z) { Rotate(x, y, z, Space.Self); }

        public void Rotate(float x, float y, float z, Space uzay)
        {
            Quaternion donus = Quaternion.Euler(x, y, z);
            rotation = uzay == Space.World ? donus * rotation : rotation * donus;
        }

        internal virtual void kopyala_degerler(Transform asil)
        {
            position = asil.position;
            rotation = asil.rotation;
            localScale = asil.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition;

        internal override void kopyala_degerler(Transform asil)
        {
            base.kopyala_degerler(asil);
            RectTransform r = (RectTransform)asil;
            sizeDelta = r.sizeDelta;
            pivot = r.pivot;
            anchoredPosition = r.anchoredPosition;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Camera : Behaviour { }

    // Play remembers the state it was asked for; nothing is animated.
    public class Animator : Behaviour
    {
        public string oynanan_durum;

        public void Play(string durum) { oynanan_durum = durum; }
    }

    // No sound: it only remembers whether it plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1;
        /// <summary>
        /// Stays true until Stop; in Unity it turns false when a non-looping clip ends.
        /// </summary>
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip ses, float ses_duzeyi) { isPlaying = true; }
    }

    // Blank placeholders for the game's art and sound.
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string baslik) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float yukseklik) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type tur) { } }
}
