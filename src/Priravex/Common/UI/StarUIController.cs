/*
 * Plays a star's completed animation on request and its reset animation whenever any game mode
 * starts. Both paths enable the animator first and log a warning when the animator or trigger name
 * is missing.
 */
using UnityEngine;

namespace Priravex.Common.UI
{
    public class StarUIController : UIController
    {
        public Animator animator;
        public string completeTriggerName = "completed";
        public string resetTriggerNAme = "reset";

        protected override void BindEvents()
        {
            base.BindEvents();

            // Because the event is static, every instance resets on each game-mode start, whatever
            // the mode.
            GameMode.OnGameModeStarted += GameplayGameModeOnOnGameModeStarted;
        }

        protected override void UnBindEvents()
        {
            // Unsubscribing matters because the static event would otherwise keep a reference to
            // this instance.
            GameMode.OnGameModeStarted -= GameplayGameModeOnOnGameModeStarted;

            base.UnBindEvents();
        }

        public void StartCompletedAnimation()
        {
            // Trigger animation
            if (animator != null && !string.IsNullOrEmpty(completeTriggerName))
            {
                // Enabled before the trigger in case the animator was left disabled.
                animator.enabled = true;
                animator.SetTrigger(completeTriggerName);
            } else
            {
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to start completed animation: Null animator or trigger name.");
            }
        }

        // Listeners
        protected void GameplayGameModeOnOnGameModeStarted(GameMode gameMode)
        {
            // Trigger animation
            if (animator != null && !string.IsNullOrEmpty(resetTriggerNAme))
            {
                animator.enabled = true;
                animator.SetTrigger(resetTriggerNAme);
            }
            else
            {
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to start reset animation: Null animator or trigger name.");
            }
        }
    }
}
