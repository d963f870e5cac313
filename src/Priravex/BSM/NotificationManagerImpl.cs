/*
 * Schedules Android local notifications through a static Java plugin class. ScheduleNotifications
 * first cancels through the plugin, then passes each NotificationData from the data manager to
 * ScheduleNotification. There, the notification type picks a Get helper that gives a delay in
 * seconds, and the message key becomes localized text. Only a positive delay with non-empty text
 * reaches the plugin; the helpers return 0 or -1 when nothing applies, so those entries are
 * dropped. Pausing with pauseStatus true, or quitting, reschedules the whole list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;
using ZalvaNexLogic;
using Priravex.Common;
using TelleFen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Priravex.BSM
{
	/// <summary>
    /// Notification Manager Implementation.
    /// </summary>
    public class NotificationManagerImpl : Priravex.Common.Manager
    {
        #region BASE CLASS
        
        public NotificationManagerImpl() {}

        public List<NotificationData> GetNotificationsData()
        {
            return Singleton<DataManagerImpl>.instance.GetNotificationsData();
        }

        public NotificationData GetNotificationData(string id)
        {
            return Singleton<DataManagerImpl>.instance.GetNotificationData(id);
        }

        #endregion BASE CLASS
        #region PUBLIC METHODS

        /// <summary>
        /// Created on first access and cached in the static field, so all instances share one
        /// binding to the plugin class.
        /// </summary>
        public static AndroidJavaClass AndroidNotificationController {
        get {
            return _androidNotificationBinding ?? (_androidNotificationBinding = 
                        new AndroidJavaClass ("com.elmenex.unityPlugins.utils.AndroidMessagesController"));
                }
        }
        private static AndroidJavaClass _androidNotificationBinding = null;

        /// <summary>
        /// Cancelling comes first so that each call schedules the list anew; a null list leaves
        /// only the cancel.
        /// </summary>
        public void ScheduleNotifications()
        {
            ClearNotifications();

            List<NotificationData> localNotifications = GetNotificationsData();
            if (localNotifications != null)
            {
                foreach (NotificationData notification in localNotifications)
                {
                    ScheduleNotification(notification);
                }
            }
        }
		
        /// <summary>
        /// Every typed case overwrites the configured interval, which is kept only for None and for
        /// a ForgetMission entry that qualifies. A type not listed in the switch keeps an empty
        /// message and is never scheduled.
        /// </summary>
        protected void ScheduleNotification(NotificationData notification)
        {
            if (notification != null)
            {
                float interval = notification.interval;
				string message = string.Empty;
				
                switch (notification.type)
                {
					case LocalNotificationType.Days:
							// Example: at 10:00 UTC with an 86400 s interval, the target becomes
							// 18:00 the next day, giving 115200 s.
							interval = GetIntervalFixed(interval);
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					case LocalNotificationType.Lives:
							interval = GetFullLivesTime();
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					
					case LocalNotificationType.Mission:
							interval = GetMissionInitTime();
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					case LocalNotificationType.Rewards:
							interval = GetNextRewardTime();
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					// The interval stays zero unless a meta mission has been completed but not
					// collected and big chest data exists for the player's state.
					case LocalNotificationType.ForgetMission:
							// only applies if you've completed any phase 
							interval = 0f;

							List<PlayerMetaMissionData> playerMetaMissions = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerAllActiveMetaMissions();
							var currentState = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState();
							var bigChest = Singleton<DataManagerImpl>.instance.GetMissionBigChestData(currentState.missionBigChest);

							if(playerMetaMissions != null && playerMetaMissions.Count > 0 && bigChest != null)
							{
								foreach (PlayerMetaMissionData pmmd in playerMetaMissions)
								{
									// A completedTimestamp of -1 counts as not completed, and the
									// first match is enough.
									if(pmmd.completedTimestamp != -1 && pmmd.isCollected == false)
                                    {
										interval = notification.interval;
                                        break;
                                    }
                                }
                            }
						    message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					case LocalNotificationType.EventStarted:
							// An offset of 0 schedules the alert at the upcoming event's start.
							interval = GetEventPreviewInterval(0);
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					case LocalNotificationType.EventFinish:
							// This case fires 48 hours before the active event ends; the next case
							// uses 24 hours.
							interval = GetEventActiveInterval(48);
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					case LocalNotificationType.EventFinishing:
							interval = GetEventActiveInterval(24);
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;	
					case LocalNotificationType.EventPreview:
							// A positive offset counts to that many hours before the event
							// start.
							interval = GetEventPreviewInterval(18);
							message = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(notification.message);
						break;
					// The message is used as given, not as a localization key, and the interval
					// comes straight from the data.
					case LocalNotificationType.None:
							message = notification.message;
						break;
                    default:
                        break;
                }

				// The -1 returned by the event helpers and the 0 returned by the others both fail
				// this check.
				if (interval > 0 && !string.IsNullOrEmpty(message))
                {	
					// The span is the interval minus the tiny gap between the two clock reads.
					// Convert.ToInt64 rounds to the nearest whole second, so 3600.0 stays 3600.
					var scheduleTimeUTC = (DateTime.UtcNow.AddSeconds(interval) - DateTime.UtcNow);
					var secondsToNotification = Convert.ToInt64(scheduleTimeUTC.TotalSeconds);
					
					AndroidNotificationController.CallStatic("ScheduleNotification", 
					notification.title, 
					message, 
					secondsToNotification, 
					"large_icon", 
					"small_icon", 
					"background",
					false,
					notification.requestCode.ToString(), 
					new int[] { 255, 255, 255 }, 
					"com.unity3d.player.UnityPlayerActivity", 
					null);
                }
            }
        }

        public void ClearNotifications()
        {
            AndroidNotificationController.CallStatic("CancelNotification", string.Empty);
        }

        /// <summary>
        /// Moves the point reached after interval seconds to 18:00 UTC on that day. A point after
        /// 18:00 gives a negative result: now 20:00 with interval 3600 reaches 21:00, which is
        /// fixed to 18:00, giving -7200, so nothing is scheduled.
        /// </summary>
        protected float GetIntervalFixed(float interval)
        {
            float fixedInterval = 0;
            DateTime dateNow = DateTime.UtcNow;
            DateTime dateInterval = dateNow.AddSeconds(interval);

            DateTime dateFixed = new DateTime(dateInterval.Year, dateInterval.Month, dateInterval.Day, 18, 0, 0);
            fixedInterval = (float)(dateFixed - dateNow).TotalSeconds;
            return fixedInterval;
        }
		
        /// <summary>
        /// Shifts a target that falls between 01:00 and 06:59 UTC to 08:00 that day; hour 0 is left
        /// alone. Example: now 22:00 with 18000 s reaches 03:00, which moves to 08:00, returning
        /// 36000.
        /// </summary>
        protected float GetIntervalMidnightFixed(float interval)
        {
            float fixedInterval = 0;
            DateTime dateNow = DateTime.UtcNow;
            DateTime dateInterval = dateNow.AddSeconds(interval);
            
            if( dateInterval.Hour >0 && dateInterval.Hour < 7)
            {
                DateTime dateFixed = new DateTime(dateInterval.Year, dateInterval.Month, dateInterval.Day, 8, 0, 0);
                fixedInterval = (float)(dateFixed - dateNow).TotalSeconds;
            }else
            {
                fixedInterval = interval;
            }

            return fixedInterval;
        }
		
		/// <summary>
		/// Seconds until lives are full: the time left to the next life plus one full refill period
		/// for each further missing life. Example: 5 max lives, 2 lives, next life in 600 s and
		/// 1800 s per life give 600 + 2 * 1800 = 4200. Returns 0 with no player data, infinite
		/// lives or full lives.
		/// </summary>
		protected float GetFullLivesTime()
		{
			float interval = 0;
			
			PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
			if(playerData != null)
			{
				int maxLives = playerData.state.maxLives;
				int currentLives = playerData.state.lives;
				bool hasInfiniteLives = playerData.state.hasInfiniteLives;
				if(!hasInfiniteLives && currentLives < maxLives)
				{
					// FromFileTime yields local time, which matches the DateTime.Now used on the
					// next line.
					DateTime oneLiveTime = DateTime.FromFileTime(playerData.state.lastLostLiveTimeStamp).AddSeconds(playerData.state.timeBetweenLives);
					// This span is the time left until the next life, measured from now.
					interval += (float) oneLiveTime.Subtract(DateTime.Now).TotalSeconds;
					
					int numLivesMissing = maxLives - currentLives;
					
					// The night shift applies only when more than one life is missing; a single
					// missing life keeps the raw time.
					if(numLivesMissing > 1)
					{
						interval += (numLivesMissing - 1) * playerData.state.timeBetweenLives;
						interval = GetIntervalMidnightFixed(interval);
					}
				}
			}
			
			return interval;
		}
		
		/// <summary>
		/// Seconds until three hours after the last completed daily mission, whose timestamp is
		/// stored as ticks. It returns zero when there is no timestamp (-1), when three or more
		/// daily rewards are done, when the time has already passed, or when the target's day of
		/// the month differs from today's. Example: a mission done at 10:00 with now at 11:00 gives
		/// 7200; one done at 22:30 targets 01:30, a different day, so 0.
		/// </summary>
		protected float GetNextRewardTime()
		{
			float interval = 0;
			
			long timeStamp = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().lastCompleteDailyMissionTimeStamp;
			int dailyRewardsCompleted = Singleton<PlayerManagerImpl>.instance.GetDailyRewardsCompleted();
			
			if(timeStamp != -1 && dailyRewardsCompleted < 3)
			{
				DateTime situatedAtTime = new DateTime(timeStamp);
				DateTime todayRewardAt = DateTime.UtcNow;
				DateTime nextRewardAt = situatedAtTime.AddHours(3);
				
				TimeSpan difference = nextRewardAt - todayRewardAt;
				if(difference.TotalSeconds > 0 && todayRewardAt.Day == nextRewardAt.Day)
				{
					interval = (float)difference.TotalSeconds;	
				}
			}
			return interval;
		}
		
		/// <summary>
		/// Seconds until the next 09:00 UTC: today if now is before 9, otherwise tomorrow. Example:
		/// 07:30 gives 5400, and exactly 09:00 gives 86400.
		/// </summary>
		protected float GetMissionInitTime()
        {
            float interval = 0;
            DateTime dateNow = DateTime.UtcNow;
            DateTime dateFixed = new DateTime();

            if (dateNow.Hour < 9)
            {
                dateFixed = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 9, 0, 0);
            }else
            {
                DateTime newDate = dateNow.AddDays(1);
                dateFixed = new DateTime(newDate.Year, newDate.Month, newDate.Day, 9, 0, 0);
            }

            TimeSpan ts = dateFixed - dateNow;
            if (ts.TotalSeconds > 0)
            {   
                interval = (float)ts.TotalSeconds;
            }

            return interval;
        }

        /// <summary>
        /// Seconds until hoursOffset hours before the first upcoming event starts; a zero or
        /// negative offset counts to the start itself. Example: a start in 20 hours with offset 18
        /// gives 7200. Returns -1 with no upcoming event or when that moment has passed.
        /// </summary>
        protected float GetEventPreviewInterval(int hoursOffset)
        {
            float interval = -1;
            List<RemoteEventsConfigData.RemoteEventConfigData> commingEvents = Singleton<RemoteEventManagerImpl>.instance.GetCommingEvent();
            if(commingEvents != null && commingEvents.Count > 0)
            {
                RemoteEventsConfigData.RemoteEventConfigData comingEvent = commingEvents[0];
                if(comingEvent != null)
                {
                    DateTime eventStartDate =  Convert.ToDateTime(comingEvent.startDate);

                    DateTime dateNow = DateTime.UtcNow;
                    TimeSpan ts = new TimeSpan();
                    if(hoursOffset > 0)
                    {
                        ts = eventStartDate.AddHours(-hoursOffset) - dateNow;
                    }else
                    {
                        ts = eventStartDate - dateNow;
                    }
                    if (ts.TotalSeconds > 0)
                    {   
                        interval = (float)ts.TotalSeconds;
                    }
                }
            }
            return interval;
        }
        
        /// <summary>
        /// Seconds until hoursOffset hours before the first active event ends. A player event
        /// marked completed returns -1, and a missing player event is treated like an uncompleted
        /// one. Example: an end in 30 hours gives 21600 for offset 24 and -1 for offset 48.
        /// </summary>
        protected float GetEventActiveInterval(int hoursOffset)
        {
            float interval = -1;

            GameEventData activeEvent = null;
            List<GameEventData> activeEvents = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvents();
            if(activeEvents != null && activeEvents.Count > 0)
            {
                activeEvent = activeEvents[0];
            }

            if(activeEvent != null)
            {
                PlayerEventData playerEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(activeEvent.id);
                if(playerEvent != null)
                {
                    if(playerEvent.completed == false)
                    {
                        DateTime eventEndDate =  Convert.ToDateTime(activeEvent.endDate);
                        DateTime dateNow = DateTime.UtcNow;
                        TimeSpan ts = eventEndDate.AddHours(-hoursOffset) - dateNow;
                        if (ts.TotalSeconds > 0)
                        {   
                            interval = (float)ts.TotalSeconds;
                        }
                    }
                }else
                {
                    DateTime eventEndDate =  Convert.ToDateTime(activeEvent.endDate);
                    DateTime dateNow = DateTime.UtcNow;
                    TimeSpan ts = eventEndDate.AddHours(-hoursOffset) - dateNow;
                    if (ts.TotalSeconds > 0)
                    {   
                        interval = (float)ts.TotalSeconds;
                    }
                } 
            }
            return interval;

        }

        #endregion PUBLIC METHODS
        #region PROTECTED MEHTODS

        void OnApplicationPause(bool pauseStatus)
        {
            // Only pausing reschedules; resuming does not.
            if (pauseStatus)
            {
                ScheduleNotifications();
            }
        }

        void OnApplicationQuit()
        {
            ScheduleNotifications();
        }

        /// <summary>
        /// Builds the mission text from the number of levels left before the current mission's
        /// unlock level, together with the unlocked recipe's localized name. Example: previous
        /// mission level 10, mission level 20 and current level 16 give actual 15, levelsToUnlock
        /// 10, remaining 5 and a count of 5. Returns an empty string without mission data, without
        /// a current level, or when the count is negative.
        /// </summary>
        protected string GetMissionNotificationText(string message)
        {
            string result = string.Empty;

            PlayerLevelMissionData missionData = Singleton<PlayerManagerImpl>.instance.GetPlayerCurrentLevelMission(Singleton<PlayerManagerImpl>.instance.currentPlayerId);

            if (missionData != null)
            {
                TelleFen.MissionLevelData missionLevelData = Singleton<TelleFen.DataManagerImpl>.instance.GetLevelMissionData(missionData.missionId);
                TelleFen.LevelData actualUnlockLevel = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelData(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId());
                TelleFen.LevelData missionUnlockLevel = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelData(missionLevelData.id);

                if(actualUnlockLevel != null)
                {
                    int actualLevel = int.Parse(actualUnlockLevel.gameName) - 1; //We have to show the last completed level
                    // gameName is parsed with int.Parse, which throws on non-numeric text, so
                    // level names must be numbers.
                    int missionUnlockLevelNumber = int.Parse(missionUnlockLevel.gameName);
                    int missionNumberLastCompletedLevelNumber = 0;
                    // The first mission, at index 0, has no earlier mission, so counting starts
                    // from level 0.
                    if (missionLevelData.index - 1 >= 0)
                    {
                        TelleFen.MissionLevelData lastMissionLevelData = Singleton<MissionManagerImpl>.instance.GetLevelMissionData(missionLevelData.index - 1);
                        TelleFen.LevelData lastMissionLevel = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelData(lastMissionLevelData.id);
                        missionNumberLastCompletedLevelNumber = int.Parse(lastMissionLevel.gameName);
                    }

                    int levelsToUnlock = missionUnlockLevelNumber - missionNumberLastCompletedLevelNumber;
                    int remainingUnlockLevels = actualLevel - missionNumberLastCompletedLevelNumber;
                    int finalLevelsCount = levelsToUnlock - remainingUnlockLevels;

                    if (finalLevelsCount < 0)
                    {
                        result = string.Empty;
                    }
                    else
                    {
                        RecipeData recipe = Singleton<DataManagerImpl>.instance.GetRecipeData(missionLevelData.unlockedRecipeId);
                        string name = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(recipe.name);

                        result = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey(message, new string[] { Convert.ToString(finalLevelsCount), name });
                    }
                }
            }
            
            return result;
        }
        #endregion PROTECTED MEHTODS
    }
}
