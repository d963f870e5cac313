/*
 * Shows one daily reward card and lets the player claim it. Refresh picks the animator trigger,
 * claim button and timer from three things: whether the reward is completed, whether its index
 * equals the number of rewards already completed, and whether activeTime hours have passed since
 * the last recorded claim. Collect stores the claim time, adds the mission points and marks the
 * reward complete. After collectDelay it raises OnDailyRewardCollected and refreshes. Changes from
 * PlayerDailyRewardChecker feed the countdown timer, and they redraw the card when the wait is
 * over or when this is not the next card.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Priravex.BSM;
using Priravex.Common.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
  public class DailyRewardUIController : UIController
  {
    /// <summary>
    /// These strings are passed to Animator.SetTrigger, so they must match the trigger parameters
    /// of the card's animator.
    /// </summary>
    public const string CLAIM_TRIGGER = "claim";
    public const string IDLE_TRIGGER = "idle";
    public const string COMPLETED_TRIGGER = "completed";
    public const string LOCKED_TRIGGER = "locked";
    public const string CLAIMTOCOMPLETE_TRIGGER = "claimtocompleted";
    public const string LOCKEDTOIDLE_TRIGGER = "lockedtoidle";

    public static Action<int, Transform> OnDailyRewardCollected;

    public TimerUIController missionTimer;
    public Image checkImage;
    public GameObject collectButton;
    public GameObject completeImage;
    public List<Sprite> images;

    public Animator animator;
    public float collectDelay = 1f;

    public MissionPointAddedEffectController missionPointAddedEffectController;

    public Button claimButton;
    

    protected PlayerDailyRewardData data;
    protected PlayerStateData playerState;

    /// <summary>
    /// One-shot flag set by SetData. The first Refresh that finds the card waiting plays the
    /// locked-to-idle transition instead of idle, then clears the flag.
    /// </summary>
    protected bool _isUnlockedInit;

    #region UIController Overrides
    protected override void BindEvents()
    {
      base.BindEvents();

      PlayerDailyRewardChecker.OnPlayerDailyRewardChanged += PlayerDailyRewardCheckerOnOnPlayerDailyRewardChanged;
    }

    protected override void UnBindEvents()
    {
      base.UnBindEvents();

      PlayerDailyRewardChecker.OnPlayerDailyRewardChanged -= PlayerDailyRewardCheckerOnOnPlayerDailyRewardChanged;
    }

    protected override void InitControllers()
    {
      base.InitControllers();

      // The player state is read once here; each Refresh reads the timestamp through this
      // reference.
      playerState = PlayerManagerImpl.instance.GetCurrentPlayerState();

      if(claimButton != null)
      {
        // Re-enabled on every init after Collect has disabled it.
        claimButton.interactable = true;
      }

      Refresh();
    }

    public override void Refresh()
    {
      base.Refresh();

      // Nothing is updated unless the data, the player state and the timer are all present.
      if(data != null && playerState != null && missionTimer != null)
      {
        missionTimer.Refresh();

        int completedN = PlayerManagerImpl.instance.GetDailyRewardsCompleted();

        // The check sprite is picked by reward index; index 2, for example, needs at least three
        // sprites in the list.
        if (checkImage != null && images != null && images.Count > data.index)
        {
          checkImage.overrideSprite = images[data.index];
        }

        if (!data.isCompleted)
        {
          completeImage.SetActive(false);

          // A negative timestamp means no claim has been recorded yet; that case is handled in the
          // else branch.
          if (playerState.lastCompleteDailyMissionTimeStamp >= 0)
          {
            // Only the card whose index equals the completed count can become claimable.
            if (data.index == completedN)
            {
              // The stored value is DateTime.UtcNow.Ticks from Collect, so it is rebuilt from
              // ticks and compared with UtcNow. Claimed at 10:00 with activeTime 24, the card
              // waits until 10:00 the next day. At 09:00 that day, 3600 seconds remain and the
              // card stays idle.
              DateTime lastCompleted = new DateTime(playerState.lastCompleteDailyMissionTimeStamp);
              DateTime utcNow = DateTime.UtcNow;
              DateTime lastCompletedPlusDelay = lastCompleted.AddHours(data.activeTime);

              if ((lastCompletedPlusDelay - utcNow).TotalSeconds > 0)
              {
                collectButton.SetActive(false);

                if (animator != null)
                {
                  if (_isUnlockedInit)
                  {
                    _isUnlockedInit = false;
                    animator.SetTrigger(LOCKEDTOIDLE_TRIGGER);
                  }
                  else
                  {
                    animator.SetTrigger(IDLE_TRIGGER);
                  }
                }
              }
              else
              {
                if (animator != null)
                {
                  animator.SetTrigger(CLAIM_TRIGGER);
                }

                // Once the wait is over, the claim button appears and the timer hides.
                collectButton.SetActive(true);
                missionTimer.gameObject.SetActive(false);
              }
            }
            else
            {
              if (data.isCompleted)
              {
                if (animator != null)
                {
                  animator.SetTrigger(COMPLETED_TRIGGER);
                }
              }
              else if (animator != null)
              {
                animator.SetTrigger(LOCKED_TRIGGER);
              }

              // Cards other than the next one show neither the button nor the timer.
              collectButton.SetActive(false);
              missionTimer.gameObject.SetActive(false);
            }
          }
          else
          {
            // With no claim recorded yet, only the first card is claimable and all others are
            // locked.
            if (data.index == 0)
            {
              collectButton.SetActive(true);

              if (animator != null)
              {
                animator.SetTrigger(CLAIM_TRIGGER);
              }
            }
            else
            {
              if (animator != null)
              {
                animator.SetTrigger(LOCKED_TRIGGER);
              }

              collectButton.SetActive(false);
            }

            missionTimer.gameObject.SetActive(false);
          }
        }
        else
        {
          // Completed cards show the completed state and the check image, and they hide the button
          // and the timer.
          if (animator != null)
          {
            animator.SetTrigger(COMPLETED_TRIGGER);
          }

          completeImage.SetActive(true);
          collectButton.SetActive(false);
          missionTimer.gameObject.SetActive(false);
          checkImage.gameObject.SetActive(true);
        }
      }
    }

    /// <summary>
    /// Stores the reward without refreshing. isUnlocked arms the one-shot locked-to-idle transition
    /// for the next Refresh that finds the card waiting.
    /// </summary>
    public void SetData(PlayerDailyRewardData data, bool isUnlocked = false)
    {
      this.data = data;

      _isUnlockedInit = isUnlocked;
    }

    /// <summary>
    /// Waits the given number of seconds, then redraws the card once.
    /// </summary>
    protected IEnumerator RefreshCoroutine(float refreshRateInSeconds)
    {
      yield return new WaitForSeconds(refreshRateInSeconds);

      Refresh();
    }
    #endregion
    public void Collect()
    {
      if (data != null)
      {
        // Claims are ignored while the mission pop-up is changing.
        if (!MissionUIPopUpController.ChangingMissionPopUp)
          {
          if(claimButton != null)
          {
            // Disabled at once so the button cannot be pressed again before the delayed refresh;
            // InitControllers turns it back on.
            claimButton.interactable = false;
          }

          // Every index except 3 stamps the claim time, which starts the wait for the next card.
          // For index 3, the earlier timestamp is kept.
          if (data.index != 3)
          {
            PlayerManagerImpl.instance.GetCurrentPlayerState().lastCompleteDailyMissionTimeStamp = DateTime.UtcNow.Ticks;
          }

          // The points are added and the reward is marked complete immediately; only the visual
          // follow-up waits.
          PlayerManagerImpl.instance.AddCurrentPlayerMissionsPoints(data.missionPoint);
          PlayerManagerImpl.instance.CompleteCurrentPlayerDailyReward(data.index, true);

          StartCoroutine(CollectCoroutine(collectDelay));
        }
      }
    }

    private IEnumerator CollectCoroutine(float time)
    {
      if(animator!=null)
      {
        // The transition starts at once, before the delay.
        animator.SetTrigger(CLAIMTOCOMPLETE_TRIGGER);
      }

      yield return new WaitForSeconds(time);

      if (OnDailyRewardCollected != null)
      {
        // Listeners receive the points gained and this card's transform.
        OnDailyRewardCollected(data.missionPoint, this.transform);
      }

      Refresh();
    }

    public void PlayButtonForwardSound()
    {
      SoundManagerImpl.instance.PlayClickSound();
    }

    public void TrackUIButtonIteraction(string action)
    {
      if (AnalyticsManagerImpl.instance != null)
      {
        // Reports the action with the active scene name as panel, this object's name as button and
        // the fixed type Button. Nothing is reported when no analytics manager exists.
        string panel = SceneManager.GetActiveScene().name;
        string button = this.gameObject.name;
        string type = "Button";

        AnalyticsManagerImpl.instance.TrackUIInteraction(action, panel, button, type);
      }
    }

    private void PlayerDailyRewardCheckerOnOnPlayerDailyRewardChanged(PlayerData playerData, TimeSpan time)
    {
      if(missionTimer != null)
      {
        // Each change shows the timer and loads the remaining seconds into it.
        missionTimer.gameObject.SetActive(true);

        missionTimer.SetData(time.TotalSeconds);

        int completedN = PlayerManagerImpl.instance.GetDailyRewardsCompleted();

        // While this is the next card and time remains, only the timer ticks. Otherwise the whole
        // card is redrawn, which can hide the timer again and show the claim button.
        if (data.index == completedN && time.TotalSeconds > 0)
        {
          missionTimer.Refresh();
        }
        else
        {
          Refresh();
        }
      }
    }
  }
}
