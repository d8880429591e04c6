// Stand-in for the OneSignal push notification service: keeps the handler it is given and prints
// that notifications are set up. No network, no notifications.
using UnityEngine;

public class OneSignal
{
    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public static OSInFocusDisplayOption inFocusDisplayType;
    public static NotificationOpened acilinca;

    public static OneSignal StartInit(string uygulama_id, string proje_no)
    {
        return new OneSignal();
    }

    public OneSignal HandleNotificationOpened(NotificationOpened isleyici)
    {
        acilinca = isleyici;
        return this;
    }

    public void EndInit()
    {
        Debug.Log("Bildirimler kuruldu (push stand-in).");
    }
}

public class OSNotificationOpenedResult { }

// Named by onlinebildirim's using line; it calls nothing in it.
namespace OneSignalPush.MiniJSON { internal static class bos { } }
