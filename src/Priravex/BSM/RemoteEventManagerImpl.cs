/*
 * Turns the remote event list into ready-to-use active events for the current player.
 * syncRemoteEvents copies the list from RemoteConfigManagerImpl. The LoadActiveEvents coroutine
 * then takes each event in turn: it downloads its logic JSON, any level JSON files and four
 * images, keeps the events whose dates are in range and registers them on the current player. At
 * the end it sets IsLoaded and raises OnEventsDataLoaded. Downloads run one at a time, each cut
 * off after ConnectionTimeout seconds of frame time, and the remaining methods read the cached
 * lists to answer unlock, active-event, next-level, reset and upcoming-event queries.
 */
using System;
using UnityEngine;
using System.Collections;
using TelleFen;
using Priravex.Common;
using GameDBLibrary;
using Vector2 = UnityEngine.Vector2;
using System.Collections.Generic;

namespace Priravex.BSM
{

    /// <summary>
    /// Holds event data in two stages: _remoteEvents is the raw list from remote config,
    /// _activeGameEvents the enriched events that passed the date check, and most queries read only
    /// the second.
    /// </summary>
    public class RemoteEventManagerImpl : Manager
    {
        public static RemoteEventManagerImpl instance { get { return Singleton<RemoteEventManagerImpl>.instance; } }
        /// <summary>
        /// Raised at the end of every LoadActiveEvents run, also when no event was active or when
        /// downloads failed, so listeners cannot infer success from it.
        /// </summary>
        public static event System.Action OnEventsDataLoaded;
        /// <summary>
        /// Raw event list taken from RemoteConfigManagerImpl by syncRemoteEvents; stays null when
        /// remote config returned none.
        /// </summary>
        private RemoteEventsConfigData _remoteEvents;
        /// <summary>
        /// Built only once: LoadActiveEvents rebuilds nothing while this list is non-null, so later
        /// runs just fire the loaded notification again.
        /// </summary>
        private List<GameEventData> _activeGameEvents;
        /// <summary>
        /// Local config looked up under the key "default"; gates IsEventsEnable and supplies the
        /// fallback unlock level.
        /// </summary>
        protected TelleFen.RemoteEventConfigData config;
        private bool IsLoaded;
        /// <summary>
        /// Per-download limit in seconds, measured by adding up Time.deltaTime each polled frame,
        /// so it follows scaled game time rather than wall-clock time.
        /// </summary>
        private float ConnectionTimeout = 5f;
        protected override void LoadControllers()
        {
            // syncRemoteEvents must run before the coroutine starts: StartCoroutine executes
            // LoadActiveEvents up to its first yield right away, and that part already reads
            // _remoteEvents.
            base.LoadControllers();

            syncRemoteEvents();
            StartCoroutine(LoadActiveEvents());
        }

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);

            // IsLoaded is reset on every call, but config is looked up only while null, so a
            // forced re-init keeps the config already loaded.
            IsLoaded = false;

