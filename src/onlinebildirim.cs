/*
 * Initializes the OneSignal push SDK on Start with an opened-notification callback, and shows
 * notifications that arrive while the app is in focus.
 */
using UnityEngine;
using OneSignalPush.MiniJSON;

public class onlinebildirim : MonoBehaviour {

	static OneSignal.NotificationOpened gw ;

	void Start () {
		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null)
		.HandleNotificationOpened(HandleNotificationOpened)
		.EndInit();

		OneSignal.inFocusDisplayType =
		OneSignal.OSInFocusDisplayOption.Notification;
	}

	static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{
		
	}
	
	
}
