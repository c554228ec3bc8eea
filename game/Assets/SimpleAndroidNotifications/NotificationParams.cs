/*
 * Holds the settings of one notification: id, delay, texts, small and large icons, and the sound,
 * vibration and light switches, which start on.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public class NotificationParams  
	{
		public int Id;
		public TimeSpan Delay;
		public string Title;
		public string Message;
		public string Ticker;
		public bool Sound = true;
		public bool Vibrate = true;
		public bool Light = true;
		//notification icon
		public NotificationIcon SmallIcon;
		public Color SmallIconColor;
		public string LargeIcon;
	}
}
