/*
 * Shows a mission big chest with its name, image and point progress, and animates points being
 * added toward the chest's unlock threshold. fillBar is the entry point: it derives the starting
 * total from the player's current points minus the points just added, then either sets the text
 * and bar at once or lets Update count up over addPointsAnimationTime. Once the player's points
 * reach the threshold, claimReward applies a random reward for the chest's tier, and Update raises
 * OnBigChestCompleted with that result and the chest index after both animations finish.
 */
using TelleFen;

using Priravex.BSM;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random=UnityEngine.Random;

namespace Priravex.Common.UI
{
    public class MissionBigChestUIController : UIController
    {
        protected const string REWARD_TEXT_KEY = "LABELTEXT_REWARD";
        protected const string COLLECT_ANIMATOR = "collect";
        protected const string OPEN_ANIMATOR = "open";

        protected const string PROGRESSION_FORMAT = "{0}/{1}";

        /// <summary>
        /// Raised from Update once per claimed reward, with the reward result and the chest's
        /// index.
        /// </summary>
        public static System.Action<MetaRewardResultData, int> OnBigChestCompleted;

        /// <summary>
        /// Pairs the player's state with the chest definition; Refresh does nothing unless both are
        /// present.
        /// </summary>
        public class MissionBigChestDataUIController
        {
            public PlayerStateData playerState;
            public MissionBigChestData chestData;
            public MissionBigChestDataUIController(PlayerStateData playerState, MissionBigChestData chestData)
            {
                this.playerState = playerState;
                this.chestData = chestData;
            }
        }
        protected MissionBigChestDataUIController _data;

        public TextMeshProUGUI chestNameText;
        public ThumbnailUIController chestImage;

        public TextMeshProUGUI progressionText;
        public Image progressionFillBar;


        protected MetaRewardResultData rewardResult;
        protected bool showReward;
        /// <summary>
        /// Each animated fillBar call sets both flags; the points counter ends on its own timer,
        /// and the bar ends once it catches up to finalFillAmount.
        /// </summary>
        protected bool fillBarAnimation;
        protected float currentFillAmount;
        protected float finalFillAmount;

        protected bool addPointsAnimation;
        protected int currentMissionPoints;
        protected int initialMissionPoints;
        protected int finalPoints;


