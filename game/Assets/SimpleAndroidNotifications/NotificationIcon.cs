namespace Assets.SimpleAndroidNotifications
{
	/// <summary>
	/// The small icons that a notification can show.
	/// </summary>
	public enum NotificationIcon
	{
		Message
	}
}
