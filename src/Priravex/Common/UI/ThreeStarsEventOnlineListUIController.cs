/*
 * Builds the friends list of the active three-stars event and drives its chest reward. Init clears
 * old rows, makes one row per selected friend level, then sets the chest views from the event's
 * completed and claimed flags. ClaimReward grants the reward once and then reruns that chest step.
 * All state is read from the active event on each call, so a null event leaves the list and the
 * chests as they were.
 */
using System.Linq;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class ThreeStarsEventOnlineListUIController : UIController
    {
        public EventOnlineElementUIController onlineLevelTemplate;

        public GameObject chestAmount;
        public GameObject chestComplete;
        public GameObject chestClaimed;

        public Transform content;

        /// <summary>
        /// Set on the first successful claim and never reset here, so repeated taps on this
        /// instance cannot grant the reward twice, even before the event reports it claimed.
        /// </summary>
        protected bool claim = false;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            CleanContent();
            InstantiateStarEvents();
            SetState();
        }

        private void SetState()
        {
            var threeStarsEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
            if (threeStarsEvent != null)
            {
                if (chestAmount != null && chestComplete != null)
                {
                    // The amount view shows until friends complete, and the complete view shows
                    // only between completion and claim. Both views must be assigned for either
                    // one to be switched.
                    chestAmount.SetActive(!threeStarsEvent.friendsCompleted);
                    chestComplete.SetActive(threeStarsEvent.friendsCompleted && !threeStarsEvent.friendsClaimed);
                }

                if (chestClaimed != null)
                {
                    chestClaimed.SetActive(threeStarsEvent.friendsClaimed);
                }
            }
        }

        protected void InstantiateStarEvents()
        {
            if (onlineLevelTemplate != null)
            {
                var threeStarsEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
                if (threeStarsEvent != null && threeStarsEvent.selectedFriendsLevels != null &&
                    threeStarsEvent.selectedFriendsLevels.Count > 0)
                {
                    // Rows appear in ascending levelId order, whatever order the event stores them
                    // in.
                    var levels = threeStarsEvent.selectedFriendsLevels.OrderBy((p) => p.levelId).ToList();
                    foreach (var level in levels)
                    {
                        var item = Instantiate(onlineLevelTemplate, content);
                        // Each clone is activated explicitly, so an inactive template still yields
                        // visible rows.
                        item.gameObject.SetActive(true);
                        item.SetData(level);
                        item.Init(false);
                    }
                }
            }
        }

        protected void CleanContent()
        {
            if (content != null && content.childCount > 1)
            {
                // Child 0 is kept and every later child is destroyed. DestroyImmediate removes a
                // child at once, so index 1 always names the next one. With 4 children the loop
                // runs for i = 4, 3, 2 and leaves 1.
                for (int i = content.childCount; i > 1; i--)
                {
                    DestroyImmediate(content.GetChild(1).gameObject);
                }
            }
        }

        public void ClaimReward()
        {
            if (!claim)
            {
                var threeStarsEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
                if (threeStarsEvent != null && threeStarsEvent.friendsCompleted && !threeStarsEvent.friendsClaimed)
                {
                    PlayerManagerImpl.instance.SetClaimedToCurrentEventCurrentPlayer(true, false);
                    claim = true;

                    var rewardData =
                        MetaRewardManagerImpl.instance.ApplyMetaReward(MetaRewardSystem.StarEvent, -1, MetaRewardType.Default);

                    // Tracking runs even when ApplyMetaReward returns null; only the popup needs a
                    // reward.
                    AnalyticsManagerImpl.instance.TrackRewardCollected(rewardData, "WeeklyEventOnlineReward");

                    if (rewardData != null)
                    {
                        PopUpManagerImpl.instance.ShowPopUp(29, rewardData, false, false, true);
                    }

                    SetState();
                }
            }
        }
    }
}