        public float addPointsAnimationTime = 1f;
        protected int pointsToAdd;
        protected float currentAddPointsTime;
        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_data != null && _data.chestData != null && _data.playerState != null)
            {
                if (chestNameText != null)
                {
                    // An empty gameName falls back to the generic reward key; either way the value
                    // is looked up as a localization key.
                    string chestText = !string.IsNullOrEmpty(_data.chestData.gameName) ? _data.chestData.gameName : REWARD_TEXT_KEY;
                    chestNameText.text = LocalizationManagerImpl.instance.GetTextValueByKey(chestText);
                }

                if (chestImage != null && _data.chestData.thumbnail != null)
                {
                    chestImage.SetData(_data.chestData.thumbnail);
                    chestImage.Init(true);
                }

                fillBar(0, false);               
            }
        }
        void Update()
        {
            if(fillBarAnimation || addPointsAnimation){
                
                currentAddPointsTime += Time.deltaTime;                                  
                
                // Progress through the count-up, e.g. 0.25s into a 1s animation gives 0.25; it
                // passes 1 on the last frame, which the else branch handles.
                float percent = currentAddPointsTime / addPointsAnimationTime; //0 to 1

                if(addPointsAnimation){

                    // The text is written before the counter advances, so it shows the previous
                    // frame's value until the final branch writes finalPoints.
                    progressionText.text = string.Format(PROGRESSION_FORMAT, currentMissionPoints, _data.chestData.pointsToUnlock);   

                    if(currentAddPointsTime <= addPointsAnimationTime){                            
                        // With initial 40, pointsToAdd 20 and percent 0.5 this gives 40 + 10 = 50;
                        // flooring keeps the counter from showing the target before time runs out.
                        currentMissionPoints = initialMissionPoints + Mathf.FloorToInt(pointsToAdd * percent);
                                            
                    }
                    else{
                        //Force final points
                        currentMissionPoints = finalPoints;
                        progressionText.text = string.Format(PROGRESSION_FORMAT, finalPoints, _data.chestData.pointsToUnlock);                                      
                        addPointsAnimation = false;
                        currentAddPointsTime = 0f;
                    }
                }

                if(fillBarAnimation){                    
                    // The bar follows the counter rather than time, so with pointsToUnlock 100 and
                    // the counter at 50 it shows 0.5.
                    currentFillAmount = (float)currentMissionPoints / (float)_data.chestData.pointsToUnlock;                         
                    progressionFillBar.fillAmount = currentFillAmount;
                    
                    // Clamps the last step to the exact target; if no points were added, the first
                    // frame already meets it and the bar stops.
                    if(currentFillAmount >= finalFillAmount){
                        progressionFillBar.fillAmount = finalFillAmount;
                        fillBarAnimation = false;                                                
                    }
                }           
            }          

            // Runs only after both animations are off, so the completion event fires after the bar
            // visibly fills; clearing showReward makes it fire once.
            if(!fillBarAnimation && !addPointsAnimation && showReward && rewardResult != null && !string.IsNullOrEmpty(rewardResult.rewardId)){
                if (OnBigChestCompleted != null)
                {                
                    OnBigChestCompleted(rewardResult, _data.chestData.index);
                }
                showReward = false;
                rewardResult = new MetaRewardResultData();
            }
        }

        public void SetData(MissionBigChestDataUIController data)
        {
            if (data != null)
            {
                _data = data;
            }
        }

        /// <summary>
        /// Both totals come from the player's saved state, which is expected to already include
        /// pointsAdded: with 60 saved and 20 added, the animation runs from 40 to 60.
        /// </summary>
        public void fillBar(int pointsAdded, bool showAnimation){      

            pointsToAdd = pointsAdded;   
            int current = PlayerManagerImpl.instance.GetCurrentPlayerState().missionPoints;
            
            currentMissionPoints = current - pointsToAdd;
            initialMissionPoints = currentMissionPoints;
            finalPoints = PlayerManagerImpl.instance.GetCurrentPlayerState().missionPoints;
            if (progressionText != null && progressionFillBar != null)
            {                                               
                if(showAnimation){
                    //fill bar with animation                    
                    addPointsAnimation = true;
                    finalFillAmount = (float)finalPoints/(float)_data.chestData.pointsToUnlock;
                    
                    fillBarAnimation = true;

                }
                else{
                    //Just set values
                    progressionText.text = string.Format(PROGRESSION_FORMAT, currentMissionPoints, _data.chestData.pointsToUnlock);                
                    currentFillAmount = (float)_data.playerState.missionPoints / (float)_data.chestData.pointsToUnlock;
                    progressionFillBar.fillAmount = currentFillAmount;                                       
                }                
            }

            // The claim is checked on every call, animated or not, so reaching the threshold
            // grants a reward as soon as the bar is set up.
            if (finalPoints >= _data.chestData.pointsToUnlock)
            {
                claimReward();
            }
        }

        protected void claimReward()
        {
            if (_data.chestData != null)
            {
                var chestRewards = MetaRewardManagerImpl.instance.GetMetaRewardsData(MetaRewardSystem.Quest, -1, getBigChestType());
                if (chestRewards != null && chestRewards.Count > 0)
                {
                    // UnityEngine's integer Range excludes its upper bound, so any index from 0 to
                    // Count - 1 can be drawn.
                    var selectedRewardIndex = Random.Range(0, chestRewards.Count);
                    var reward = chestRewards[selectedRewardIndex];
                    if (reward != null && !string.IsNullOrEmpty(reward.id))
                    {
                        //Save reward result, the completion event is raised from update
                        rewardResult = MetaRewardManagerImpl.instance.ApplyMetaReward(reward.id, false);                         
                        AnalyticsManagerImpl.instance.TrackRewardCollected(rewardResult, "MissionBigChest");                                              
                        MetaRewardManagerImpl.instance.AddNewBigChestToPlayer(true);                        
                        showReward = true;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the chest's reward tier id to the matching big-chest reward type; an unknown tier
        /// yields None.
        /// </summary>
        protected MetaRewardType getBigChestType()
        {
            var tier = _data.chestData.rewardTier;
            return (tier.id.Equals(ZalvaNex.TierSchema.KeyTier01)) ? MetaRewardType.BigChestTier01 :
                (tier.id.Equals(ZalvaNex.TierSchema.KeyTier02)) ? MetaRewardType.BigChestTier02 :
                (tier.id.Equals(ZalvaNex.TierSchema.KeyTier03)) ? MetaRewardType.BigChestTier03 : MetaRewardType.None;
        }

        /// <summary>
        /// Triggers the collect animation on an Animator on this same object; without one the call
        /// does nothing.
        /// </summary>
        public void PlayCollectAnimation()
        {
            var animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetTrigger(COLLECT_ANIMATOR);
            }
        }

        /// <summary>
        /// Same as PlayCollectAnimation but with the open trigger.
        /// </summary>
        public void PlayOpenAnimation()
        {
            var animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetTrigger(OPEN_ANIMATOR);
            }
        }
    }
}
