/*
 * Drives one mission card. SetData stores the player's mission record, the card's slot index and
 * the index of a just-completed slot. Refresh then looks up the mission definition and its
 * matching tier to fill the texts, progress bar, skip price and animator state. ClaimReward and
 * Skip are button handlers: they change the player's points, coins and mission state, animate the
 * card out, and raise the static callbacks after delays in coroutines. Events from
 * PlayerDailyMissionChecker push remaining seconds into the two timers and run Refresh again.
 * Refresh draws nothing until SetData has supplied a record.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using Priravex.BSM;
using TelleFen;
using ZalvaNex;
using TMPro;
using UnityEngine.SceneManagement;

namespace Priravex.Common.UI
{
	public class MissionUIController : UIController 
	{
		/// <summary>
		/// Animator trigger names for the card states that Refresh and ClaimReward choose between.
		/// </summary>
		public const string CLAIM_TRIGGER = "claim";
		public const string IDLE_TRIGGER = "idle";
		public const string COMPLETED_TRIGGER = "completed";
		
        /// <summary>
        /// Trigger names for the waiting state and the slide in/out animations used by Refresh and
        /// the coroutines.
        /// </summary>
        public const string WAITING_TRIGGER = "waiting";
        public const string IN_TRIGGER = "in";
        public const string OUT_TRIGGER = "out";

        /// <summary>
        /// These are plain static delegate fields, so any code can assign or invoke them, and a
        /// listener receives calls from every card instance.
        /// </summary>
        public static Action<int> OnMissionSkiped;
        public static Action<int, Transform, int> OnNormalMissionCollected;
        public static Action<int, Transform> OnDailyMissionCollected;
        /// <summary>
        /// The flag is true when raised from ClaimCoroutine for a skippable tier and false when
        /// raised directly by ClaimReward for a non-skippable tier; the int is the card's slot
        /// index.
        /// </summary>
        public static event Action<bool, int> OnMissionCollected;
		
		public TextMeshProUGUI titleText;
		public TextMeshProUGUI descriptionText;
		public TextMeshProUGUI progressionText;
        public TextMeshProUGUI missionsPoints;
		public Image progresionBarImage;
		public Image misionImage;
		
		public TimerUIController missionTimer;
        public TimerUIController waitingTimer;

		public GameObject counterContent;
        public GameObject rewardContent;
		
		public Button skipButton;
		public GameObject collectButton;
        public GameObject freeSkipButton;
		public TextMeshProUGUI price;

        public MissionPointAddedEffectController missionPointAddedEffectController;
        public Animator animator;
        public Button claimButton;
        public GameObject dailyMissionCompletedContent;
        public string inTrigger = IN_TRIGGER;
        public string ourTrigger = OUT_TRIGGER;
        public string completedTrigger = COMPLETED_TRIGGER;

        /// <summary>
        /// The card's mission record, or null until SetData runs. Refresh, ClaimReward and Skip do
        /// nothing while it is null.
        /// </summary>
        protected PlayerMetaMissionData data;
		protected bool isInitialMission;
        /// <summary>
        /// completedIndex of -1 means no slot was just completed. When it equals index, Refresh
        /// plays the IN trigger instead of IDLE.
        /// </summary>
        protected int index;
        protected int completedIndex = -1;

		#region MonoBehaviour callbacks
		#endregion
		
		#region BaseEvents
		/// <summary>
		/// Subscribes to the three static daily-mission timer events. UnBindEvents removes the same
		/// three handlers so that a destroyed card is not called.
		/// </summary>
		protected override void BindEvents ()
		{
			base.BindEvents ();

            PlayerDailyMissionChecker.OnPlayerDailyMissionTimerChange += OnPlayerDailyMissionTimerChange;
            PlayerDailyMissionChecker.OnPlayerNextDailyMissionTimerChange += OnPlayerNextDailyMissionTimerChange;
            PlayerDailyMissionChecker.OnPlayerDailyMissionTimerReset += OnPlayerDailyMissionTimerReset;
		}
		
		protected override void UnBindEvents ()
		{
            base.UnBindEvents ();

            PlayerDailyMissionChecker.OnPlayerDailyMissionTimerChange -= OnPlayerDailyMissionTimerChange;
            PlayerDailyMissionChecker.OnPlayerNextDailyMissionTimerChange -= OnPlayerNextDailyMissionTimerChange;
            PlayerDailyMissionChecker.OnPlayerDailyMissionTimerReset -= OnPlayerDailyMissionTimerReset;
		}
		#endregion
		
		#region BaseController
        /// <summary>
        /// Resets both timers to zero seconds before the first Refresh, so stale values are not
        /// shown until a checker event supplies real times.
        /// </summary>
        protected override void InitControllers ()
        {
            base.InitControllers ();
            
            if(claimButton != null)
            {
                claimButton.interactable = true;
            }
            
            if(missionTimer != null)
            {
                missionTimer.SetData(0);
                missionTimer.Init(true);
            }
            
            if(waitingTimer != null)
            {
                waitingTimer.SetData(0);
                waitingTimer.Init(true);
            }

            if(claimButton != null)
            {
                claimButton.interactable = true;
            }

            if(skipButton != null)
            {
                skipButton.interactable = true;
            }

            Refresh();
        }
        
        /// <summary>
        /// Falls back to an Animator on the same GameObject when none is assigned in the inspector.
        /// </summary>
        protected override void InitActions(bool forceInit)
        {
            base.InitActions(forceInit);

            if(animator == null)
            {
                animator = GetComponent<Animator>();
            }
        }
        #endregion

        #region LoadControllers
        #endregion

        #region Refresh
        /// <summary>
        /// Redraws the whole card from data. If the mission definition or a tier matching
        /// data.tierId is not found, nothing below is touched.
        /// </summary>
        public override void Refresh ()
        {
            base.Refresh ();
			
			if(data != null)
			{
				MetaMissionData meta = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(data.id);
				MissionTierData tier = null;
				
				if(meta != null)
				{
					foreach(MissionTierData m in meta.missionTiers)
					{
						if(m.id.Equals(data.tierId))
						{
							tier = m;
							break;
						}
					}
				}
				
				if(tier != null)
				{
					int maxGoal = 0;
					
					// Reach-points missions count as a single-step goal. Every other category
					// takes the first token's amount as the goal, so an amount of 10 gives a goal
					// of 10.
					if(meta.categoryId.Equals(MissionCategorySchema.KeyReachPoints))
					{
                        maxGoal = 1;
                    }
					else
                    {
                        maxGoal = (int)tier.missionTokens[0].amount;
                    }
					
					if(descriptionText != null)
					{
						string desc = string.Empty;
						
						// Reach-level missions fill the localized description with the game name
						// of the level to unlock; all other categories fill it with the token
						// amount.
						if(meta.categoryId.Equals(MissionCategorySchema.KeyReachLevel))
						{
							LevelData levelModel = Singleton<LevelManagerImpl>.instance.GetLevelData(meta.levelToUnlock);
							desc = levelModel.gameName;
						}
						else
						{
							desc = tier.missionTokens[0].amount.ToString();
						} 
						
						descriptionText.text =Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey(tier.description, desc);
					}
					
					if(misionImage != null && tier.thumbnail != null)
					{
						misionImage.overrideSprite = Singleton<SpriteProviderImpl>.instance.GetAtlasSprite(tier.thumbnail.atlas.id, tier.thumbnail.id);
					}
					
					if(freeSkipButton != null && skipButton != null && price != null)
					{
						int missionsSkipped = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().missionsSkipped;
						
						// The paid skip button and its price appear only after at least one skip
						// has been used. With a count of zero, the free skip button is shown
						// instead.
						if(missionsSkipped > 0)
						{
							skipButton.gameObject.SetActive(true);
							freeSkipButton.SetActive(false);
							
							price.text = GetSkippedPrice().ToString();
						}
						else
						{
							skipButton.gameObject.SetActive(false);
							freeSkipButton.SetActive(true);
						}
					}
					
					if(progressionText != null && progresionBarImage != null)
					{
						// Progress is clamped to the goal. For example, a progression of 12
						// against a goal of 10 shows "10/10" and a fill of 1. Because current is a
						// float, the fill is a fractional division.
						float current = (data.tokenProgression > maxGoal) ? maxGoal : data.tokenProgression;
						
						progressionText.text = current + "/" + maxGoal;
                        progresionBarImage.fillAmount = current / maxGoal;
						
						bool isCompleted;
						
						if(meta.categoryId.Equals(MissionCategorySchema.KeyReachPoints))
						{
							// For reach-points missions the clamped value can only reach 1, so
							// completion means progression of at least 1.
							isCompleted = current.Equals(1f);
						}
						else
						{
							// Other categories count as complete only when progress equals the
							// token amount and a pending reward exists.
							isCompleted = current.Equals(tier.missionTokens[0].amount) && data != null && data.pendingReward != null;
						}
						
						if(titleText != null)
						{
                            // A completed non-skippable tier shows the "new mission in" label
                            // instead of the tier name while the waiting timer counts down.
                            if(isCompleted && !tier.isSkippable)
                            {
                                titleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey("LABELTEXT_MISSIONS_NEWMISSIONIN");
                            }
                            else
                            {
                                titleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(tier.name);
                            }
						}
						
						// Completed and already collected plays WAITING and shows the reward and
						// daily-completed content. Completed but not collected plays CLAIM. Not
						// completed plays IN for the just-completed slot and IDLE otherwise.
						if(isCompleted)
						{
                            if(data.isCollected)
                            {
                                if(animator != null)
                                {
                                    animator.SetTrigger(WAITING_TRIGGER);
                                }
                                
                                if(rewardContent != null)
                                {
								    rewardContent.SetActive(true);
                                }
                                
                                if(dailyMissionCompletedContent != null)
                                {
                                    dailyMissionCompletedContent.SetActive(true);
                                }
                            }
                            else if(animator != null)
                            {
                                animator.SetTrigger(CLAIM_TRIGGER);
                            }
						}
						else if(animator != null)
						{
                            if(completedIndex != -1 && completedIndex.Equals(index))
                            {
                                animator.SetTrigger(IN_TRIGGER);
                            }
                            else
                            {
                                animator.SetTrigger(IDLE_TRIGGER);
                            }
						}
						
						if(collectButton != null)
						{
							collectButton.SetActive(isCompleted);
						}
						
						if(counterContent != null)
						{
							counterContent.SetActive(!isCompleted);
						}
					}
					
					// When a mission timer exists, this overrides the visibility set just above:
					// the counter is shown only for tiers whose timeToAccomplish is -1.
					if(missionTimer != null && counterContent != null)
					{
						counterContent.SetActive(tier.timeToAccomplish == -1);
					}
                    
                    if(missionsPoints != null)
					{
						missionsPoints.text = "+" + tier.missionPoints;
					}
					
					if(missionTimer != null)
					{
                        missionTimer.Refresh();					
                    }
                    
                    if(waitingTimer != null)
					{
                        waitingTimer.Refresh();
					}
				}
			}
        }
        #endregion
        
        /// <summary>
        /// Only stores values. The caller must run Refresh or Init afterwards to redraw the card.
        /// </summary>
        public void SetData(PlayerMetaMissionData data, bool isInitialMission, int index = -1, int completedIndex = -1)
        {
            this.data = data;
            this.isInitialMission = isInitialMission;
            this.index = index;
            this.completedIndex = completedIndex;
        }

        /// <summary>
        /// Ignored while the mission pop-up is switching missions. The claim button stays disabled
        /// on the non-skippable path until InitControllers makes it interactable again.
        /// </summary>
        public void ClaimReward()
        {
            if(data != null && !MissionUIPopUpController.ChangingMissionPopUp)
			{
                if(claimButton != null)
                {
                    claimButton.interactable = false;
                }
                
                if(animator != null)
                {
                    animator.SetTrigger(COMPLETED_TRIGGER);
                }

                if(Singleton<AnalyticsManagerImpl>.instance != null)
                {
                    Singleton<AnalyticsManagerImpl>.instance.TrackAchievementEnd(data.id);
                }
                
                MetaMissionData m = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(data.id);
                
                if(m != null)
                {
                    // Points come from the tier found by data.tierId, falling back to the first
                    // tier when none matches.
                    MissionTierData tier = m.missionTiers[0];
                    foreach(MissionTierData t in m.missionTiers)
                    {
                        if(t.id.Equals(data.tierId))
                        {
                            tier = t;
                            break;
                        }
                    }
                    // Points are added and the mission is marked collected before branching. Both
                    // branches then reach the save below.
                    Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerMissionsPoints(tier.missionPoints);
                    Singleton<PlayerManagerImpl>.instance.CollectMetaMission(data.id);

                    int points = tier.missionPoints;
                   
                    // A skippable tier resets its slot at once and announces the collection
                    // through the delayed coroutine. A non-skippable tier raises its events right
                    // away and stays on the card.
                    if(tier.isSkippable)
                    {
                        Singleton<MetaMissionManagerImpl>.instance.ResetMission(data.id, index);
                        StartCoroutine(ClaimCoroutine(0.5f, points));
                    }
                    else
                    {
                        if(OnMissionCollected != null)
                        {
                            OnMissionCollected(false, index);
                        }
                        
                        if(OnDailyMissionCollected != null)
                        {
                            OnDailyMissionCollected(points, transform);
                        }
                    }
                    
                    Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(true);
                }
            }
        }
        
        /// <summary>
        /// Locks both buttons and plays OUT. With skipTime 0.5, the collected events fire at 0.5 s
        /// and the buttons unlock at 1.0 s. The points value is fixed when ClaimReward starts the
        /// coroutine.
        /// </summary>
        protected IEnumerator ClaimCoroutine(float skipTime, int points)
        {
            if(claimButton != null)
                {
                    claimButton.interactable = false;
                }
                
                if(skipButton != null)
                {
                    skipButton.interactable = false;
                }
                
                if(animator != null)
                {
                    animator.SetTrigger(OUT_TRIGGER);
                }
                
                yield return new WaitForSeconds (skipTime);
                
                if(OnMissionCollected != null)
                {
                    OnMissionCollected(true, index);
                }
                
                if(OnNormalMissionCollected != null)
                {
                    OnNormalMissionCollected(points, transform, index);
                }
                
                yield return new WaitForSeconds (skipTime);
                
                if(claimButton != null)
                {
                    claimButton.interactable = true;
                }
                
                if(skipButton != null)
                {
                    skipButton.interactable = true;
                }
        }
        
        /// <summary>
        /// Charges the current skip price in soft coins and runs the skip animation. When the
        /// balance is below the price, only the not-enough-money pop-up is shown.
        /// </summary>
        public void Skip()
        {
            if(data != null && !MissionUIPopUpController.ChangingMissionPopUp)
			{
                int price = GetSkippedPrice();
                
                if(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().softCoins >= price)
                {
                    Singleton<PlayerManagerImpl>.instance.AddMoneyToCurrentPlayer(-price, 0);
                    StartCoroutine(SkipCoroutine(0.5f));
                    
                    if(Singleton<AnalyticsManagerImpl>.instance != null)
                    {
                        Singleton<AnalyticsManagerImpl>.instance.TrackAchievementSkip(data.id);
                    }
                }
                else
                {
                    Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.NOT_ENOUGH_MONEY);
                }
            }
        }

        /// <summary>
        /// Waits once for the given delay and then calls Refresh a single time.
        /// </summary>
        protected IEnumerator RefreshCoroutine (float refreshRateInSeconds)
		{
			yield return new WaitForSeconds(refreshRateInSeconds);
			
			Refresh();
		}
		
		/// <summary>
		/// Locks both buttons, counts the skip, resets the mission slot and plays OUT.
		/// OnMissionSkiped fires after skipTime, and the buttons unlock after a second skipTime.
		/// </summary>
		protected IEnumerator SkipCoroutine (float skipTime)
		{
			if(skipButton != null)
			{
                skipButton.interactable = false;
            }
            
            if(claimButton != null)
			{
                claimButton.interactable = false;
            }

			// The count rises before the next GetSkippedPrice call, so the following skip reads
			// the next step of the price slide.
			Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().missionsSkipped++;
			Singleton<MetaMissionManagerImpl>.instance.ResetMission(data.id, index);
            
            if(animator != null)
			{
                animator.SetTrigger(OUT_TRIGGER);
            }
			yield return new WaitForSeconds (skipTime);
			
			if(OnMissionSkiped != null)
			{
				OnMissionSkiped(index);
			}
			
			yield return new WaitForSeconds (skipTime);
            
            if(skipButton != null)
            {
                skipButton.interactable = true;
            }
            
            if(claimButton != null)
            {
                claimButton.interactable = true;
            }
		}
		
		/// <summary>
		/// Indexes the reroll price slide by the number of skips used, clamped to the last entry.
		/// With a slide of [0, 50, 100], counts 0 and 1 give 0 and 50, and any count of 2 or more
		/// gives 100. A null or empty slide gives 0.
		/// </summary>
		public int GetSkippedPrice()
		{
			int price = 0;
			
			int missionsSkipped = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().missionsSkipped;
			
			List<int> priceSlide = Singleton<MetaMissionManagerImpl>.instance.GetRerollProcess();
			
			if(priceSlide != null && priceSlide.Count > 0)
			{
				if(missionsSkipped < priceSlide.Count - 1)
				{
					price = priceSlide[missionsSkipped];
				}
				else
				{
					price = priceSlide[priceSlide.Count - 1];
				}
			}

			return price;
		}
        
        public void PlayButtonForwardSound()
        {
            Singleton<SoundManagerImpl>.instance.PlayClickSound();
        }

        /// <summary>
        /// Reports the action with the active scene name, this GameObject's name and the subtype
        /// "Button". Nothing is sent when no analytics instance exists.
        /// </summary>
        public void TrackUIButtonIteraction(string action)
        {
            if(Singleton<AnalyticsManagerImpl>.instance != null)
            {
                string scene = SceneManager.GetActiveScene().name;
                string origin = gameObject.name;
                string subType = "Button";
                Singleton<AnalyticsManagerImpl>.instance.TrackUIInteraction(action, scene, origin, subType);
            }
        }

        /// <summary>
        /// The checker has already made the new daily quest, so a timer reset only refreshes the
        /// card: no coins are charged and no mission is skipped.
        /// </summary>
        void OnPlayerDailyMissionTimerReset (PlayerData obj)
        {
            Refresh();
        }

        /// <summary>
        /// Pushes the remaining mission time in seconds into missionTimer and redraws. Without a
        /// missionTimer the event is ignored.
        /// </summary>
        void OnPlayerDailyMissionTimerChange (PlayerData arg1, TimeSpan time)
        {
            if(missionTimer != null)
            {
                missionTimer.SetData(time.TotalSeconds);
                Refresh();
            }
        }

        /// <summary>
        /// Same as the mission timer handler, but for the wait until the next daily mission.
        /// </summary>
        void OnPlayerNextDailyMissionTimerChange (PlayerData playerData, TimeSpan time)
        {
            if(waitingTimer != null)
            {
                waitingTimer.SetData(time.TotalSeconds);
                Refresh();
            }
        }
	}
}
