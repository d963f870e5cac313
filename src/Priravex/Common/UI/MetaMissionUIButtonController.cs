/*
 * Drives the missions button: when missions are enabled and the player's level has reached the
 * minimum, it shows progress toward the current big chest as text and a fill bar, plus a badge
 * when something is waiting to be claimed; otherwise it shows the locked content and disables
 * itself. SetData supplies the chest, and Refresh reads the player's mission points on each call.
 * Pressing the button opens the missions pop-up once, and a static pop-up dismissal event clears
 * that guard and refreshes.
 */
using System;
using System.Collections.Generic;
using TelleFen;

using Priravex.BSM;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{

    public class MetaMissionUIButtonController : UIController
    {
        public string idleTrigger = "idle";
        public string attentionTrigger = "attention";
        public Animator animator;
        public TextMeshProUGUI progressionText;
        public Image barImage;
        public Image misionImage;

        public GameObject lockedContent;
        public GameObject missionBadget;

        /// <summary>
        /// Computed once in InitControllers and cleared by ShowMissions; Refresh only copies it
        /// onto the badge object.
        /// </summary>
        protected bool _showBadge;

        protected MissionBigChestData chestData;

        /// <summary>
        /// Set while the missions pop-up is open so repeated presses don't stack pop-ups; cleared
        /// only by OnPopUpDismissed.
        /// </summary>
        protected bool _showingPopUp;
        protected override void BindEvents()
        {
            base.BindEvents();
            PopUpManagerImpl.OnPopUpDismissed += OnPopUpDismissed;
        }
        protected override void UnBindEvents()
        {
            // Detaching from the static event keeps a later dismissal from reaching this
            // controller once its events are unbound.
            PopUpManagerImpl.OnPopUpDismissed -= OnPopUpDismissed;
            base.UnBindEvents();
        }
        protected override void InitControllers()
        {
            base.InitControllers();

            int playerLevel = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelIndex();
            int minLevel = MetaMissionManagerImpl.instance.MinLevelToActivateMissions();
            if (MetaMissionManagerImpl.instance.IsMissionsEnabled() && playerLevel >= minLevel)
            {
                if (lockedContent != null)
                {
                    lockedContent.SetActive(false);
                }
                // The badge stays hidden on the exact level that unlocks missions, e.g. minLevel 5
                // and playerLevel 5, and can appear from level 6 on.
                _showBadge = mustShowBadge() && playerLevel != minLevel;
                Refresh();
            }
            else
            {
                if (lockedContent != null)
                {
                    lockedContent.SetActive(true);
                }

                this.gameObject.SetActive(false);
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (missionBadget != null)
            {
                missionBadget.SetActive(_showBadge);
            }

            PlayerStateData playerState = PlayerManagerImpl.instance.GetCurrentPlayerState();
            if (progressionText != null && barImage != null && chestData != null)
            {
                // With 30 mission points and pointsToUnlock 120 this reads "30/120" and the bar
                // fills to 0.25.
                progressionText.text = $"{playerState.missionPoints}/{chestData.pointsToUnlock}";
                double fill = (double)playerState.missionPoints / chestData.pointsToUnlock;
                barImage.fillAmount = (float)fill;
            }

            if (misionImage != null && chestData != null)
            {
                // This runs only when misionImage is set and chestData has been provided
                // through SetData.
                misionImage.overrideSprite = SpriteProviderImpl.instance.GetAtlasSprite(chestData.thumbnail.atlas.id, chestData.thumbnail.id);
            }
        }

        public void SetData(MissionBigChestData chestData)
        {
            this.chestData = chestData;
        }

        public void ShowMissions()
        {
            _showBadge = false;
            if (!_showingPopUp)
            {
                _showingPopUp = true;
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.Missions, false, false, false, true);
                Refresh();
            }
        }

        /// <summary>
        /// Returns true when any active mission is completed (a positive completion timestamp) but
        /// not collected; failing that, when a daily reward's window has lapsed or no daily mission
        /// has ever been completed.
        /// </summary>
        protected bool mustShowBadge()
        {
            bool show = false;

            List<PlayerMetaMissionData> playerMissions = PlayerManagerImpl.instance.GetCurrentPlayerAllActiveMetaMissions();
            if (playerMissions != null && playerMissions.Count > 0)
            {
                foreach (var item in playerMissions)
                {
                    if (item != null && item.completedTimestamp > 0 && !item.isCollected)
                    {
                        show = true;
                        break;
                    }
                }
            }


            if (!show)
            {

                List<PlayerDailyRewardData> playerDailyRewardDatas = PlayerManagerImpl.instance.GetCurrentPlayerDailyRewardData();
                PlayerData playerData = PlayerManagerImpl.instance.GetCurrentPlayerData();
                if (playerDailyRewardDatas != null && playerDailyRewardDatas.Count > 0)
                {
                    foreach (var item in playerDailyRewardDatas)
                    {
                        // A timestamp of -1 means no daily mission was completed yet, so the first
                        // reward entry alone turns the badge on.
                        if (playerData.state.lastCompleteDailyMissionTimeStamp != -1)
                        {
                            // The stored timestamp is read as DateTime ticks and compared to
                            // UtcNow; with activeTime 24 and a completion 30 hours ago, diff is
                            // about -6 hours, so the badge shows.
                            var lastMissionDate = new DateTime(playerData.state.lastCompleteDailyMissionTimeStamp);
                            var currDate = DateTime.UtcNow;
                            var lastMissionTimeUntilEnd = lastMissionDate.AddHours(item.activeTime);
                            var diff = lastMissionTimeUntilEnd - currDate;
                            if (diff.TotalSeconds <= 0)
                            {
                                show = true;
                                break;
                            }
                        }
                        else
                        {
                            show = true;
                            break;
                        }
                    }
                }
            }

            return show;
        }

        protected void OnPopUpDismissed(UIPopUpController uiPopUpController)
        {
            // Other pop-up types are ignored, so only closing the missions pop-up lets
            // ShowMissions open it again.
            if (uiPopUpController != null && uiPopUpController.popUpType == PopUpType.Missions)
            {
                _showingPopUp = false;
                Refresh();
            }
        }
    }
}
