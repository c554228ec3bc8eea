using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	/// <summary>
	/// Schedules and cancels local notifications through the Android plugin.
	/// </summary>
	public static class NotificationManager
	{
		private const string PluginClass = "assets.simpleandroidnotifications.NotificationPlugin";

		/// <summary>
		/// Schedules a notification after delay, with the app's own icon as its large icon. Returns
		/// its id.
		/// </summary>
		public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
		{
			NotificationParams notificationParams = new NotificationParams
			{
				Id = new System.Random().Next(),
				Delay = delay,
				Title = title,
				Message = message,
				Ticker = message,
				SmallIcon = smallIcon,
				SmallIconColor = smallIconColor,
				LargeIcon = "app_icon"
			};
			Color c = notificationParams.SmallIconColor;
			int argb = (int)(c.a * 255) << 24 | (int)(c.r * 255) << 16 | (int)(c.g * 255) << 8 | (int)(c.b * 255);
			new AndroidJavaClass(PluginClass).CallStatic("SetNotification", notificationParams.Id, (long)notificationParams.Delay.TotalMilliseconds,
				notificationParams.Title, notificationParams.Message, notificationParams.Ticker, notificationParams.Sound, notificationParams.Vibrate,
				notificationParams.Light, notificationParams.LargeIcon, notificationParams.SmallIcon.ToString(), argb);
			return notificationParams.Id;
		}

		/// <summary>
		/// Cancels every notification that this app has scheduled.
		/// </summary>
		public static void CancelAll()
		{
			new AndroidJavaClass(PluginClass).CallStatic("CancelAll");
		}
	}
}
