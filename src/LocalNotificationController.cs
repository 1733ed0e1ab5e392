/*
 * Schedules the game's Android local notifications through SimpleAndroidNotifications. Each Start
 * and each ResetNotifications call first cancels all pending notifications, then adds two new
 * ones. One repeats every seven days from the next Saturday at 18:55, and the other fires once at
 * 18:55 after a configured number of days. Both take their title and message from
 * LanguageController at scheduling time, so a language change shows up only after a reset.
 */
using Assets.SimpleAndroidNotifications;
using System;

using UnityEngine;

public class LocalNotificationController : SingletonBehaviour <LocalNotificationController> {


    // Use this for initialization
    void Start () {
        Assets.SimpleAndroidNotifications.NotificationManager.CancelAll();
 
        SetRepeatNotification();
        SetNextDayNotification();
    }

    /// <summary>
    /// Re-runs the whole cancel-and-schedule sequence. LanguageController calls this after it
    /// changes the language.
    /// </summary>
    public void ResetNotifications () {
        Start();
    }

    public void SetRepeatNotification(){
        DateTime closestSaturday = GetClosestSaturday();
        TimeSpan notifTimeFromNow = closestSaturday - DateTime.Now;
        NotificationParams p = new NotificationParams
        {
            Id = NotificationIdHandler.GetNotificationId(),
            Delay = notifTimeFromNow,
            Title = LanguageController.instance.GetLocalNotifTitleText(),
            Message = LanguageController.instance.GetLocalNotifMessageText(),
            Ticker = LanguageController.instance.GetLocalNotifMessageText(),
            Sound = true,
            Vibrate = true,
            Vibration = new[] { 500, 500, 500 },
            Light = true,
            LightOnMs = 1000,
            LightOffMs = 1000,
            LightColor = Color.magenta,
            SmallIcon = NotificationIcon.Fifty,
            SmallIconColor = new Color(0.0f, 0.6f, 1.0f),
            LargeIcon = "app_icon",
            ExecuteMode = NotificationExecuteMode.Exact,
            Repeat = true,
            RepeatInterval = TimeSpan.FromDays(7)
        };

        NotificationManager.SendCustom(p);
    }

    public void SetNextDayNotification(){
        DateTime notifTime = GetNextNotificationTime();
        TimeSpan notifTimeFromNow = notifTime - DateTime.Now;
        NotificationManager.SendWithAppIcon(
            notifTimeFromNow,
            LanguageController.instance.GetLocalNotifTitleText(),
            LanguageController.instance.GetLocalNotifMessageText(),
            new Color(0, 0.6f, 1),
            NotificationIcon.Fifty,
            false
            );
    }


    private DateTime GetClosestSaturday(){
        DateTime day = DateTime.Today;
        // From 18:55 today is skipped, so a Saturday-evening call targets next week. For example,
        // Saturday at 18:57 gives the following Saturday.
        if (DateTime.Now.TimeOfDay >= new TimeSpan(18, 55, 0)) {
            day = day.AddDays(1);
        }
        while (day.DayOfWeek != DayOfWeek.Saturday) {
            day = day.AddDays(1);
        }
        return day.AddHours(18).AddMinutes(55);
    }

    private DateTime GetNextNotificationTime() {
        DateTime today = DateTime.Today;
        DateTime notifTime;
        DateTime now = DateTime.Now;
        int localNotifDays = FirebaseController.instance.GetLocalNotifAfterDaysValue();
        // The day count comes from FirebaseController, and on Thursdays one more day is added.
        // With a count of 1, a Monday gives Tuesday at 18:55 and a Thursday gives Saturday at
        // 18:55.
        if (now.DayOfWeek == DayOfWeek.Thursday) {
            notifTime = today.AddDays(localNotifDays + 1).AddHours(18).AddMinutes(55);
        }
        else {
            notifTime = today.AddDays(localNotifDays).AddHours(18).AddMinutes(55);
        }
        return notifTime;
    }
}
