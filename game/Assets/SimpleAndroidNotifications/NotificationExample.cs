/*
 * Schedules one notification a day after the scene starts (86400 seconds is 24 hours) and offers a
 * public method that cancels pending notifications through NotificationManager.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationExample : MonoBehaviour
    {

        // Use this for initialization
        void Start () {

				NotificationManager.SendWithAppIcon(TimeSpan.FromSeconds(86400), "Zombie Nightmare Highway", "Play now to unlock your free bonus crate!", new Color(0, 0.6f, 1), NotificationIcon.Message);
        }

        public void CancelAll() {
            NotificationManager.CancelAll();
        }
    }
}
