/*
 * Drives the level-reward chest, showing a Locked, InProgress or Ready panel and a text naming the
 * next level from the map. LoadData fetches the player's current level mission and last completed
 * one, with their mission data. Refresh prefers the completed mission, then the current one, and
 * otherwise locks the chest. A PlayerPrefs flag above zero forces Ready; it is set to 1 when the
 * chest plays its unlock animation and to 0 when the reward pop-up opens. Level changes reload
 * data, may move an InProgress chest to Opening, then issue the change-level-phase finish command.
 */
using System.Collections;
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace Priravex.Common.UI
{
    public class LevelMissionUIController : UIController
    {
        public const string MISSION_TEXT_FORMAT = "LABELTEXT_LEVELREWARD";
        /// <summary>
        /// Reads default to -1 when unset; only values above zero count as already shown, so both
        /// -1 and the 0 written by OpenReward leave the chest to Refresh's normal rules.
        /// </summary>
        public const string PREF_LEVEL_REWARD_ALREADY_SHOWED = "level_reward_already_showed";

        public TextMeshProUGUI missionText;
        public ThumbnailUIController recipeThumbnailUIController;
        public Transform completedTransform;
        public Transform inProgressTransform;
        public Transform noMoreMissionsTransform;
        public Animator animator;

        /// <summary>
        /// The player's current level mission record and the mission data found for its missionId.
        /// </summary>
        protected PlayerLevelMissionData playerMission;
        protected MissionLevelData missionData;
        /// <summary>
        /// The last completed mission record and its data; when both are present, Refresh takes
        /// that branch first.
        /// </summary>
        protected MissionLevelData lastMissionCompleteData;
        protected PlayerLevelMissionData lastPlayerMissionComplete;
        /// <summary>
        /// The state after the last ChangeChestState call; Opening is never stored here because it
        /// is rewritten to Ready.
        /// </summary>
        protected ChestState currentState;
     
        protected override void BindEvents()
        {
            base.BindEvents();
            PlayButtonUIController.OnLevelChanged += PlayButtonUIController_OnLevelChanged;
        }

        protected override void UnBindEvents()
        {
            PlayButtonUIController.OnLevelChanged -= PlayButtonUIController_OnLevelChanged;
            base.UnBindEvents();
        }

        protected override void LoadData()
        {
            // Clearing first means a failed lookup leaves null rather than data from an earlier
            // load.
            playerMission = null;
            missionData = null;
            lastPlayerMissionComplete = null;
            lastMissionCompleteData = null;
            playerMission = PlayerManager.instance.GetPlayerCurrentLevelMission(PlayerManager.instance.currentPlayerId);
            if (playerMission != null && !string.IsNullOrEmpty(playerMission.missionId))
                missionData = MissionManager.instance.GetLevelMissionData(playerMission.missionId);
            lastPlayerMissionComplete = PlayerManager.instance.GetPlayerLastLevelMissionComplete(PlayerManager.instance.currentPlayerId);
            if (lastPlayerMissionComplete != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
            {
                lastMissionCompleteData = MissionManager.instance.GetLevelMissionData(lastPlayerMissionComplete.missionId);
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            bool isUnlocked = false;
            bool isLocked = false;
            string recipeId = string.Empty;

            if (lastPlayerMissionComplete != null && lastMissionCompleteData != null &&
                !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
            {
                // The label names the level after the completed mission on the player's current
                // map; no next level leaves recipeId empty.
                var mapLevelData = MapManager.instance.GetNextLevel(
                    PlayerManager.instance.GetCurrentPlayerCurrentMapId(), lastMissionCompleteData.id);

                recipeId = mapLevelData != null && !string.IsNullOrEmpty(mapLevelData.levelId) ?
                    mapLevelData.levelId : string.Empty;

                // Called with a null mission after the completed one has been read. This branch
                // leaves isUnlocked and isLocked false, so unless the shown flag is set the chest
                // ends InProgress.
                PlayerManager.instance.AddPlayerLastCompleteLevelMission(
                    PlayerManager.instance.currentPlayerId, null, true);
            }
            else if (playerMission != null && missionData != null && !string.IsNullOrEmpty(playerMission.missionId))
            {
                var mapLevelData = MapManager.instance.GetNextLevel(
                    PlayerManager.instance.GetCurrentPlayerCurrentMapId(), missionData.id);
                recipeId = mapLevelData != null && !string.IsNullOrEmpty(mapLevelData.levelId) ?
                    mapLevelData.levelId : string.Empty;

                // With a current mission, the chest counts as unlocked when the transient meta
                // data holds a non-empty unlocked recipe id: any id there gives Ready, an empty
                // one gives InProgress.
                isUnlocked = !string.IsNullOrEmpty(Blackboard.instance.transientData.meta.recipeUnlockedId);
            }
            else
            {
                // Locked is set here and kept by the closing ChangeChestState call unless the shown
                // flag forces Ready.
                ChangeChestState(ChestState.Locked);
                isLocked = true;
            }

            // The shown flag overrides all three branches to Ready, including the Locked one.
            if (PlayerPrefs.GetInt(PREF_LEVEL_REWARD_ALREADY_SHOWED, -1) > 0)
                isUnlocked = true;

            if (missionText != null)
            {
                // The next-level id is turned into a display name before formatting; an empty id
                // is passed through as an empty argument.
                recipeId = !string.IsNullOrEmpty(recipeId) ?
                      LevelManager.instance.GetLevelName(recipeId) : recipeId;
                missionText.text = LocalizationManager.instance.GetFormatedTextKey(
                    MISSION_TEXT_FORMAT, new string[] { recipeId });
            }
             
            // The thumbnail comes from the current mission's unlocked recipe, not from the
            // completed one.
            if (recipeThumbnailUIController != null && missionData != null &&
                !string.IsNullOrEmpty(missionData.unlockedRecipeId))
            {
                var thumbnailData = DataManager.instance.GetRecipeThumbnailConfigData(missionData.unlockedRecipeId);

                if (thumbnailData != null && thumbnailData.defaultThumbnail != null)
                {
                    recipeThumbnailUIController.SetData(thumbnailData.defaultThumbnail);
                    recipeThumbnailUIController.Init(true);
                }
            }

            // Every path ends here, so the final state is Ready, Locked or InProgress.
            ChangeChestState(isUnlocked ? ChestState.Ready : (isLocked ? ChestState.Locked : ChestState.InProgress));
        }

        public void OpenReward()
        {
            if (currentState == ChestState.Ready)
            {
                // The flag is reset to 0 so the next Refresh stops forcing Ready; the chest is
                // refreshed one second later.
                PopUpManager.instance.ShowPopUp((int)PopUpType.LevelReward, null, false, false, false);
                PlayerPrefs.SetInt(PREF_LEVEL_REWARD_ALREADY_SHOWED, 0);
                StartCoroutine(DelayedRefresh(1f));
            }
            else
            {
                PopUpManager.instance.ShowPopUp((int)PopUpType.LevelMissionInfo, null, false, false, false);
            }
        }

        /// <summary>
        /// Data is reloaded right away, and the panels are rebuilt only after the delay.
        /// </summary>
        protected IEnumerator DelayedRefresh(float delay)
        {
            LoadData();
            yield return new WaitForSeconds(delay);
            Refresh();
        }

        protected void ChangeChestState(ChestState state)
        {
            currentState = state;
            switch (state)
            {
                // Locked and InProgress stop the animator so the chest stays still.
                case ChestState.Locked:
                case ChestState.InProgress:
                    if (animator != null)
                        animator.enabled = false;
                    break;
                case ChestState.Ready:
                    if (animator != null)
                    {
                        animator.enabled = true;
                        animator.SetTrigger("open");
                    }
                    break;
                // Opening plays the unlock animation, records the shown flag and then stores
                // Ready. The completed panel is therefore shown, and later Refresh calls keep
                // Ready while the flag is 1.
                case ChestState.Opening:
                    if (animator != null)
                    {
                        animator.enabled = true;
                        animator.SetTrigger("unlocked");
                    }
                    PlayerPrefs.SetInt(PREF_LEVEL_REWARD_ALREADY_SHOWED, 1);
                    currentState = ChestState.Ready;
                    break;
            }
             
            // Each panel follows currentState, so after Opening the completed panel is the one
            // shown.
            if (noMoreMissionsTransform != null)
                noMoreMissionsTransform.gameObject.SetActive(currentState == ChestState.Locked);
            
            if (inProgressTransform != null)
                inProgressTransform.gameObject.SetActive(currentState == ChestState.InProgress);
             
            if (completedTransform != null)
                completedTransform.gameObject.SetActive(currentState == ChestState.Ready);
        }

        protected void PlayButtonUIController_OnLevelChanged()
        {
            LoadData();
            // Only an InProgress chest can move to Opening here; other states are left as they
            // are, and no Refresh runs in this handler.
            if (currentState == ChestState.InProgress)
            {
                bool isUnlocked = !string.IsNullOrEmpty(Blackboard.instance.transientData.meta.recipeUnlockedId);
                ChangeChestState(isUnlocked ? ChestState.Opening : ChestState.InProgress);
            }
            // The command is issued whatever the chest state.
            Contexts.sharedInstance.metaGame.CreateChangeLevelPhaseFinishCommand();
        }
    }
}
