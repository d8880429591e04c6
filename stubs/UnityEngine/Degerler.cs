// Stand-in for Unity's UnityEngine (values, time, settings, device): not the engine, only what the
// game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    /// <summary>
    /// Only two languages here, with English first; Unity's SystemLanguage lists many languages and
    /// English is not its first value.
    /// </summary>
    public enum SystemLanguage { English, Turkish }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized
        {
            get { float m = magnitude; return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero; }
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return eksen(0, 1, 0, y) * eksen(1, 0, 0, x) * eksen(0, 0, 1, z);
        }

        static Quaternion eksen(float ex, float ey, float ez, float derece)
        {
            double yarim = derece * Math.PI / 360;
            float s = (float)Math.Sin(yarim);
            return new Quaternion(ex * s, ey * s, ez * s, (float)Math.Cos(yarim));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public Vector3 eulerAngles
        {
            get
            {
                double sx = Math.Max(-1, Math.Min(1, 2 * (w * x - y * z)));
                double ax = Math.Asin(sx);
                double ay = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                double az = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                return new Vector3(derece(ax), derece(ay), derece(az));
            }
        }

        static float derece(double radyan)
        {
            double d = radyan * 180 / Math.PI;
            // Rounds each angle to three decimals before wrapping it into 0 to 360, which Unity's
            // eulerAngles does not, so a value such as 89.99999 reads 90.
            d = Math.Round(d, 3) % 360;
            return (float)(d < 0 ? d + 360 : d);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public static class Mathf
    {
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
    }

    // deltaTime is a fixed frame length times timeScale.
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return Motor.kare_suresi * timeScale; } }
    }

    // Kept in memory; a missing key reads 0 or "".
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> degerler = new Dictionary<string, object>();

        public static int GetInt(string anahtar) { return degerler.TryGetValue(anahtar, out object d) && d is int i ? i : 0; }
        public static void SetInt(string anahtar, int deger) { degerler[anahtar] = deger; }
        public static string GetString(string anahtar) { return degerler.TryGetValue(anahtar, out object d) && d is string s ? s : ""; }
        public static void SetString(string anahtar, string deger) { degerler[anahtar] = deger; }
        public static void DeleteAll() { degerler.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object mesaj) { Console.WriteLine(mesaj); }
    }

    public static class Application
    {
        // The host may set these: reachable and no scene unless it does; the language follows this
        // machine's setting, as a device's does (LANG beginning with tr: Turkish, else English).
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage =
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("tr") ? SystemLanguage.Turkish : SystemLanguage.English;
        public static string loadedLevelName { get; internal set; } = "";

        public static void OpenURL(string adres) { Debug.Log("OpenURL: " + adres); }

        // Calls OnApplicationQuit on every live script; the process goes on.
        public static void Quit() { Motor.cikis(); }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier = Environment.MachineName;
    }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction { }

    // Counts scaled time, so it stalls while timeScale is 0.
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float saniye;

        public WaitForSeconds(float seconds) { saniye = seconds; }
    }

    public static class RectTransformUtility
    {
        // The screen point relative to the rectangle's pivot, as on an overlay canvas.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform alan, Vector2 ekran_noktasi, Camera kamera, out Vector2 yerel)
        {
            // Ignores the camera and the rectangle's rotation and scale, and always returns true;
            // Unity's call works through the rectangle's plane and transform, and returns false
            // when the point misses that plane.
            yerel = ekran_noktasi - (Vector2)alan.position;
            return true;
        }
    }
}
