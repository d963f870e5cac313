/*
 * Mission popup that builds five sections from a snapshot of player data: the big chest bar, the
 * daily reward entries, the daily mission, the video reward mission and the meta missions. The
 * meta missions reuse a fixed list of controllers that are already placed in the scene.
 * ShowActions builds every section from the _playerData loaded in LoadData. After that, static
 * events raised by the child controllers drive partial refreshes. Each refresh fetches player data
 * again and reruns the matching init method, some of them after a delay. The static
 * ChangingMissionPopUp flag is raised while a points effect or a skip refresh runs, and Close is
 * ignored while it is set. Completing the big chest plays its animation and then shows the
 * OpenReward popup; when that popup is dismissed, the chest is rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class MissionUIPopUpController : UIPopUpController
    {
        /// <summary>
        /// The init methods read only this field, so every refresh path assigns it from the player
        /// manager before calling them.
        /// </summary>
        protected Priravex.BSM.PlayerData _playerData;

        [Header("Missions")]
        public Transform missionsParent;
        public MissionUIController missionPrefab;
        public float normalMissionDelayRefresh;
        /// <summary>
        /// Slots that initMissions fills in order, one per uncollected mission. The count of this
        /// list caps how many missions are shown.
        /// </summary>
        public List<MissionUIController> cachedMissions;

        [Header("Chest")]
        public MissionBigChestUIController bigChestUIController;
        /// <summary>
        /// Marks that the chest was just opened, so that only the OpenReward dismissal that follows
        /// a chest opening rebuilds the chest.
        /// </summary>
        protected bool bigChestCollected;

        [Header("DailyRewardMission")]
        public Transform dailyMissionRewardParent;
        public DailyRewardUIController dailyMissionRewardPrefab;
        public float refreshDelay;

        [Header("DailyMissions")] 
        public MissionUIController dailyMissionUIController;

        [Header("VideoMission")] 
        public MissionVideoRewardUIController missionVideoRewardUIController;

        [Header("Fx")] 
        public Priravex.BSM.MissionPointAddedEffectController effectPrefab;
        public float timeToShowBigChestReward = 1f;
        /// <summary>
        /// The flick loop compares an int counter against this float. A value of 4 plays the
        /// collect animation 4 times, while 4.5 plays it 5 times, because i runs from 0 to 4 and 4
        /// &lt; 4.5.
        /// </summary>
        public float collectAnimationFlicks = 4;
        public float timeBeetwennFlicks = 0.25f;
        public float startBarFillDelay = 1.5f;
        public RectTransform scroll;

        /// <summary>
        /// Index of the mission last collected or skipped. It is passed to every mission SetData
        /// call. ShowActions resets it to -1, which means no such mission.
        /// </summary>
        protected int _completediIndex = -1;
        
        /// <summary>
        /// Static, so every instance shares it. While it is true, Close does nothing: the close is
        /// dropped, not queued.
        /// </summary>
        public static bool ChangingMissionPopUp { get; protected set; }

        /// <summary>
        /// Every handler subscribes to a static event. UnBindEvents must remove each one, or the
        /// static events keep calling this instance after it is gone.
        /// </summary>
        protected override void BindEvents()
        {
            base.BindEvents();
            MissionBigChestUIController.OnBigChestCompleted += OnBigChestCompleted;
            PopUpManagerImpl.OnPopUpDismissed += OnPopUpDismissed;
            MissionVideoRewardUIController.OnMissionVideoRewardShowed += OnMissionVideoRewardShowed;
            DailyRewardUIController.OnDailyRewardCollected += DailyRewardCollected;
            MissionUIController.OnDailyMissionCollected += MissionUiControllerOnOnDailyMissionCollected;
            MissionUIController.OnNormalMissionCollected += MissionUiControllerOnOnNormalMissionCollected;
            MissionUIController.OnMissionSkiped += MissionUIController_OnMissionSkiped;
            NotEnoughCoinsUIPopUpController.OnNoMoreCoinsClosed += NotEnoughCoinsUiPopUpControllerOnOnClosed;
        }
        
        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            MissionBigChestUIController.OnBigChestCompleted -= OnBigChestCompleted;
            PopUpManagerImpl.OnPopUpDismissed -= OnPopUpDismissed;
            MissionVideoRewardUIController.OnMissionVideoRewardShowed -= OnMissionVideoRewardShowed;
            DailyRewardUIController.OnDailyRewardCollected -= DailyRewardCollected;
            MissionUIController.OnDailyMissionCollected -= MissionUiControllerOnOnDailyMissionCollected;
            MissionUIController.OnNormalMissionCollected -= MissionUiControllerOnOnNormalMissionCollected;
            MissionUIController.OnMissionSkiped -= MissionUIController_OnMissionSkiped;
            NotEnoughCoinsUIPopUpController.OnNoMoreCoinsClosed -= NotEnoughCoinsUiPopUpControllerOnOnClosed;
        }

        protected override void LoadData()
        {
            base.LoadData();
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
        }

        /// <summary>
        /// _completediIndex is reset before initMissions, which passes it on. Only the daily reward
        /// parent is cleared, because those entries are newly instantiated on every show, while the
        /// mission slots are reused.
        /// </summary>
        protected override void ShowActions()
        {
            base.ShowActions();
            _completediIndex = -1;
            ResetScroll();
            cleanMissionsParent();
            initMissionChest();
            initDailyMissionReward();
            initDailyMission();
            initMissionVideoReward();
            initMissions();
        }

        protected override void setData(object data)
        {
        }

        /// <summary>
        /// This also blocks the Close(true) that follows a NotEnoughCoins close if it arrives
        /// during an effect or a skip.
        /// </summary>
        public override void Close(bool clearQueue = false)
        {
            if (!ChangingMissionPopUp)
            {
                base.Close(clearQueue);
            }
        }
        
        protected void cleanMissionsParent()
        {
            cleanDailyMissionRewardParent();
        }

        /// <summary>
        /// The child count is read once and child 0 is destroyed on each pass. DestroyImmediate
        /// detaches that child at once, so the next pass reaches the following child; with 3
        /// children, 3 passes empty the parent.
        /// </summary>
        protected void cleanNormalMissionsParent()
        {
            if (missionsParent != null && missionsParent.childCount > 0)
            {
                for (int i = missionsParent.childCount; i > 0; i--)
                {
                    DestroyImmediate(missionsParent.GetChild(0).gameObject);
                }
            }
        }

        /// <summary>
        /// Uses the same immediate destroy-first-child loop as cleanNormalMissionsParent.
        /// </summary>
        protected void cleanDailyMissionRewardParent()
        {
            if (dailyMissionRewardParent != null && dailyMissionRewardParent.childCount > 0)
            {
                for (int i = dailyMissionRewardParent.childCount; i > 0; i--)
                {
                    DestroyImmediate(dailyMissionRewardParent.GetChild(0).gameObject);
                }
            }
        }

        protected void initMissionChest()
        {
            // Missing player data or state gives an empty string, which leaves the chest
            // controller untouched. A state with no matching chest data does the same.
            var state = _playerData != null && _playerData.state != null
                ? _playerData.state.missionBigChest
                : string.Empty;
            if (!string.IsNullOrEmpty(state) && bigChestUIController != null)
            {
                if (_playerData != null)
                {
                    var data = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetMissionBigChestData(state);
                    if (data != null)
                    {
                        bigChestUIController.SetData(new MissionBigChestUIController.MissionBigChestDataUIController(
                            _playerData.state,
                            data));
                        bigChestUIController.Init(true);
                    }
                }
            }
        }

        /// <summary>
        /// isUnlocked is false on a normal show and true when rebuilding after a reward is
        /// collected.
        /// </summary>
        protected void initDailyMissionReward(bool isUnlocked = false)
        {
            if (_playerData != null && _playerData.dailyRewards != null && _playerData.dailyRewards.Count > 0 &&
                dailyMissionRewardParent != null && dailyMissionRewardPrefab != null)
            {
                // One new entry is instantiated per non-null reward. Null entries are skipped
                // without leaving a gap.
                foreach (var playerDailyRewardData in _playerData.dailyRewards)
                {
                    if (playerDailyRewardData != null)
                    {
                        var dailyRewardObject = Instantiate(dailyMissionRewardPrefab,
                            dailyMissionRewardParent);
                        dailyRewardObject.transform.position = Vector3.zero;
                        dailyRewardObject.transform.localScale = Vector3.one;
                        dailyRewardObject.gameObject.SetActive(true);
                        dailyRewardObject.SetData(playerDailyRewardData, isUnlocked);
                        dailyRewardObject.Init(true);
                    }
                }
            }
        }

        protected void initDailyMission()
        {
            if (_playerData != null && _playerData.missions != null &&
                _playerData.missions.dailyQuestMissions != null && dailyMissionUIController != null)
            {
                dailyMissionUIController.SetData(_playerData.missions.dailyQuestMissions, false);
                dailyMissionUIController.Init(true);
            }
        }

        protected void initMissionVideoReward()
        {
            if (_playerData != null &&
                missionVideoRewardUIController != null)
            {
                var missionVideoRewardData = Singleton<Priravex.BSM.VideoRewardManagerImpl>.instance
                    .GetMissionVideoRewardData();
                // Two separate checks are passed on: whether the video reward manager allows this
                // reward data, and whether the player manager allows the mission video reward. The
                // controller is activated whenever player data exists, whatever these checks
                // return.
                var canShowVideoReward =
                    Singleton<Priravex.BSM.PlayerManagerImpl>.instance.CanShowVideoRewardMission();
                missionVideoRewardUIController.gameObject.SetActive(true);
                missionVideoRewardUIController.SetData(missionVideoRewardData,
                    Singleton<Priravex.BSM.VideoRewardManagerImpl>.instance.CanShowVideoReward(
                        missionVideoRewardData), canShowVideoReward);
                missionVideoRewardUIController.Init(true);
            }
        }

        /// <summary>
        /// Walks the meta missions in order, skipping null and collected ones, and hands each
        /// remaining mission to the next cached slot. It stops once the slots run out. For example,
        /// with missions [A collected, B, C, D] and 2 slots, B gets slot 0 and C gets slot 1, and D
        /// is not shown. The slot index passed to SetData is the display position, not the position
        /// in the list.
        /// </summary>
        protected void initMissions()
        {
            if (_playerData != null && _playerData.missions != null && _playerData.missions.metaMissions != null &&
               _playerData.missions.metaMissions.Count > 0 && missionsParent != null && missionPrefab != null)
            {
                int i = 0;
                foreach (var playerMission in _playerData.missions.metaMissions)
                {
                    if (playerMission != null && !playerMission.isCollected && i < cachedMissions.Count)
                    {
                        cachedMissions[i].SetData(playerMission, false, i, _completediIndex);
                        cachedMissions[i].Init(true);
                        
                        i++;
                    }
                }
                if (i < Singleton<Priravex.BSM.MetaMissionManagerImpl>.instance.GetMaxActiveMissions())
                {
                }
            }
            else
            {
                // If there is no mission data, missions are created and this method is called
                // again, but only when the first condition now holds.
                Singleton<Priravex.BSM.MetaMissionManagerImpl>.instance.CreateNewMissions(false);
                if (_playerData != null && _playerData.missions != null && _playerData.missions.metaMissions != null &&
                    _playerData.missions.metaMissions.Count > 0 && missionsParent != null && missionPrefab != null)
                {
                    // This nested call is guarded by the same condition as the first branch, so it
                    // always takes that branch and recurses at most once.
                    initMissions();
                }
            }
        }

        /// <summary>
        /// Appends a new slot whose index equals the list count before the add, so slot indices
        /// stay equal to positions in cachedMissions.
        /// </summary>
        protected void InstantiateMissionController(Priravex.BSM.PlayerMetaMissionData playerMission)
        {
            var missionController = Instantiate(missionPrefab,
                missionsParent);
            missionController.transform.position = Vector3.zero;
            missionController.transform.localScale = Vector3.one;
            missionController.gameObject.SetActive(true);
            missionController.SetData(playerMission, false, cachedMissions.Count, _completediIndex);
            missionController.Init(true);
            cachedMissions.Add(missionController);
        }
        
        protected void refreshVideoMissions()
        {
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            initMissionVideoReward();
        }

        protected void refresBigChest()
        {
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            initMissionChest();
        }

        /// <summary>
        /// Player data is fetched at once, but the old entries are destroyed and rebuilt, now
        /// unlocked, only after refreshDelay has passed.
        /// </summary>
        IEnumerator refreshDailyRewards()
        {
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            yield return new WaitForSeconds(refreshDelay);
            cleanDailyMissionRewardParent();
            initDailyMissionReward(true);
        }

        IEnumerator refreshNormalMission()
        {
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            yield return new WaitForSeconds(normalMissionDelayRefresh);
            initMissions();
        }
        
        /// <summary>
        /// ChangingMissionPopUp is a single bool shared with PointsEffectsCoroutine, so whichever
        /// of the two ends first clears it.
        /// </summary>
        IEnumerator skipNormalMission()
        {
            ChangingMissionPopUp = true;
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            yield return new WaitForSeconds(normalMissionDelayRefresh);
            initMissions();
            ChangingMissionPopUp = false;
        }

        protected void refreshDailyMission()
        {
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
            initDailyMission();
        }

        /// <summary>
        /// The delay lets the chest open animation play before the OpenReward popup covers it.
        /// </summary>
        protected IEnumerator showRewardPopUpCoroutine(Priravex.BSM.MetaRewardResultData rewardResult)
        {
            yield return new WaitForSeconds(timeToShowBigChestReward);
            Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.OpenReward, rewardResult);
        }

        /// <summary>
        /// Returns the scroll content to its start position on every show.
        /// </summary>
        protected void ResetScroll()
        {
            if (scroll != null)
            {
                var toReturn = new Vector2(0, 0);
                scroll.anchoredPosition = toReturn;
            }
        }
        
        private void OnBigChestCompleted(Priravex.BSM.MetaRewardResultData rewardResult, int index)
        {
            bigChestCollected = true;
            bigChestUIController.PlayOpenAnimation();
            StartCoroutine(showRewardPopUpCoroutine(rewardResult));
        }

        /// <summary>
        /// Raised for every popup that is dismissed, so both the popup type and the collected flag
        /// are checked before rebuilding the chest.
        /// </summary>
        private void OnPopUpDismissed(UIPopUpController popUpController)
        {
            if(popUpController.popUpType == PopUpType.OpenReward && bigChestCollected)
            {
                bigChestCollected = false;
                refresBigChest();
            }
        }

        private void OnMissionVideoRewardShowed(int pointsToAdd, Transform initTransform)
        {
            InstantiatePointsEffects(pointsToAdd, initTransform);
            refreshVideoMissions();
        }

        private void DailyRewardCollected(int pointsToAdd, Transform initTransform)
        {
            InstantiatePointsEffects(pointsToAdd, initTransform);
            StartCoroutine(refreshDailyRewards());
        }

        /// <summary>
        /// The index is stored before the delayed refresh, so initMissions passes it to every slot.
        /// </summary>
        private void MissionUiControllerOnOnNormalMissionCollected(int pointsToAdd, Transform initTransform,
            int index)
        {
            _completediIndex = index;
            InstantiatePointsEffects(pointsToAdd, initTransform);
            StartCoroutine(refreshNormalMission());
        }

        private void MissionUiControllerOnOnDailyMissionCollected(int pointsToAdd, Transform initTransform)
        {
            InstantiatePointsEffects(pointsToAdd, initTransform);
            refreshDailyMission();
        }

        private void MissionUIController_OnMissionSkiped(int index)
        {
            _completediIndex = index;
            StartCoroutine(skipNormalMission());
        }

        private void InstantiatePointsEffects(int pointsToAdd, Transform initTransform)
        {
            StartCoroutine(PointsEffectsCoroutine(startBarFillDelay, pointsToAdd, initTransform));
        }

        /// <summary>
        /// Spawns the effect under this popup at the world position of the source, waits time
        /// seconds, plays the sound, fills the chest bar by pointsToAdd and plays the collect
        /// flicks. If effectPrefab is null, the flag is set and cleared in the same frame.
        /// </summary>
        private IEnumerator PointsEffectsCoroutine(float time, int pointsToAdd, Transform initTransform)
        {
            ChangingMissionPopUp = true;
            if (effectPrefab != null)
            {
                var effectInstance = Instantiate(effectPrefab,
                    this.transform);
                var effectTransform = effectInstance.transform;
                effectTransform.position = initTransform.position;
                effectTransform.localScale = Vector3.one;
                effectInstance.gameObject.SetActive(true);
                yield return new WaitForSeconds(time);
                Singleton<SoundManagerImpl>.instance.PlaySound("MedalsAdded");
                if (bigChestUIController != null)
                {
                    // Re-fetched here because the points have been added to the player data by
                    // now.
                    _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
                    bigChestUIController.fillBar(pointsToAdd, true);
                    for( var i = 0; i < collectAnimationFlicks; i ++)
                    {
                        bigChestUIController.PlayCollectAnimation();
                        yield return new WaitForSeconds(timeBeetwennFlicks);
                    }
                }
            }
            ChangingMissionPopUp = false;
        }
        
        /// <summary>
        /// When the not-enough-coins popup closes, this popup closes as well and clears the popup
        /// queue.
        /// </summary>
        private void NotEnoughCoinsUiPopUpControllerOnOnClosed()
        {
            Close(true);
        }
    }
}
