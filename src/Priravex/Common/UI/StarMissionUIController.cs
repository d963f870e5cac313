/*
 * Shows the player's star-mission progress as a "stars / target" text and fill bar, and runs a
 * reward chest through Locked, InProgress and Ready states. LoadData pulls the current mission,
 * any pending completed mission and the last completed level from the player and mission managers.
 * Refresh turns this data into star counts and a chest state. Star-arrival events reload the data
 * and start coroutines that count the bar up one star at a time and open the chest when the target
 * is reached. OpenReward applies the first star meta reward when the chest is Ready and otherwise
 * shows the mission overview. A PlayerPrefs flag keeps the chest claimable across reloads until
 * the reward is opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{
    public class StarMissionUIController : UIController
    {
        /// <summary>
        /// Shows the current stars, a slash and the target; for example, 7 and 10 give "7 / 10".
        /// </summary>
        public const string MISSION_TEXT_FORMAT = "{0} / {1}";
        /// <summary>
        /// PlayerPrefs key read with a default of -1. Unset or 0 means no pending reward display; 1
        /// is written when the opening animation plays, and 0 is written after the reward is
        /// opened.
        /// </summary>
        public const string PREF_STAR_REWARD_ALREADY_SHOWED = "star_reward_already_showed";
        /// <summary>
        /// Raised after a star reward is successfully applied in OpenReward.
        /// </summary>
        public static event Action OnChestOpen;
        // UI
        public TextMeshProUGUI missionText;
        public Image fillBar;
        public Transform completedTransform;
        public Transform inProgressTransform;
        public Transform noMoreMissionsTransform;
        public Animator animator;
        // Data
        protected ChestState currentState;
        protected PlayerStarMissionData playerMission;
        protected PlayerStarMissionData lastPlayerMissionComplete;
        protected MissionStarData missionData;
        protected MissionStarData lastMissionCompleteData;
        protected PlayerLevelData lastCompleteLevelData;
        /// <summary>
        /// Stars currently drawn on the bar; the add-star coroutines step this up toward realStars.
        /// </summary>
        protected int currentStars;
        /// <summary>
        /// Count the animation climbs to. In the carried-over case it exceeds totalStars until a
        /// coroutine clamps it.
        /// </summary>
        protected int realStars;
        protected int totalStars;
        protected bool _addingStars;

        protected override void BindEvents()
        {
            base.BindEvents();

            AddStarsUIPopUpController.OnStarsArrived += AddStarsUIPopUpController_OnStarsArrived;
            AddExtraStarUIPopUpController.OnStarsArrived += AddExtraStarUIPopUpController_OnStarsArrived;
            StoryOpenRewardReceiptPopUpController.OnStoryRewardOpenCompleted += StoryOpenRewardReceiptPopUpController_OnStoryRewardOpenCompleted;
        }

        protected override void UnBindEvents()
        {
            AddStarsUIPopUpController.OnStarsArrived -= AddStarsUIPopUpController_OnStarsArrived;
            AddExtraStarUIPopUpController.OnStarsArrived -= AddExtraStarUIPopUpController_OnStarsArrived;
            StoryOpenRewardReceiptPopUpController.OnStoryRewardOpenCompleted -= StoryOpenRewardReceiptPopUpController_OnStoryRewardOpenCompleted;

            base.UnBindEvents();
        }

        protected override void LoadData()
        {
            // Each reference is cleared first, so a record the managers no longer return stays
            // null instead of keeping data from an earlier load.
            playerMission = null;
            missionData = null;
            lastCompleteLevelData = null;
            lastPlayerMissionComplete = null;
            lastMissionCompleteData = null;
            _addingStars = false;

            playerMission = Singleton<PlayerManagerImpl>.instance.GetPlayerCurrentStarMission(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
            if (playerMission != null)
            {
                missionData = Singleton<MissionManagerImpl>.instance.GetStarMissionData(playerMission.missionId);
            }

            lastPlayerMissionComplete = Singleton<PlayerManagerImpl>.instance.GetPlayerLastStarMissionComplete(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
            // An empty missionId means no completed mission is waiting to be carried over.
            if (lastPlayerMissionComplete != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
            {
                lastMissionCompleteData = Singleton<MissionManagerImpl>.instance.GetStarMissionData(lastPlayerMissionComplete.missionId);
            }

            lastCompleteLevelData = Singleton<PlayerManagerImpl>.instance.GetLastPlayerLevelComplete(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        /// <summary>
        /// Works out star counts and the chest state from the loaded data. A pending completed
        /// mission takes priority over the current one, the current mission is used otherwise, and
        /// with neither the chest is locked. It clears the pending record in the player manager,
        /// but the fields loaded here still hold it until LoadData runs again.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            bool claimReward = false;
            realStars = 0;
            totalStars = 0;

            // Recompensa con los datos de la ultima mision completada, como si fuera el mismo mision.
            if (lastPlayerMissionComplete != null && lastMissionCompleteData != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
            {
                realStars = lastPlayerMissionComplete.progression;
                totalStars = lastMissionCompleteData.amount;

                // Removemos al estrella completada.
                Singleton<PlayerManagerImpl>.instance.AddPlayerLastCompleteStarMission(Singleton<PlayerManagerImpl>.instance.currentPlayerId, null);

                // Añadimos las actuales y las ya sumadas.
                realStars = totalStars + (playerMission != null ? playerMission.progression : 0);
            }
            // Caso normal. (misión actual)
            else if (playerMission != null && missionData != null)
            {
                realStars = playerMission.progression;
                totalStars = missionData.amount;

                // In the normal case the chest is claimable only while the player holds a star
                // meta reward.
                claimReward = (GetCurrentPlayerMetaReward() != null);
            }
            else
            {
                ChangeChestState(ChestState.Locked);
            }

            // Acabamos de completar un nivel: partimos de las estrellas previas para animar las nuevas.
            if (lastCompleteLevelData != null && !string.IsNullOrEmpty(lastCompleteLevelData.levelId) && PlayerPrefs.GetInt(PREF_STAR_REWARD_ALREADY_SHOWED, -1) <= 0 && Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted)
            {
                // Starts the bar lower by the stars just earned so the add-star animation can
                // count them up; for example, realStars 13 and a level worth 2 stars start the bar
                // at 11. This applies only when the flag is unset or 0 and the blackboard reports
                // a completed level.
                currentStars = realStars - lastCompleteLevelData.stars;
            }
            // Caso normal.
            else
            {
                currentStars = realStars;
            }

            // Keeps the bar from starting below zero when the level's stars exceed the mission
            // progress.
            if (currentStars < 0)
            {
                currentStars = 0;
            }

            changeMissionStats(currentStars);

            // A flag of 1 means the opening animation already ran, so the chest has to stay
            // claimable across reloads.
            if (PlayerPrefs.GetInt(PREF_STAR_REWARD_ALREADY_SHOWED, -1) > 0)
            {
                claimReward = true;
            }

            if (claimReward)
            {
                ChangeChestState(ChestState.Ready);
            }
            // Comprovamos si estrellas = objetivo y aun no tenemos recompensa, que no esta en estado abierto todavia.
            if (currentStars < totalStars && !claimReward)
            {
                ChangeChestState(ChestState.InProgress);
            }
        }

        /// <summary>
        /// When the chest is Ready, this applies the player's first star meta reward and removes it
        /// from the player. If the result has a product, it saves, shows the receipt pop-up, tracks
        /// analytics, resets the flag to 0, reloads after two seconds and raises OnChestOpen. In
        /// any other state it shows the mission overview pop-up instead.
        /// </summary>
        public void OpenReward()
        {
            if (currentState == ChestState.Ready)
            {
                PlayerMetaRewardData reward = GetCurrentPlayerMetaReward();
                if (reward != null && !string.IsNullOrEmpty(reward.id))
                {
                    MetaRewardResultData result = MetaRewardManagerImpl.instance.ApplyMetaReward(reward.id);

                    // The reward is removed right after it is applied, before the result is
                    // checked.
                    PlayerManagerImpl.instance.RemoveMetaRewardFromCurrentPlayer(reward.id);

                    if (result != null && result.product != null)
                    {
                        PlayerManagerImpl.instance.SaveCurrentPlayerData(true);

                        PopUpManagerImpl.instance.ShowPopUp(UIPages.StoryOpenRewardReceiptPopUp, result);

                        AnalyticsManagerImpl.instance.TrackRewardCollected(result, "StarReward");
                        // With the flag cleared, the next Refresh leaves Ready unless the player
                        // still holds another star reward.
                        PlayerPrefs.SetInt(PREF_STAR_REWARD_ALREADY_SHOWED, 0);
                        // Waits for the receipt pop-up, then reloads data and refreshes.
                        StartCoroutine(DelayedRefresh(2f));


                        if (OnChestOpen != null)
                        {
                            OnChestOpen();
                        }
                    }
                    else
                    {
                        Debug.LogError("RewardStar[0] = null");
                    }
                }
            } else
            {
                // Mostrar popup de tota la mision, porque no esta acabada y no tienes suficientes estrellas.
                PopUpManagerImpl.instance.ShowPopUp(UIPages.StarMissionOverviewPopUp, missionData);
            }
        }

        // *** PRIVATE ***

        /// <summary>
        /// Get first current player povide reward from stars.
        /// </summary>
        /// <returns></returns>
        protected PlayerMetaRewardData GetCurrentPlayerMetaReward()
        {
            PlayerMetaRewardData reward = null;
            // Only the first star reward is used.
            List<PlayerMetaRewardData> playerRewards = PlayerManagerImpl.instance.GetCurrentPlayerMetaRewards(MetaRewardSystem.Star);
            if (playerRewards != null && playerRewards.Count > 0)
            {
                // Any later star rewards wait; once OpenReward removes this one, the next reward
                // becomes first.
                reward = playerRewards[0];
            }
            return reward;
        }

        protected IEnumerator DelayedRefresh(float delay)
        {
            yield return new WaitForSeconds(delay);
            LoadData();
            Refresh();
        }

        /// <summary>
        /// Records the state, drives the animator for it, then shows only the transform that
        /// matches the resulting state.
        /// </summary>
        protected void ChangeChestState(ChestState state)
        {
            currentState = state;

            {
                switch (state)
                {
                    case ChestState.Locked:
                        if (animator != null) animator.enabled = false;
                        break;
                    case ChestState.InProgress:
                        if (animator != null) animator.enabled = false;
                        break;
                    case ChestState.Ready:
                        if (animator != null) {
                            animator.enabled = true;
                            animator.SetTrigger("open");
                        }
                        break;
                    // Plays the unlocked effect and sound and sets the flag so a later Refresh
                    // keeps the chest Ready. It then switches to Ready so the completed transform
                    // shows and OpenReward accepts the chest.
                    case ChestState.Opening:
                        // Efecto abierto e dar spawn del reward.
                        if (animator != null)
                        {
                            animator.enabled = true;
                            animator.SetTrigger("unlocked");
                        }

                        SoundManagerImpl.instance.PlaySound("RewardButtonChestComplete");
                        PlayerPrefs.SetInt(PREF_STAR_REWARD_ALREADY_SHOWED, 1);
                        currentState = ChestState.Ready;
                        break;
                    default:
                        break;
                }

                // Visibility follows currentState after the switch, so Opening shows the completed
                // transform.
                if (noMoreMissionsTransform != null)
                {
                    noMoreMissionsTransform.gameObject.SetActive(currentState == ChestState.Locked);
                }
                if (inProgressTransform != null)
                {
                    inProgressTransform.gameObject.SetActive(currentState == ChestState.InProgress);
                }
                if (completedTransform != null)
                {
                    completedTransform.gameObject.SetActive(currentState == ChestState.Ready);
                }
            }
        }

        /// <summary>
        /// Counts the bar from currentStars up to realStars, one star every 0.25 seconds, only
        /// while the chest is InProgress; for example, going from 7 to 10 takes three steps and
        /// 0.75 seconds. It then opens the chest if a completed mission is pending or the target is
        /// reached. In every state it posts the add-stars phase finish command to the meta-game
        /// context.
        /// </summary>
        protected IEnumerator addStarsCoroutine()
        {
            _addingStars = true;
            if (currentState == ChestState.InProgress)
            {
                bool showOpening = false;
                // Add stars animation.
                if (realStars > totalStars)
                {
                    // Clamping stops the count at the target; for example, realStars 13 with
                    // totalStars 10 stops at 10.
                    realStars = totalStars;
                }
                if (currentStars < realStars)
                {
                    while (currentStars < realStars)
                    {
                        currentStars++;
                        changeMissionStats(currentStars);

                        if (animator != null) { animator.enabled = true; animator.SetTrigger("stars"); }
                        yield return new WaitForSeconds(0.25f);
                    }
                }
                // Mission have reward + stars overflow
                if (lastMissionCompleteData != null && lastPlayerMissionComplete != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
                {
                    showOpening = true;
                }
                // closing animation
                if (currentStars >= totalStars)
                {
                    showOpening = true;
                }

                // Detectar si tenemos que animar la apertura del cofre
                if (showOpening)
                {
                    ChangeChestState(ChestState.Opening);
                }
                else
                {
                    ChangeChestState(ChestState.InProgress);
                }
            }

            // Posted even when the chest was not InProgress, so the meta-game flow moves on either
            // way.
            MetaGameContextExtension.CreateAddStarsPhaseFinishCommand(Contexts.sharedInstance.metaGame);

            yield return null;
            _addingStars = false;
        }

        /// <summary>
        /// Works like addStarsCoroutine, but starts the bar at the realStars left by the previous
        /// Refresh and recomputes realStars and totalStars from the freshly loaded data, so only
        /// the difference is animated. It posts no phase finish command.
        /// </summary>
        protected IEnumerator addExtraStarCoroutine()
        {
            _addingStars = true;
            // LoadData does not touch realStars, so this is still the count from before the
            // reload.
            currentStars = realStars;
            // Recompensa con los datos de la ultima mision completada, como si fuera el mismo mision.
            if (lastPlayerMissionComplete != null && lastMissionCompleteData != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
            {
                // Unlike Refresh, realStars here is only the completed mission's progress, without
                // the current mission's stars added.
                realStars = lastPlayerMissionComplete.progression;
                totalStars = lastMissionCompleteData.amount;

                // Removemos al estrella completada.
                Singleton<PlayerManagerImpl>.instance.AddPlayerLastCompleteStarMission(Singleton<PlayerManagerImpl>.instance.currentPlayerId, null);
            }
            // Caso normal. (misión actual)
            else if (playerMission != null && missionData != null)
            {
                realStars = playerMission.progression;
                totalStars = missionData.amount;
            }

            if (currentState == ChestState.InProgress)
            {
                bool showOpening = false;
                // Add stars animation.
                if (realStars > totalStars)
                {
                    realStars = totalStars;
                }
                if (currentStars < realStars)
                {
                    while (currentStars < realStars)
                    {
                        currentStars++;
                        changeMissionStats(currentStars);

                        if (animator != null) { animator.enabled = true; animator.SetTrigger("stars"); }
                        yield return new WaitForSeconds(0.25f);
                    }
                }
                // Mission have reward + stars overflow
                if (lastMissionCompleteData != null && lastPlayerMissionComplete != null && !string.IsNullOrEmpty(lastPlayerMissionComplete.missionId))
                {
                    showOpening = true;
                }
                // closing animation
                if (currentStars >= totalStars)
                {
                    showOpening = true;
                }

                // Detectar si tenemos que animar la apertura del cofre
                if (showOpening)
                {
                    ChangeChestState(ChestState.Opening);
                }
                else
                {
                    ChangeChestState(ChestState.InProgress);
                }
            }

            _addingStars = false;
            yield return null;
        }

        protected void changeMissionStats(int starsAmount)
        {
            if (missionText != null)
            {
                missionText.text = string.Format(MISSION_TEXT_FORMAT, starsAmount, totalStars);
            }
            if (fillBar != null)
            {
                // Fill fraction of the target; for example, 7 of 10 gives 0.7.
                var p = ((float)starsAmount / (float)totalStars);
                fillBar.fillAmount = p;
            }
        }

        // *** LISTENERS ***
        protected void AddStarsUIPopUpController_OnStarsArrived()
        {
            // Only the loaded references change; currentState and currentStars keep their values
            // from the last Refresh, and the coroutine starts from those.
            LoadData(); // Renew data.
            StartCoroutine(addStarsCoroutine());
        }

        protected void AddExtraStarUIPopUpController_OnStarsArrived()
        {
            LoadData(); // Renew data.
            StartCoroutine(addExtraStarCoroutine());
        }

        protected void StoryOpenRewardReceiptPopUpController_OnStoryRewardOpenCompleted()
        {
            // Redraws once the receipt pop-up finishes, using whatever data is loaded at that
            // point.
            Refresh();
        }
    }
}
