/*
 * Builds the level list for the active three-stars event and shows its chest state. Init clears
 * earlier entries, instantiates one element per selected level ordered by levelId, then picks
 * which chest object is visible. ClaimReward marks the event claimed, applies the event reward,
 * tracks it, shows the receipt pop-up and updates the chest.
 */
using System.Linq;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class ThreeStarsEventOfflineListUIController : UIController
    {
        public EventOfflineElementUIController offlineLevelTemplate;
        public GameObject chestAmount;
        public GameObject chestComplete;
        public GameObject chestClaimed;
        public Transform content;

        /// <summary>
        /// Blocks a second claim from this instance, even before the event manager reports the
        /// event as claimed.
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
            // Obtenemos evento activo.
            var currentEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
            if (currentEvent != null)
            {
                // The amount and complete objects are updated only when both are assigned.
                if (chestAmount != null && chestComplete != null)
                {
                    chestAmount.SetActive(!currentEvent.starsCompleted);
                    // The three objects map to in progress, completed but unclaimed, and claimed;
                    // for example, a completed, unclaimed event shows only the complete chest.
                    chestComplete.SetActive(currentEvent.starsCompleted && !currentEvent.starsClaimed);
                }

                if (chestClaimed != null)
                {
                    chestClaimed.SetActive(currentEvent.starsClaimed);
                }
            }
        }

        protected void InstantiateStarEvents()
        {
            if (offlineLevelTemplate != null)
            {
                var currentEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
                if (currentEvent != null && currentEvent.selectedLevels != null && currentEvent.selectedLevels.Count > 0)
                {
                    var selectedLevels = currentEvent.selectedLevels;

                    var levels = selectedLevels.OrderBy(p => p.levelId).ToList();

                    foreach (var level in levels)
                    {
                        // Each element becomes a child of content, after any child kept by
                        // CleanContent.
                        var element = Instantiate(offlineLevelTemplate, content);
                        element.gameObject.SetActive(true);
                        element.SetData(level);

                        element.Init();
                    }
                }
            }
        }

        protected void CleanContent()
        {
            // Keeps the first child and destroys the rest; for example, with four children it
            // destroys three, each time at index 1.
            if (content != null && content.childCount > 1)
            {
                for (int ii = content.childCount; ii > 1; --ii)
                {
                    // DestroyImmediate removes the child at once, so the next child moves into
                    // index 1.
                    DestroyImmediate(content.GetChild(1).gameObject);
                }
            }
        }

        public void ClaimReward()
        {
            if (!claim)
            {
                var currentEvent = ThreeStarsEventManagerImpl.instance.GetActiveThreesStarsEvent();
                if (currentEvent != null && currentEvent.starsCompleted && !currentEvent.starsClaimed)
                {
                    // The claim is recorded before the reward is applied.
                    PlayerManagerImpl.instance.SetClaimedToCurrentEventCurrentPlayer();
                    claim = true;
                    MetaRewardResultData result = MetaRewardManagerImpl.instance.ApplyMetaReward(MetaRewardSystem.StarEvent, -1, MetaRewardType.Default);

                    // Tracked even when the result is null.
                    AnalyticsManagerImpl.instance.TrackRewardCollected(result, "WeeklyEventOfflineReward");
                    if (result != null)
                    {
                        PopUpManagerImpl.instance.ShowPopUp(UIPages.StoryOpenRewardReceiptPopUp, result);
                    }
                    SetState();
                }
            }
        }
    }
}
