// Replacement for the Assets.SimpleAndroidNotifications plug-in, which is not on this machine.
// The device's notification service is not here: NotificationManager keeps the list of what is
// scheduled, which the host can read.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
		Fifty
	}

	public enum NotificationExecuteMode
	{
		Exact
	}

	public class NotificationParams
	{
		public int Id;
		public TimeSpan Delay;
		public string Title;
		public string Message;
		public string Ticker;
		public bool Sound;
		public bool Vibrate;
		public int[] Vibration;
		public bool Light;
		public int LightOnMs;
		public int LightOffMs;
		public Color LightColor;
		public NotificationIcon SmallIcon;
		public Color SmallIconColor;
		public string LargeIcon;
		public NotificationExecuteMode ExecuteMode;
		public bool Repeat;
		public TimeSpan RepeatInterval;

		/// <summary>When it fires: the moment it was scheduled plus its delay.</summary>
		public DateTime FireTime;
	}

	public static class NotificationIdHandler
	{
		static int lastId;

		public static int GetNotificationId ()
		{
			return ++lastId;
		}
	}

	public static class NotificationManager
	{
		/// <summary>What is scheduled on the device now.</summary>
		public static readonly List<NotificationParams> scheduled = new List<NotificationParams> ();

		public static void CancelAll ()
		{
			scheduled.Clear ();
		}

		public static int SendCustom (NotificationParams notificationParams)
		{
			notificationParams.FireTime = DateTime.Now + notificationParams.Delay;
			scheduled.Add (notificationParams);
			return notificationParams.Id;
		}

		public static int SendWithAppIcon (TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Fifty, bool silent = false)
		{
			return SendCustom (new NotificationParams {
				Id = NotificationIdHandler.GetNotificationId (),
				Delay = delay,
				Title = title,
				Message = message,
				Ticker = message,
				Sound = !silent,
				SmallIcon = smallIcon,
				SmallIconColor = smallIconColor,
				LargeIcon = "app_icon",
				ExecuteMode = NotificationExecuteMode.Exact
			});
		}
	}
}