            if (config == null)
            {
                config = Singleton<DataManagerImpl>.instance.GetRemoteEventConfigData("default");
            }
        }

        /// <summary>
        /// Syncs lazily on first use; the result can still be null when remote config has no
        /// events.
        /// </summary>
        public RemoteEventsConfigData GetEvents()
        {
            RemoteEventsConfigData outDict = null;
            if (_remoteEvents != null)
            {
                outDict = _remoteEvents;
            }
            else
            {
                syncRemoteEvents();
                outDict = _remoteEvents;
            }

            return outDict;
        }

        /// <summary>
        /// For each remote event, copies the descriptive fields, then awaits its logic data and its
        /// four images one after another, so total load time grows with the event count; the date
        /// check comes after the downloads, so out-of-window events are still fetched.
        /// </summary>
        protected IEnumerator LoadActiveEvents()
        {
            if (_activeGameEvents == null)
            {
                _activeGameEvents = new List<GameEventData>();

                if (_remoteEvents != null && _remoteEvents.eventList != null && _remoteEvents.eventList.Count > 0)
                {
                    foreach (var remoteEvent in _remoteEvents.eventList)
                    {
                        GameEventData gameEvent = new GameEventData();
                        gameEvent.id = remoteEvent.id;
                        gameEvent.type = remoteEvent.type;
                        gameEvent.endDate = remoteEvent.endDate;
                        gameEvent.imageData = remoteEvent.imageData;
                        gameEvent.textData = remoteEvent.textData;
                        gameEvent.startDate = remoteEvent.startDate;

                        // Logic first, then images; a failed download only leaves the matching
                        // fields empty and does not keep the event out of the active list.
                        yield return StartCoroutine(LoadRemoteEventConfig(remoteEvent.logicDataUrl, gameEvent));
                        yield return StartCoroutine(LoadRemoteEventImages(remoteEvent.imageData, gameEvent));


                        // Only events inside the date window are kept and registered on the
                        // current player.
                        if (EventOnDate(remoteEvent))
                        {
                            _activeGameEvents.Add(gameEvent);
                            Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerEvent(gameEvent.id, false);
                        }
                    }
                }
            }

            // Reached also when the list already existed, so every call ends by setting IsLoaded
            // and raising OnEventsDataLoaded.
            yield return new WaitForEndOfFrame();
            IsLoaded = true;

            notifyEventsLoaded();
            yield return null;
        }

        /// <summary>
        /// Fetches icon, banner, short banner and active banner in that order; each is independent,
        /// so one failure leaves only its own sprite unset.
        /// </summary>
        private IEnumerator LoadRemoteEventImages(RemoteEventsConfigData.RemoteEventConfigImageData remoteEventImageData, GameEventData gameEvent)
        {
            yield return StartCoroutine(LoadImageRemote(remoteEventImageData.iconUrl, gameEvent, RemoteImageType.icon));
            yield return StartCoroutine(LoadImageRemote(remoteEventImageData.bannerUrl, gameEvent, RemoteImageType.banner));
            yield return StartCoroutine(LoadImageRemote(remoteEventImageData.shortBannerUrl, gameEvent, RemoteImageType.shortbanner));
            yield return StartCoroutine(LoadImageRemote(remoteEventImageData.activeBannerUrl, gameEvent, RemoteImageType.activeEvent));
        }

        /// <summary>
        /// Polls the request once per frame until it is done or ConnectionTimeout seconds of frame
        /// time pass; a null or empty url returns at once and leaves the sprite field untouched.
        /// </summary>
        private IEnumerator LoadImageRemote(string url, GameEventData gameEvent, RemoteImageType type)
        {
            if (!string.IsNullOrEmpty(url))
            {
                WWW www = new WWW(url);

                var elapsedTime = 0f;
                var timedOut = false;

                while (!www.isDone)
                {
                    elapsedTime += Time.deltaTime;
                    if (elapsedTime >= ConnectionTimeout)
                    {
                        timedOut = true;
                        break;
                    }
                    else
                        yield return null;
                }

                // Timeout or request error: the failure is logged and the sprite is left as it
                // was, with no retry.
                if (!www.isDone || !string.IsNullOrEmpty(www.error) || timedOut)
                {
                    if (timedOut)
                        Debug.LogError("[" + GetType().Name + "] Unable to get banner from " + url + ". Error: Connection Timeout " + ConnectionTimeout + " " + elapsedTime);
                    else
                        Debug.LogError("[" + GetType().Name + "] Unable to get banner from " + url + ". Error: " + www.error);
                }
                else if (!string.IsNullOrEmpty(www.text))
                {
                    // Only bodies whose text view is non-empty get here; the raw bytes, not the
                    // text, are decoded.
                    byte[] bytes = www.bytes;

                    if (bytes != null && bytes.Length > 0)
                    {
                        // Starts as a 1x1 texture; Texture2D.LoadImage replaces its size and
                        // pixels with the decoded PNG or JPG data.
                        Texture2D texture = new Texture2D(1, 1);
                        texture.LoadImage(bytes);

                        if (texture != null)
                        {
                            // The sprite covers the whole decoded texture, and a pivot of
                            // Vector2.zero places the pivot at its bottom-left corner.
                            Sprite sprite = Sprite.Create(texture, new Rect(Vector2.zero, new Vector2(texture.width, texture.height)), Vector2.zero);
                            // The image type picks which of the four event fields receives the
                            // sprite; any other type value drops it.
                            switch (type)
                            {
                                case RemoteImageType.banner:
                                    gameEvent.eventBanner = sprite;
                                    break;
                                case RemoteImageType.icon:
                                    gameEvent.eventIcon = sprite;
                                    break;
                                case RemoteImageType.shortbanner:
                                    gameEvent.shortBanner = sprite;
                                    break;
                                case RemoteImageType.activeEvent:
                                    gameEvent.activeBanner = sprite;
                                    break;
                            }
                        }
                    }
                }

                yield return null;
            }
        }

        private void notifyEventsLoaded()
        {
            // Invokes only when a listener is subscribed, since invoking a null event delegate
            // would throw.
            if (OnEventsDataLoaded != null)
                OnEventsDataLoaded();
        }

        /// <summary>
        /// Adds a player event record for each active event the given player does not have yet;
        /// existing records are left unchanged, and nothing happens before the active list is
        /// built.
        /// </summary>
        public void SyncPlayerEvents(PlayerData player)
        {
            List<GameEventData> activeEvents = GetActiveEvents();
            if (_activeGameEvents != null && _activeGameEvents.Count > 0)
            {
                foreach (var activeEvent in _activeGameEvents)
                {
                    PlayerEventData playerEvent = Singleton<PlayerManagerImpl>.instance.GetPlayerEvent(player, activeEvent.id);
                    if (playerEvent == null)
                    {
                        Singleton<PlayerManagerImpl>.instance.AddEvent(player, activeEvent.id, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself, and null rather than an empty list when nothing is
        /// active, so callers must null-check.
        /// </summary>
        public List<GameEventData> GetActiveEvents()
        {
            List<GameEventData> outList = null;
            if (_activeGameEvents != null && _activeGameEvents.Count > 0)
            {
                outList = _activeGameEvents;
            }

            return outList;
        }

        /// <summary>
        /// Linear search by id returning the first match, or null when no active event has that id
        /// or the list is not built yet.
        /// </summary>
        public GameEventData GetActiveEvent(string eventId)
        {
            GameEventData outEvent = null;
            if (_activeGameEvents != null && _activeGameEvents.Count > 0)
            {
                foreach (var gameEvent in _activeGameEvents)
                {
                    if (gameEvent.id.Equals(eventId))
                    {
                        outEvent = gameEvent;
                        break;
                    }
                }
            }

            return outEvent;
        }

        /// <summary>
        /// A remote value other than -1 overrides the local minLevelToUnlock. Example: remote -1
        /// with local 12 gives 12; remote 5 gives 5; with config null the result is 0 and remote
        /// config is not asked.
        /// </summary>
        public int GetMinLevelToUnlockEvents()
        {
            int outValue = (int)0;
            if (config != null)
            {
                if (Singleton<RemoteConfigManagerImpl>.instance.MinLevelToUnlockEvents() != -1)
                {
                    outValue = Singleton<RemoteConfigManagerImpl>.instance.MinLevelToUnlockEvents();
                }
                else
                {
                    outValue = config.minLevelToUnlock;
                }
            }

            return outValue;
        }

        /// <summary>
        /// All four must hold: config loaded, remote EventsEnable, local enable flag, and player
        /// level index at least the unlock level. Example: unlock 12 with the player at 11 gives
        /// false, at 12 gives true.
        /// </summary>
        public bool IsEventsEnable()
        {
            bool outVal = false;
            if (config != null)
            {
                int minLevel = GetMinLevelToUnlockEvents();
                int playerLevel = Singleton<PlayerManagerImpl>.instance.GetPlayerCurrentLevelIndex(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
                outVal = Singleton<RemoteConfigManagerImpl>.instance.EventsEnable() && config.enable && !(playerLevel < minLevel);
            }
            return outVal;
        }

        /// <summary>
        /// Downloads the event's logic JSON with the same per-frame timeout, deserialises it with
        /// Json.NET, copies its fields onto gameEvent and then awaits the level downloads, so the
        /// caller's image loading starts only after all levels are in.
        /// </summary>
        protected IEnumerator LoadRemoteEventConfig(string logicDataUrl, GameEventData gameEvent)
        {
            if (!string.IsNullOrEmpty(logicDataUrl))
            {
                WWW www = new WWW(logicDataUrl);

                var elapsedTime = 0f;
                var timedOut = false;

                while (!www.isDone)
                {
                    elapsedTime += Time.deltaTime;
                    if (elapsedTime >= ConnectionTimeout)
                    {
                        timedOut = true;
                        break;
                    }
                    else
                        yield return null;
                }

                if (!www.isDone || !string.IsNullOrEmpty(www.error) || timedOut)
                {
                    if (timedOut)
                        Debug.LogError("[" + GetType().Name + "] Unable to get remote data from " + logicDataUrl + ". Error: Connection Timeout");
                    else
                        Debug.LogError("[" + GetType().Name + "] Unable to get remote data from " + logicDataUrl + ". Error: " + www.error);
                }
                else if (!string.IsNullOrEmpty(www.text))
                {
                    string response = www.text;

                    if (!string.IsNullOrEmpty(response))
                    {
                        RemoteEventLogicData logicData = Newtonsoft.Json.JsonConvert.DeserializeObject<RemoteEventLogicData>(response);

                        if (logicData != null)
                        {
                            gameEvent.dailyChallengeData = logicData.dailyChallengeData;
                            gameEvent.dailyChallengeId = logicData.dailyChallengeId;
                            gameEvent.mapId = logicData.mapId;
                            gameEvent.recipeId = logicData.recipeId;
                            gameEvent.useCheckpoint = logicData.useCheckpoint;

                            // Levels are fetched only when the logic data lists at least one URL.
                            if (logicData.levelsUrlList != null && logicData.levelsUrlList.Count > 0)
                            {
                                yield return StartCoroutine(LoadRemoteEventLevelList(logicData.levelsUrlList, gameEvent));
                            }
                        }
                    }
                }

                yield return null;
            }
        }

        /// <summary>
        /// Fetches each level URL in list order and appends every successfully parsed LevelJson;
        /// failed or empty responses are skipped, so levelsList can be shorter than the URL list
        /// and later levels shift down, which changes what GetEventNextLevelId returns for a given
        /// streak.
        /// </summary>
        private IEnumerator LoadRemoteEventLevelList(List<string> logicDataLevelsUrlList, GameEventData gameEvent)
        {
            if (logicDataLevelsUrlList != null && logicDataLevelsUrlList.Count > 0)
            {
                foreach (var levelUrl in logicDataLevelsUrlList)
                {
                    WWW www = new WWW(levelUrl);

                    var elapsedTime = 0f;
                    var timedOut = false;

                    while (!www.isDone)
                    {
                        elapsedTime += Time.deltaTime;
                        if (elapsedTime >= ConnectionTimeout)
                        {
                            timedOut = true;
                            break;
                        }
                        else
                            yield return null;
                    }

                    if (!www.isDone || !string.IsNullOrEmpty(www.error) || timedOut)
                    {
                        if (timedOut)
                            Debug.LogError("[" + GetType().Name + "] Unable to get remote level from " + levelUrl + ". Error: Connection Timeout");
                        else
                            Debug.LogError("[" + GetType().Name + "] Unable to get remote level from " + levelUrl + ". Error: " + www.error);
                    }
                    else if (!string.IsNullOrEmpty(www.text))
                    {
                        string response = www.text;

                        if (!string.IsNullOrEmpty(response))
                        {
                            LevelJson level = Newtonsoft.Json.JsonConvert.DeserializeObject<LevelJson>(response);

                            if (level != null)
                            {
                                gameEvent.levelsList.Add(level);
                            }
                        }
                    }
                }

                yield return null;
            }
        }

        /// <summary>
        /// Clears _remoteEvents first and then takes the remote value when present, so a null
        /// answer from remote config drops any list loaded before.
        /// </summary>
        protected void syncRemoteEvents()
        {
            RemoteEventsConfigData tempDict = null;

            RemoteEventsConfigData dict = Singleton<RemoteConfigManagerImpl>.instance.GetRemoteEvents();
            _remoteEvents = tempDict;

            if (dict != null)
            {
                _remoteEvents = dict;
            }
        }

        /// <summary>
        /// Active window opens one day before startDate and closes at endDate, both bounds
        /// exclusive; either date missing gives false. Example: start at day 10 midnight and end at
        /// day 17 midnight make it active from just after day 9 midnight to just before day 17
        /// midnight.
        /// </summary>
        protected bool EventOnDate(RemoteEventsConfigData.RemoteEventConfigData remoteEvent)
        {
            bool outVal = false;
            if (!string.IsNullOrEmpty(remoteEvent.startDate) && !string.IsNullOrEmpty(remoteEvent.endDate))
            {
                DateTime actualDate = DateTime.UtcNow;
                // Convert.ToDateTime parses with the current culture and keeps the parsed time as
                // written, while the value it is compared with is UTC.
                DateTime actualStartDate = Convert.ToDateTime(remoteEvent.startDate);
                DateTime actualEndDate = Convert.ToDateTime(remoteEvent.endDate);
                DateTime beginStartDate = actualStartDate.AddDays(-1);

                if (actualDate > beginStartDate && actualDate < actualEndDate)
                {
                    outVal = true;
                }
            }

            return outVal;
        }

        /// <summary>
        /// Upcoming window lies strictly between four days and one day before startDate, whatever
        /// the names minusWeek and actualEndDate suggest. Example: start at day 10 gives true
        /// between day 6 and day 9; it ends exactly where EventOnDate's window begins, so the
        /// boundary instant belongs to neither.
        /// </summary>
        protected bool EventOnWeek(RemoteEventsConfigData.RemoteEventConfigData remoteEvent)
        {
            bool outVal = false;
            if (!string.IsNullOrEmpty(remoteEvent.startDate) && !string.IsNullOrEmpty(remoteEvent.endDate))
            {
                DateTime actualDate = DateTime.UtcNow;
                DateTime actualStartDate = Convert.ToDateTime(remoteEvent.startDate);
                DateTime minusWeek = actualStartDate.AddDays(-4);
                DateTime actualEndDate = actualStartDate.AddDays(-1);

                if (actualDate < actualEndDate && actualDate > minusWeek)
                {
                    outVal = true;
                }
            }

            return outVal;
        }

        /// <summary>
        /// Uses the player's currentStreakLevels as the index of the next level. Example: streak 2
        /// with five levels returns the third; streak 5 returns null, as does a missing player
        /// record.
        /// </summary>
        public LevelJson GetEventNextLevelId(GameEventData eventData)
        {
            LevelJson nextLevelJson = null;

            if (eventData != null)
            {
                PlayerEventData currentEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(eventData.id);

                // A map id that resolves to a map takes priority and the level comes from that
                // map's level list through LevelManagerImpl; otherwise the downloaded levelsList
                // is indexed directly.
                if (!string.IsNullOrEmpty(eventData.mapId) && Singleton<MapManagerImpl>.instance.GetMapData(eventData.mapId) != null)
                {
                    List<MapLevelData> mapLevelList = Singleton<MapManagerImpl>.instance.GetAllMapLevels(eventData.mapId);

                    if (mapLevelList != null && mapLevelList.Count > 0 && currentEvent != null)
                    {
                        if (currentEvent.currentStreakLevels < mapLevelList.Count)
                        {
                            MapLevelData nextMapLevel = mapLevelList[currentEvent.currentStreakLevels];
                            if (nextMapLevel != null)
                            {
                                nextLevelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson(nextMapLevel.levelId, true);
                            }
                        }
                    }
                }
                else
                {
                    if (eventData.levelsList != null && eventData.levelsList.Count > 0 && currentEvent != null)
                    {
                        if (currentEvent.currentStreakLevels < eventData.levelsList.Count)
                        {

                            nextLevelJson = eventData.levelsList[currentEvent.currentStreakLevels];
                        }
                    }
                }
            }


            return nextLevelJson;
        }

        /// <summary>
        /// Order matters: transient event data is replaced before currentEvent is set on the new
        /// object, and the player record is reset before the next level is computed, so the lookup
        /// sees the reset streak; the result, possibly null, becomes the current level.
        /// </summary>
        public void ResetEvent(GameEventData gameEvent)
        {
            Singleton<BlackboardImpl>.instance.transientData.events = new EventTransientData();
            Singleton<PlayerManagerImpl>.instance.ResetCurrentPlayerEvent(gameEvent.id, true);
            Singleton<BlackboardImpl>.instance.transientData.events.currentEvent = gameEvent;
            LevelJson nextLevelData = GetEventNextLevelId(gameEvent);
            Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(nextLevelData);
        }

        /// <summary>
        /// Returns a new list, empty rather than null, of raw events whose start is between four
        /// days and one day away according to EventOnWeek.
        /// </summary>
        public List<RemoteEventsConfigData.RemoteEventConfigData> GetCommingEvent()
        {
            List<RemoteEventsConfigData.RemoteEventConfigData> outList = new List<RemoteEventsConfigData.RemoteEventConfigData>();
            if (_remoteEvents != null && _remoteEvents.eventList != null && _remoteEvents.eventList.Count > 0)
            {
                foreach (var remoteEvent in _remoteEvents.eventList)
                {
                   
                    if (EventOnWeek(remoteEvent))
                    {
                        outList.Add(remoteEvent);
                    }
                }
            }

            return outList;
        }
    }
}
