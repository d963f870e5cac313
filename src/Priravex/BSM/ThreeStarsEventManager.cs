/*
 * Runs a per-player three-stars event. It loads its settings from remote config with a local
 * "default" fallback and fetches friend and all-user records. It then decides whether the current
 * player's event must be created, replaced after seven days, or completed with friends' levels.
 * Init starts both asynchronous fetches and runs CheckEvent at once; the fetch handlers set loaded
 * flags, and TryToCheckEvent reruns the check when both sides have reported, or at once when the
 * friends request fails. GenerateSelectedLevels picks levels from 35-level bands of the player's
 * progress, and GenerateSelectedFriendsLevels pairs those picks with another user who scored
 * higher.
 */
using TelleFen;
using Priravex.Common;
using GameDBLibrary;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Adds no members; it only binds Singleton to ThreeStarsEventManagerImpl.
    /// </summary>
    public class ThreeStarsEventManager : Singleton<ThreeStarsEventManagerImpl>
    {

    }

    /// <summary>
    /// Shared state: _eventConfig from Init, the two user lists filled by fetch callbacks, and two
    /// loaded flags that gate the deferred CheckEvent.
    /// </summary>
    public class ThreeStarsEventManagerImpl : Manager
    {
        public static ThreeStarsEventManagerImpl instance { get { return Singleton<ThreeStarsEventManagerImpl>.instance; } }

        /// <summary>
        /// Pairs another user with one of that user's level records, as found by
        /// GetFriendsLevelWithMoreScore.
        /// </summary>
        public class RemoteLevelSelectedData
        {
            public RemoteUserData remoteUserData;
            public PlayerLevelData remoteLevelData;

            public RemoteLevelSelectedData(RemoteUserData remoteUserData, PlayerLevelData remoteLevelData)
            {
                this.remoteUserData = remoteUserData;
                this.remoteLevelData = remoteLevelData;
            }
        }

        /// <summary>
        /// Width of one level band in SelectLevelToEvent: selection index i draws from level
        /// indices i*35 up to (i+1)*35 minus one, and the fallback band starts at 35.
        /// </summary>
        public const int LEVEL_X_MAP = 35;

        /// <summary>
        /// Remote config with the local "default" fallback; loaded in Init only while null, so it
        /// is not refreshed later.
        /// </summary>
        protected TelleFen.ThreeStarsEventConfigData _eventConfig;
        protected List<RemoteUserData> _remoteFriends;
        protected List<RemoteUserData> _allUsers;
        /// <summary>
        /// Each flag turns true once its side has reported, success or failure; TryToCheckEvent
        /// waits for both.
        /// </summary>
        protected bool remoteFriendsLoaded;
        protected bool remoteAllUsersLoaded;

        /// <summary>
        /// Subscribes to static events of IRemoteDBController; UnBindEvents must remove the same
        /// four handlers, or the static events keep referencing and calling this object.
        /// </summary>
        protected override void BindEvents()
        {
            base.BindEvents();

            IRemoteDBController.OnUsersListFetchSuccess += HandleUsersListFetchSuccess;
            IRemoteDBController.OnUsersListFetchFailed += HandleUsersListFetchFailed;

            IRemoteDBController.OnUsersFetchSuccess += HandleUsersFetchSuccess;
            IRemoteDBController.OnUsersFetchFailed += HandleUsersFetchFailed;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();

            IRemoteDBController.OnUsersListFetchSuccess -= HandleUsersListFetchSuccess;
            IRemoteDBController.OnUsersListFetchFailed -= HandleUsersListFetchFailed;

            IRemoteDBController.OnUsersFetchSuccess -= HandleUsersFetchSuccess;
            IRemoteDBController.OnUsersFetchFailed -= HandleUsersFetchFailed;
        }

        /// <summary>
        /// Resets both flags before starting the two fetches, then runs CheckEvent immediately with
        /// whatever lists are present; TryToCheckEvent repeats it once both fetches have reported.
        /// </summary>
        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);

            if (_eventConfig == null)
            {
                _eventConfig = getConfigData();
            }

            remoteFriendsLoaded = false;
            remoteAllUsersLoaded = false;

            GetAllUsers();
            GetFriends();

            CheckEvent();
        }

        /// <summary>
        /// Remote config wins; the local "default" entry is used only when remote returns null.
        /// </summary>
        protected TelleFen.ThreeStarsEventConfigData getConfigData()
        {
            TelleFen.ThreeStarsEventConfigData outData = Singleton<RemoteConfigManagerImpl>.instance.GetRemoteThreeStarsEventData();

            if (outData == null)
            {
                outData = Singleton<DataManagerImpl>.instance.GetThreeStarsEventConfigData("default");
            }

            return outData;
        }

        /// <summary>
        /// Creates or replaces the current player's event when none exists, its startTimeStamp is
        /// -1, or it started at least seven days ago; otherwise, for a logged-in player whose event
        /// has an empty selectedFriendsLevels list, only the friends levels are added.
        /// </summary>
        private void CheckEvent()
        {
            if (IsEventsEnable())
            {
                PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
                if (playerData.threeStarEvent == null || playerData.threeStarEvent.startTimeStamp == -1)
                {
                    Singleton<PlayerManagerImpl>.instance.AddOrReplaceCurrentPlayerThreeStarsEvent(true);
                }
                else
                {
                    // startTimeStamp is read as DateTime ticks. Example: a start eight days ago
                    // gives TotalDays 8 and a replacement; a start in the future gives negative
                    // seconds and keeps the event.
                    DateTime eventStartDate = new DateTime(playerData.threeStarEvent.startTimeStamp);
                    DateTime currentDate = DateTime.UtcNow;
                    TimeSpan dateDif = currentDate - eventStartDate;
                    if (dateDif.TotalSeconds > 0 && dateDif.TotalDays >= 7)
                    {
                        Singleton<PlayerManagerImpl>.instance.AddOrReplaceCurrentPlayerThreeStarsEvent(true);
                    }
                    else if (FacebookManager.instance.IsLoggedIn && playerData.threeStarEvent.selectedFriendsLevels != null && playerData.threeStarEvent.selectedFriendsLevels.Count == 0)
                    {
                        Singleton<PlayerManagerImpl>.instance.AddFriendsLevelsToCurrentEventCurrentPlayer(true);
                    }
                }
            }
        }

        /// <summary>
        /// Zero when config is missing; GetStartHours and GetMinLevelToUnlock fall back the same
        /// way.
        /// </summary>
        public int GetDurationDays()
        {
            int outLv = 0;
            if (_eventConfig != null)
            {
                outLv = _eventConfig.activeDays;
            }

            return outLv;
        }

        public int GetStartHours()
        {
            int outLv = 0;
            if (_eventConfig != null)
            {
                outLv = _eventConfig.startHour;
            }

            return outLv;
        }

        /// <summary>
        /// No remote switch is consulted here, only the local enable flag and a player level index
        /// at least minLevelToUnlock. Example: min 10 with the player at 9 gives false.
        /// </summary>
        public bool IsEventsEnable()
        {
            bool outVal = false;
            if (_eventConfig != null)
            {
                int minLevel = GetMinLevelToUnlock();
                int playerLevel = Singleton<PlayerManagerImpl>.instance.GetPlayerCurrentLevelIndex(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
                outVal = _eventConfig.enable && !(playerLevel < minLevel);
            }

            return outVal;
        }

        public int GetMinLevelToUnlock()
        {
            int outLv = 0;
            if (_eventConfig != null)
            {
                outLv = _eventConfig.minLevelToUnlock;
            }

            return outLv;
        }

        public PlayerThreeStarsEventData GetActiveThreesStarsEvent()
        {
            return Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerThreeStarsEvent();
        }

        /// <summary>
        /// Makes levelAmount picks, one per band index, then pads with the player's top-scoring
        /// levels for the missing count or until the player's levels run out. Example: levelAmount
        /// 5 with 3 successful picks adds the two highest-scoring levels. An empty level list
        /// yields an empty result.
        /// </summary>
        public List<PlayerThreeStarsEventData.ThreeStarsEventLevel> GenerateSelectedLevels(bool online = false)
        {
            List<PlayerThreeStarsEventData.ThreeStarsEventLevel> outList = new List<PlayerThreeStarsEventData.ThreeStarsEventLevel>();
            List<PlayerLevelData> playerLevelList = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevels();

            if (playerLevelList != null && playerLevelList.Count > 0)
            {
                int levelAmount = _eventConfig.levelAmount;
                int selectedLevelAmount = 0;

                for (int l = 0; l < levelAmount; l++)
                {
                    // A null pick means no fitting level was found in the band or the chosen one
                    // was already in outList; the loop moves on without retrying.
                    PlayerLevelData selectedLevel = SelectLevelToEvent(l, playerLevelList, outList, online);

                    if (selectedLevel != null)
                    {
                        PlayerThreeStarsEventData.ThreeStarsEventLevel level = new PlayerThreeStarsEventData.ThreeStarsEventLevel();
                        level.points = selectedLevel.score;
                        level.levelId = selectedLevel.levelId;
                        level.stars = selectedLevel.stars;

                        outList.Add(level);

                        selectedLevelAmount++;
                    }

                }

                if (levelAmount > selectedLevelAmount)
                {
                    List<PlayerLevelData> orderedPlayerLevelListByScore = OrderLevelByScore(playerLevelList);
                    int restLevels = levelAmount - selectedLevelAmount;
                    for (int l = 0; l < restLevels && l < orderedPlayerLevelListByScore.Count; l++)
                    {
                        PlayerThreeStarsEventData.ThreeStarsEventLevel level = new PlayerThreeStarsEventData.ThreeStarsEventLevel();
                        // Indexes the sorted list by position, so a player with fewer than
                        // restLevels levels gets no more fillers than levels.
                        level.points = orderedPlayerLevelListByScore[l].score;
                        level.levelId = orderedPlayerLevelListByScore[l].levelId;
                        level.stars = orderedPlayerLevelListByScore[l].stars;

                        outList.Add(level);
                    }
                }
            }

            return outList;
        }

        /// <summary>
        /// Runs a fresh selection in online mode, so every band asks for a level under three stars,
        /// then pairs each pick with a user who scored higher on it; picks with no such user are
        /// left out, so the result can be shorter than levelAmount.
        /// </summary>
        public List<PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel> GenerateSelectedFriendsLevels()
        {
            List<PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel> outList = new List<PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel>();
            List<PlayerThreeStarsEventData.ThreeStarsEventLevel> selectedLevelList = GenerateSelectedLevels(true);

            if (selectedLevelList != null && selectedLevelList.Count > 0)
            {
                foreach (var selectedLevel in selectedLevelList)
                {
                    RemoteLevelSelectedData remoteLevelData = GetFriendsLevelWithMoreScore(selectedLevel, outList);
                    if (remoteLevelData != null)
                    {
                        PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel level = new PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel();
                        level.friendsPoints = remoteLevelData.remoteLevelData.score;
                        level.levelId = remoteLevelData.remoteLevelData.levelId;
                        level.friendStars = remoteLevelData.remoteLevelData.stars;
                        level.friendId = remoteLevelData.remoteUserData.id;
                        level.friendTotalStars = remoteLevelData.remoteUserData.stars;

                        outList.Add(level);
                    }
                }
            }

            return outList;
        }

        /// <summary>
        /// Three passes, first match wins: unused friends, then unused users from the all-users
        /// list, then any user from that list. A level matches when its id equals the pick and its
        /// score beats the player's points. Example: player 1200 points and a friend with 1500 on
        /// that level selects that friend.
        /// </summary>
        private RemoteLevelSelectedData GetFriendsLevelWithMoreScore(PlayerThreeStarsEventData.ThreeStarsEventLevel selectedLevel, List<PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel> levelsAdded)
        {
            RemoteLevelSelectedData outLevel = null;

            if (_remoteFriends != null && _remoteFriends.Count > 0)
            {
                foreach (var friend in _remoteFriends)
                {
                    // Stops the outer loop once the inner loop has found a level.
                    if (outLevel != null)
                        break;

                    if (!IsSelectedUserId(friend.id, levelsAdded))
                    {
                        if (friend.SavedGame != null && friend.SavedGame.levels != null && friend.SavedGame.levels.Count > 0)
                        {
                            foreach (var level in friend.SavedGame.levels)
                            {
                                if (level.levelId.Equals(selectedLevel.levelId) && level.score > selectedLevel.points)
                                {
                                    RemoteLevelSelectedData remoteData = new RemoteLevelSelectedData(friend, level);

                                    outLevel = remoteData;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (outLevel == null && _allUsers != null && _allUsers.Count > 0)
            {
                foreach (var user in _allUsers)
                {
                    if (outLevel != null)
                        break;

                    if (!IsSelectedUserId(user.id, levelsAdded))
                    {
                        if (user.SavedGame != null && user.SavedGame.levels != null && user.SavedGame.levels.Count > 0)
                        {
                            foreach (var level in user.SavedGame.levels)
                            {
                                if (level.levelId.Equals(selectedLevel.levelId) && level.score > selectedLevel.points)
                                {
                                    RemoteLevelSelectedData remoteData = new RemoteLevelSelectedData(user, level);

                                    outLevel = remoteData;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Last resort ignores which users are already taken, so one user can back several
            // picks.
            if (outLevel == null && _allUsers != null && _allUsers.Count > 0)
            {
                foreach (var user in _allUsers)
                {
                    if (outLevel != null)
                        break;

                    if (user.SavedGame != null && user.SavedGame.levels != null && user.SavedGame.levels.Count > 0)
                    {
                        foreach (var level in user.SavedGame.levels)
                        {
                            if (level.levelId.Equals(selectedLevel.levelId) && level.score > selectedLevel.points)
                            {
                                RemoteLevelSelectedData remoteData = new RemoteLevelSelectedData(user, level);

                                outLevel = remoteData;
                                break;
                            }
                        }
                    }
                }
            }

            return outLevel;
        }

        /// <summary>
        /// Linear scan of friendId over the picks made so far.
        /// </summary>
        private bool IsSelectedUserId(string usedId, List<PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel> levelsAdded)
        {
            bool outVal = false;

            foreach (var level in levelsAdded)
            {
                if (level.friendId.Equals(usedId))
                {
                    outVal = true;
                    break;
                }
            }

            return outVal;
        }

        /// <summary>
        /// Picks one level from band index: starting at a random position, it walks the band once
        /// with wraparound and takes the first level without a tutorial that meets the star rule.
        /// Offline, the last index wants a three-star level and all others a level under three
        /// stars; online, every index wants under three stars.
        /// </summary>
        private PlayerLevelData SelectLevelToEvent(int index, List<PlayerLevelData> playerLevelList, List<PlayerThreeStarsEventData.ThreeStarsEventLevel> levelsAdded, bool online)
        {
            PlayerLevelData outLevel = null;

            if (playerLevelList != null && playerLevelList.Count > 0)
            {
                // maxValue is the last valid index. Example with 100 levels and index 1: band 35
                // to 70 and GetRange(35, 35) gives indices 35 to 69; with 50 levels the fallback
                // gives indices 35 to 48.
                int maxValue = playerLevelList.Count - 1;
                // Band 0 starts at the configured minLevelInclude instead of zero.
                int minLevel = index == 0 ? _eventConfig.minLevelInclude : (index * LEVEL_X_MAP);
                int maxLevel = ((index + 1) * LEVEL_X_MAP);

                // When the band runs past the player's levels it falls back to levels 35 up to the
                // last index, or from the first band's start for a player with fewer levels.
                if (minLevel > maxValue || maxLevel > maxValue)
                {
                    minLevel = maxValue < LEVEL_X_MAP ? Math.Min(_eventConfig.minLevelInclude, maxValue) : LEVEL_X_MAP;
                    maxLevel = maxValue;
                }

                // The band excludes maxLevel itself, so in the fallback the player's last level is
                // left out.
                List<PlayerLevelData> rangePlayerList = playerLevelList.GetRange(minLevel, maxLevel - minLevel);
                PlayerLevelData finalLevel = null;
                // Random.Range with int bounds excludes the upper bound, so the start is drawn
                // from 0 to Count minus two.
                int actualLevelIndex = UnityEngine.Random.Range(0, rangePlayerList.Count - 1);

                for (int i = 0; i < rangePlayerList.Count; i++)
                {
                    PlayerLevelData actualLevel = rangePlayerList[actualLevelIndex];
                    if (Singleton<LevelTutorialManagerImpl>.instance.GetLevelTutorial(actualLevel.levelId) == null)
                    {
                        if (index < _eventConfig.levelAmount - 1 || online)
                        {
                            if (actualLevel.stars < 3)
                            {
                                finalLevel = actualLevel;
                                break;
                            }
                        }
                        else
                        {
                            if (actualLevel.stars == 3)
                            {
                                finalLevel = actualLevel;
                                break;
                            }
                        }
                    }

                    actualLevelIndex++;
                    if (actualLevelIndex > rangePlayerList.Count - 1)
                    {
                        actualLevelIndex = 0;
                    }
                }

                // Duplicate check against picks already made; a duplicate returns null instead of
                // trying another level.
                if (finalLevel != null)
                {
                    bool alreadyAdded = false;
                    foreach (var addedLevel in levelsAdded)
                    {
                        alreadyAdded = addedLevel.levelId.Equals(finalLevel.levelId);
                        if (alreadyAdded)
                            break;
                    }
                    if (!alreadyAdded)
                        outLevel = finalLevel;
                }
            }

            return outLevel;
        }

        /// <summary>
        /// Returns a new list sorted by score, highest first, leaving the caller's list in its
        /// order; OrderByDescending is stable, so equal scores keep their original order.
        /// </summary>
        private List<PlayerLevelData> OrderLevelByScore(List<PlayerLevelData> playerLevelList)
        {
            List<PlayerLevelData> outList = new List<PlayerLevelData>();
            outList = playerLevelList.OrderByDescending(o => o.score).ToList();

            return outList;
        }

        /// <summary>
        /// The result comes back through callbacks: success hands the friends to
        /// HandleGetFriendsSuccess, failure forces the event check.
        /// </summary>
        protected virtual void GetFriends()
        {
            FacebookManager.instance.GetFriends((friends) =>
           {
               HandleGetFriendsSuccess(friends);
           },
           () =>
           {
               HandleGetFriendsError();
           });
        }

        /// <summary>
        /// Results arrive through the bound IRemoteDBController events, not as a return value.
        /// </summary>
        protected virtual void GetAllUsers()
        {
            Singleton<RemoteDBManagerImpl>.instance.FetchAllUsers(100);
        }

        /// <summary>
        /// Runs CheckEvent once both sides have reported, or at once when forced; every callback
        /// calls this, so CheckEvent can run more than once per Init.
        /// </summary>
        protected void TryToCheckEvent(bool forceCheck)
        {
            if ((remoteFriendsLoaded && remoteAllUsersLoaded) || forceCheck)
            {
                CheckEvent();
            }
        }

        /// <summary>
        /// Collects the friends' ids and fetches their records; with no friends it only marks the
        /// friends side done and clears _remoteFriends, without running the check itself.
        /// </summary>
        private void HandleGetFriendsSuccess(List<FBUser> friends)
        {
            var friendsIds = new List<string>();
            foreach (var friend in friends)
            {
                friendsIds.Add(friend.id);
            }

            if (friendsIds.Count > 0)
            {
                Singleton<RemoteDBManagerImpl>.instance.FetchUsers(friendsIds);
            }
            else
            {
                remoteFriendsLoaded = true;
                _remoteFriends = null;
            }
        }

        /// <summary>
        /// A failed friends request forces the check at once, without waiting for the all-users
        /// fetch and without setting remoteFriendsLoaded.
        /// </summary>
        private void HandleGetFriendsError()
        {
            TryToCheckEvent(true);
        }

        protected void HandleUsersFetchSuccess(List<RemoteUserData> users)
        {
            // The list fetch (FetchAllUsers) answers here and the per-id fetch of the friends in
            // HandleUsersListFetchSuccess.
            _allUsers = users;
            remoteAllUsersLoaded = true;
            TryToCheckEvent(false);
        }

        protected void HandleUsersListFetchSuccess(List<RemoteUserData> users)
        {
            // Stores the user records fetched for the friends' ids and marks that side done.
            _remoteFriends = users;
            remoteFriendsLoaded = true;
            TryToCheckEvent(false);
        }

        protected void HandleUsersFetchFailed()
        {
            // Failure still marks the all-users side done, so the check can proceed with whatever
            // _allUsers holds, possibly null.
            remoteAllUsersLoaded = true;
            TryToCheckEvent(false);
        }

        protected void HandleUsersListFetchFailed()
        {
            // Failure still marks the friends side done, so the check can proceed with whatever
            // _remoteFriends holds, possibly null.
            remoteFriendsLoaded = true;
            TryToCheckEvent(false);
        }
    }
}
