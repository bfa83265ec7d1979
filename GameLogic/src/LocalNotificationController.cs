/*
 * Schedules the game's local push notifications when the app goes to the background, and clears
 * them when it comes back. Awake picks a backend for the platform and publishes this instance
 * through Game.LocalNotifications. RegisterLocalNotification must run before anything can be
 * scheduled or cleared, because both paths return early while _registered is false. On pause, the
 * longest remaining timer in each category (training, master class, building work, sponsor pack
 * opening, resource fill) becomes at most one notification, and two fixed reminders are added.
 */
using System;
using System.Collections.Generic;
using SelravexNotifications;
using UnityEngine;
using selrizo;

public class LocalNotificationController : MonoBehaviour
{
    /// <summary>
    /// Backend chosen in Awake by platform; every register, schedule and clear call goes through
    /// it.
    /// </summary>
    private SelravexLocalPushBase _localNotification;
    /// <summary>
    /// Set by RegisterLocalNotification and reset by ClearAll; while it is false, scheduling and
    /// clearing do nothing.
    /// </summary>
    private bool _registered;

    private void Awake()
    {
        // Published as the shared instance, which OnApplicationPause calls back through.
        Game.LocalNotifications = this;

        // Android and iPhone each get their own backend; every other platform, including the
        // editor, falls to the standalone one.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                _localNotification = new SelravexLocalPushAndroid();
                break;
            case RuntimePlatform.IPhonePlayer:
                _localNotification = new SelravexLocalPushIOS();
                break;
            default:
                _localNotification = new SelravexLocalPushStandalone();
                break;
        }
    }

    public void RegisterLocalNotification()
    {
        // Repeat calls are ignored, so registration and the first clear happen once until ClearAll
        // resets the flag.
        if (_registered)
            return;
        
        _localNotification.RegisterLocalNotification();
        
        // Right after registering, clears any notifications still pending from an earlier run.
        _localNotification.ClearAllLocalNotifications();
        
        _registered = true;
    }

    private void ScheduleLocalNotifications()
    {
        // Nothing is scheduled before registration, or when notifications are turned off in
        // settings.
        if (!_registered || !Game.Settings.NotificationsOn)
            return;
        
        // One local timestamp is the base for every notification time, so all of them are offsets
        // from the same moment.
        var date = DateTime.Now;
        
        // Each maximum starts at -1, so a category with no positive time left stays at or below
        // zero and sends nothing.
        float timeLeft = -1;
        float maxTrainingPlayerTime = -1;
        float maxMasterPlayerTime = -1;
        float maxResourcesTime = -1;
        float maxBuildingUpgradeTime = -1;
        float maxSponsorOpenerCompleteTime = -1;
        
        var players = Game.State.Team.TeamList;
        // Training and master-class times are compared without a positive check; the later > 0
        // tests filter them. Example: players with 120 and 300 seconds of training left give one
        // notification at now + 300 s.
        foreach (var player in players)
        {
            timeLeft = player.TrainingTime;
            
            if (timeLeft > maxTrainingPlayerTime)
                maxTrainingPlayerTime = timeLeft;

            timeLeft = player.MasterClassTime;
            if (timeLeft > maxMasterPlayerTime)
                maxMasterPlayerTime = timeLeft;
        }
		
        List<GameLogic.Building> buildings = Game.State.BuildingsManager.Buildings;
        
        foreach (var building in buildings)
        {
            // Complexes report work for each of their parts plus their own resource fill time;
            // plain buildings report only their build time.
            var complex = building as GameLogic.Complex;
            
            if (complex != null)
            {
                foreach (var complexPart in complex.ComplexParts)
                {
                    timeLeft = complexPart.BuildTimeLeft;
                    
                    // Only positive times count, so finished or idle parts leave the maximum
                    // unchanged.
                    if (timeLeft > 0 && timeLeft > maxBuildingUpgradeTime)
                        maxBuildingUpgradeTime = timeLeft;
                }

                timeLeft = complex.TimeUntilFull;
                
                if (timeLeft > 0 && timeLeft > maxResourcesTime)
                    maxResourcesTime = timeLeft;
            }
            else
            {
                timeLeft = building.BuildTimeLeft;
				
                if (timeLeft > 0 && timeLeft > maxBuildingUpgradeTime)
                    maxBuildingUpgradeTime = timeLeft;
            }
        }
        
        List<SponsorPack> packs = Game.State.SponsorPacksManager.SponsorPacks;
        
        foreach (var sponsorPack in packs)
        {
            // Only the longest pack opening is kept, so the notice fires when the last running
            // opening ends.
            timeLeft = sponsorPack.GetOpenTimeLeft();
            
            if (timeLeft > 0 && timeLeft > maxSponsorOpenerCompleteTime)
                maxSponsorOpenerCompleteTime = timeLeft;
        }

        // Each category sends at most one notification under its id string, with title and text
        // looked up through Localization.
        if (maxTrainingPlayerTime > 0)
            _localNotification.SendLocalNotification("push_end_train", Localization.Get("push_end_train_title"), Localization.Get("push_end_train_descr"), date.AddSeconds(maxTrainingPlayerTime));
        
        if (maxMasterPlayerTime > 0)
            _localNotification.SendLocalNotification("push_end_masterclass", Localization.Get("push_end_masterclass_title"), Localization.Get("push_end_masterclass_descr"), date.AddSeconds(maxMasterPlayerTime));
        
        if (maxBuildingUpgradeTime > 0)
            _localNotification.SendLocalNotification("push_end_building", Localization.Get("push_end_building_title"), Localization.Get("push_end_building_descr"), date.AddSeconds(maxBuildingUpgradeTime));
        
		if (maxSponsorOpenerCompleteTime > 0)
            _localNotification.SendLocalNotification("push_end_sponsor", Localization.Get("push_end_sponsor_timer_title"), Localization.Get("push_end_sponsor_timer_descr"), date.AddSeconds(maxSponsorOpenerCompleteTime));

        if (maxResourcesTime > 0)
        {
            Debug.Log("maxResourcesTime " + maxResourcesTime);
            Debug.Log("schedule on " + date.AddHours(maxResourcesTime).ToLongDateString());
            _localNotification.SendLocalNotification("push_max_resources", Localization.Get("push_max_resources_title"), Localization.Get("push_max_resources_descr"), date.AddHours(maxResourcesTime));
        }
            

        // Both reminders are sent on every pause, whatever the timers show, as long as
        // notifications are on.
        var notificationDate = date.AddDays(3);

        // Keeps the date and sets the time to 20:00 local. Example: a pause on Monday at 10:00
        // gives Thursday 20:00, and the second reminder four days later falls on the next Monday
        // at 20:00.
        notificationDate = new DateTime(notificationDate.Year, notificationDate.Month, notificationDate.Day, 20, 0, 0, DateTimeKind.Local);
        
        _localNotification.SendLocalNotification("push_3_day", Localization.Get("push_3_day_left_title"), Localization.Get("push_3_day_left_descr"), notificationDate);
        _localNotification.SendLocalNotification("push_7_day", Localization.Get("push_7_day_left_title"), Localization.Get("push_7_day_left_descr"), notificationDate.AddDays(4));
    }

    private void ClearAllNotifications()
    {
        if (!_registered)
            return;
        
        _localNotification.ClearAllLocalNotifications();
    }

    public void ClearAll()
    {
        ClearAllNotifications();
        // Pending notifications are cleared first, then registration is dropped, so scheduling
        // stays off until RegisterLocalNotification runs again.
        _registered = false;
    }

    //Pause - true - игра уходит в бекграунд
    //Pause - false - игра возвращается из бэкграунда   
    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            //Ставим локальный пуш
            Game.LocalNotifications.ScheduleLocalNotifications();
        }
        else
        {
            // Coming back to the foreground removes every pending notification, so the next pause
            // schedules from fresh timers.
            Game.LocalNotifications.ClearAllNotifications();
        }
    }
}
