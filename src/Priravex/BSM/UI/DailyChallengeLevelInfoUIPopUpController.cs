/*
 * Shows the pre-level pop-up for a daily challenge level and starts that level. LoadControllers
 * resolves the level from the data given to setData, or from the blackboard's current infinite
 * level. InitControllers then fills the win-condition, booster, counter, special-offer and video
 * widgets. The play event or PlayLevel charges the selected boosters, clones the level and closes
 * the pop-up; the move into gameplay waits until changeVisibility reports the pop-up hidden, with
 * _isGoingToGameplay and cloneLevelJson as the state shared between those steps. A rewarded video
 * can grant one random unlocked booster, kept in freeBooster so checkBoostersSelected does not
 * charge for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using Priravex.BSM;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine.UI;

namespace Priravex.BSM.UI
{
    public class DailyChallengeLevelInfoUIPopUpController : UIPopUpController
    {
        /// <summary>
        /// Payload handed to setData; levelId and levelJson may be left empty, and LoadControllers
        /// fills them in from the blackboard and LevelManagerImpl.
        /// </summary>
        public class InifniteLevelInfoPopUpData
        {
            public string levelId;
            public LevelJson levelJson;
            public bool showOffer;
            public bool showVideo;
            public string videoId;

            public InifniteLevelInfoPopUpData (string levelId, LevelJson levelJson, bool showOffer, bool showVideo, string videoId)
            {
                this.levelId = levelId;
                this.levelJson = levelJson;
                this.showOffer = showOffer;
                this.showVideo = showVideo;
                this.videoId = videoId;
            }
        }

        /// <summary>
        /// Set by setData, or replaced by an empty instance in LoadControllers and CloseActions, so
        /// later steps can read its fields without checking the object itself for null.
        /// </summary>
        protected InifniteLevelInfoPopUpData data;

        public WinConditionListUIController  winConditionListUIController;
        public BoosterListUIController       boosterListUIController;
        public BoosterInfoListUIController   boosterInfoListUIController;
        public StoreSpecialOfferProductListUIController specialOfferController;
        public DailyChallengeButtonUIController dailyChallengeButton;
        public DailyChallengeLevelsCounterUIController dailyChallengeLevels;
        public Button                        videoButton;


        protected bool playCloseSound = true;
        protected bool playingVideo;
        /// <summary>
        /// Id of the booster granted by the video reward; checkBoostersSelected skips charging for
        /// it, and CloseActions clears it.
        /// </summary>
        protected string freeBooster;
        /// <summary>
        /// Copy of the level taken in PlayLevel and consumed in changeVisibility; it lives outside
        /// data because CloseActions replaces data with an empty instance.
        /// </summary>
        protected LevelJson cloneLevelJson;
        /// <summary>
        /// Raised by PlayLevel so that the next hide, rather than the close call itself, triggers
        /// the move into gameplay.
        /// </summary>
        protected bool _isGoingToGameplay;

        /// <summary>
        /// All four handlers hang on static events, so each subscription here needs its removal in
        /// UnBindEvents, or the handlers would keep firing for a closed pop-up.
        /// </summary>
        protected override void BindEvents ()
        {
            StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
			DailyChallengeButtonUIController.OnPlaySelected += OnPlaySelected;
            PopUpManagerImpl.OnPopUpShowed += OnPopUpShowed;
            VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;
        }

        protected override void UnBindEvents ()
        {
            StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
			DailyChallengeButtonUIController.OnPlaySelected -= OnPlaySelected;
            PopUpManagerImpl.OnPopUpShowed -= OnPopUpShowed;
            VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
        }

        /// <summary>
        /// Any completed purchase refreshes the booster list, since a purchase may change the
        /// booster counts shown.
        /// </summary>
        protected void StoreManagerImpl_OnPurchaseCompleted (string purchase)
        {
            Refresh();
        }

        /// <summary>
        /// Init runs at preload with whatever data setData stored, so the widgets are built before
        /// the pop-up appears.
        /// </summary>
        protected override void PreloadActions ()
        {
            base.PreloadActions ();

            Init (data, true);
        }

        protected override void OnEnable ()
        {
            base.OnEnable ();

            PlayShowSoundFx (true);
        }

        protected override void ShowActions ()
        {
            base.ShowActions ();

            Contexts.sharedInstance.gameState.ChangeInputState (false);
        }

        protected override void LoadControllers ()
        {
            base.LoadControllers ();

            // Load data
            if (data == null)
            {
                // With every field empty, the blackboard fallback below supplies the level id.
                data = new InifniteLevelInfoPopUpData (string.Empty, null, false, false, string.Empty);
            }

            // Load current level
            if (string.IsNullOrEmpty(data.levelId))
            {
                data.levelId = Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel;
            }

            // When an id is known, the level JSON is always reloaded from LevelManagerImpl,
            // replacing any levelJson passed in the data.
            if (!string.IsNullOrEmpty (data.levelId))
            {
                data.levelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson (data.levelId);
            }
        }

        protected override void InitControllers ()
        {
            base.InitControllers ();

            // Without level JSON none of the level widgets are set up, but the special offer and
            // the video button below are still configured.
            if (data.levelJson != null)
            {
                // Init win conditions
                if (winConditionListUIController != null)
                {
                    // Passes null as the second argument, where EventLevelInfoUIPopUpController
                    // passes the level JSON.
                    winConditionListUIController.SetData (data.levelJson.id, null, data.levelJson.levelConfig.winConditions);
                    winConditionListUIController.Init (true);
                }

                // Init boosters
                if (boosterListUIController != null)
                {
                    boosterListUIController.SetData ();
                    boosterListUIController.Init (true);
                }

                // Init booster info
                if (boosterInfoListUIController != null)
                {
                    boosterInfoListUIController.Init (true);
                }

                // Daily Challenge
                if (dailyChallengeButton != null) {
                    dailyChallengeButton.Init (true);
                }

                // Daily Challenge levels
                if (dailyChallengeLevels != null) {
                    dailyChallengeLevels.Init (true);
                }
            }

            // Special Offer
            if (specialOfferController != null)
            {
                // The offer area is first shown or hidden according to showOffer. Its old children
                // are destroyed before a new offer is built, so reopening the pop-up does not
                // stack offers.
                specialOfferController.gameObject.SetActive (data.showOffer);
                CleanSpecialOffer ();
                if (data.showOffer)
                {
                    // Only offers of type CYCLE placed before a level are considered.
                    List<SpecialOfferData> activeSpecialOffers = Singleton<SpecialOfferManagerImpl>.instance.GetSpecialOffersForTypeAndPlacement (Placement.PreLevel, OfferType.CYCLE);
                    InitSpecialOffers (activeSpecialOffers);
                }
            }

            // Video Reward
            if (videoButton != null) {
                // Visibility and interactability both follow showVideo; OnVideoRewardComplete
                // later turns interaction off after one reward.
                videoButton.gameObject.SetActive (data.showVideo);
                videoButton.interactable = data.showVideo;
            }
        }

        public override void Close (bool clearQueue = false)
        {
            if (playCloseSound)
            {
                PlayCloseSoundFx ();
            }

            base.Close (clearQueue);
        }

        protected override void CloseActions ()
        {
            // Clearing data, freeBooster and IsInitialized makes the next showing load the level
            // again and start with no free booster.
            data = new InifniteLevelInfoPopUpData(string.Empty, null, false, false, string.Empty);
            freeBooster = string.Empty;
            IsInitialized = false;

            base.CloseActions ();
        }

        public override void Refresh ()
        {
            base.Refresh();

            // Update boosters
            if(boosterListUIController != null)
            {
                boosterListUIController.Refresh();
            }
        }

        /// <summary>
        /// A null argument is ignored and the previous data kept; an object of any other type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        protected override void setData (object data)
        {
            if (data != null) {
                this.data = (InifniteLevelInfoPopUpData)data;           
            }
        }

        /// <summary>
        /// The base visibility change runs first. Only a hide that follows PlayLevel then sends the
        /// game mode into infinite gameplay with the cloned level, and the flag and clone are reset
        /// so later hides do nothing.
        /// </summary>
        protected override void changeVisibility (bool visible)
        {
            base.changeVisibility (visible);

            // Go to infinite gameplay
            if (_isGoingToGameplay && !visible)
            {
                _isGoingToGameplay = false;
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.GoToInfiniteGameplay (cloneLevelJson);
                cloneLevelJson = null;
            }
        }

        /// <summary>
        /// Closes only while the active scene has build index 2; in any other scene the call does
        /// nothing.
        /// </summary>
        public void ClosePopUp(bool clearQueue = false)
        {
            if (SceneManager.GetActiveScene().buildIndex == 2) 
            {
                Close(clearQueue);
            }
        }


        /// <summary>
        /// Boosters are charged without saving, a daily challenge play is recorded for the current
        /// player, analytics are tracked, and the level is cloned, all before the pop-up is closed.
        /// </summary>
        protected virtual void PlayLevel()
        {
            checkBoostersSelected (false);

            Singleton<PlayerManagerImpl>.instance.AddPlayerDailyChallengePlay(Singleton<PlayerManagerImpl>.instance.currentPlayerId, true);

            Singleton<AnalyticsManagerImpl>.instance.TrackInfiniteMode();

            // data.levelJson must be non-null here; the clone is taken before Close because
            // CloseActions discards data.
            cloneLevelJson = (LevelJson) data.levelJson.Clone();
            // Hide popup
            Close(true);

            // MetaGameMode call
            if (SceneManager.GetActiveScene().buildIndex == 2) 
            {
                // Only in scene build index 2 is the current infinite level id set to the clone's
                // id, the flag raised for changeVisibility and the game mode told a scene change
                // is under way; elsewhere no transition starts.
                Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel = cloneLevelJson.id;
                _isGoingToGameplay = true;
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.SetChangingScene();
            }
        }

        /// <summary>
        /// Removes one unit from the current player for each booster the blackboard marks as
        /// selected (butterfly, explosive, moves). A booster is skipped when the level's config
        /// already lists it or when it is the free booster from the video. Example: butterfly and
        /// moves are selected, moves came free from the video and the level lists no boosters, so
        /// only one butterfly is removed. Saves only when saveOnFinish is true and something was
        /// removed; PlayLevel passes false.
        /// </summary>
        protected void checkBoostersSelected(bool saveOnFinish = true)
        {
            bool saveRequired = false;
            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterButterfly)
            {
                BoosterData butterfly = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Butterfly);
                if (butterfly != null && !data.levelJson.levelConfig.boosters.Contains(butterfly.id))
                {
                    // Before any video reward freeBooster is empty, so the charge applies.
                    if(string.IsNullOrEmpty(freeBooster) || !freeBooster.Equals(butterfly.id))
                    {
                        Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(butterfly.id, 1, false);
                        saveRequired = true;
                    }
                }
            }

            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterExplosive)
            {
                BoosterData explosive = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Explosive);
                if(explosive != null && !data.levelJson.levelConfig.boosters.Contains(explosive.id))
                {
                    if(string.IsNullOrEmpty(freeBooster) || !freeBooster.Equals(explosive.id))
                    {
                        Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(explosive.id, 1, false);
                        saveRequired = true;
                    }
                }
            }

            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterMoves)
            {
                BoosterData moves = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Moves);
                if(moves != null && !data.levelJson.levelConfig.boosters.Contains(moves.id))
                {
                    if(string.IsNullOrEmpty(freeBooster) || !freeBooster.Equals(moves.id))
                    {
                        Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(moves.id, 1, false);
                        saveRequired = true;
                    }
                }
            }

            if (saveOnFinish && saveRequired)
            {
                Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(true);
            }
        }

        /// <summary>
        /// Keeps the offers CheckValidOffers accepts and shows only the first that CanShowOffer
        /// allows, as a one-item list. If valid offers exist but none can be shown, the active
        /// state set by the caller is left as it was.
        /// </summary>
        void InitSpecialOffers (List<SpecialOfferData> activeSpecialOfferData)
        {
            if (specialOfferController != null) {
                if (activeSpecialOfferData != null) {
                    List<SpecialOfferData> specialData = Singleton<SpecialOfferManagerImpl>.instance.CheckValidOffers (activeSpecialOfferData);
                    if (specialData != null && specialData.Count > 0) {
                        // Check if offer can be shown
                        foreach (SpecialOfferData data in specialData)
                        {
                            if (Singleton<SpecialOfferManagerImpl>.instance.CanShowOffer (data))
                            {
                                List<SpecialOfferData> showOffer = new List<SpecialOfferData> () { data };
                                specialOfferController.gameObject.SetActive (true);
                                specialOfferController.SetData (showOffer, Placement.PreLevel);
                                specialOfferController.Init (true);
                                break;
                            }
                        }
                    }
                    else {
                        specialOfferController.gameObject.SetActive (false);
                    }
                } else {
                    specialOfferController.gameObject.SetActive (false);
                }
            }
        }

        protected void CleanSpecialOffer ()
        {
            if (specialOfferController != null) {
                //Workaround to manage childs with normal for btw in the prefab
                for (int i = specialOfferController.gameObject.transform.childCount; i > 0; --i) {
                    DestroyImmediate (specialOfferController.gameObject.transform.GetChild (0).gameObject);
                }
            }
        }

        /// <summary>
        /// Does nothing when no video id was given, the video data is missing or
        /// VideoRewardManagerImpl refuses to show it; playingVideo is set only once a video has
        /// actually started.
        /// </summary>
        public void ShowVideoReward ()
        {
            if (!string.IsNullOrEmpty (data.videoId))
            {
                VideoRewardData videoData = Singleton<DataManagerImpl>.instance.GetVideoRewardData (data.videoId);
                if (videoData != null && Singleton<VideoRewardManagerImpl>.instance.CanShowVideoReward (videoData))
                {
                    Singleton<VideoRewardManagerImpl>.instance.ShowLevelInfoVideoReward (videoData);
                    playingVideo = true;
                }
            }
        }

        /// <summary>
        /// Raised by DailyChallengeButtonUIController; starts the level while this pop-up is bound.
        /// </summary>
        private void OnPlaySelected ()
        {
            PlayLevel();
        }

        /// <summary>
        /// Opening a FillLives or FillLivesVideo pop-up closes this one without clearing the queue.
        /// </summary>
        private void OnPopUpShowed (UIPopUpController popUp)
        {
            if (popUp != null) {
                if (popUp.popUpType == PopUpType.FillLives || popUp.popUpType == PopUpType.FillLivesVideo) {
                    Close(false);
                }
            }
        }

        /// <summary>
        /// Acts only on the completion of this pop-up's own video while one is playing, so
        /// completions from other placements are ignored. The button is disabled so a showing
        /// grants at most one reward.
        /// </summary>
        protected void OnVideoRewardComplete (string videoId)
        {
            if (!string.IsNullOrEmpty (videoId) && videoId.Equals (data.videoId) && playingVideo)
            {
                playingVideo = false;
                videoButton.interactable = false;
                List<string> availableBoosterList = new List<string> ();
                List<PlayerBoosterData> playerBoosters = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerBoosters ();
                if (playerBoosters != null && playerBoosters.Count > 0)
                {
                    foreach (PlayerBoosterData boosterData in playerBoosters)
                    {
                        if (boosterData.isUnlocked)
                        {
                            availableBoosterList.Add (boosterData.boosterId);
                        }
                    }
                }
                if (availableBoosterList != null && availableBoosterList.Count > 0)
                {
                    // Select a random booster
                    int boosterIndex = UnityEngine.Random.Range (0, availableBoosterList.Count);
                    // The integer Range excludes its upper bound, so with three unlocked boosters
                    // the index is 0, 1 or 2. checkBoostersSelected later skips charging for the
                    // chosen booster.
                    freeBooster = availableBoosterList[boosterIndex];
                    boosterListUIController.VideoSelect (freeBooster);
                }
            }
        }
    }
}
