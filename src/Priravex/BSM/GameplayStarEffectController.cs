/*
 * Flies a star effect to one star of the StarsUIController, plays a sound at launch and another on
 * the first movement frame, and starts that star's completed animation when the flight ends.
 */
using UnityEngine;

namespace Priravex.BSM
{
    public class GameplayStarEffectController : DefaultUICurveMotionEffectController
    {
        public int starNum;
        public string startTriggerSound = "starPanel";
        public string finishTriggerSound = "starPanelUp";
        
        protected GameObject targetGO;
        protected bool soundPlayed;

        protected override GameObject getTargetUIElementGameObject()
        {
            var targetGameObject = (GameObject)null;
            var starsUIController = Object.FindObjectOfType<Priravex.Common.UI.StarsUIController>();
            if (starsUIController != null)
            {
                // starNum is 1-based, so 1 picks stars[0]; the chosen star is kept in targetGO for
                // finishAnimation.
                var star = starsUIController.stars[starNum-1];
                targetGO = star.gameObject;
                targetGameObject = targetGO;
            }
            return targetGameObject;
        }
        
        protected override void finishAnimation()
        {
            base.finishAnimation();
            if (targetGO != null)
            {
                var starController = targetGO.GetComponent<Priravex.Common.UI.StarUIController>();
                // Runs inside FinishEffect, so the star animates as the effect arrives, before any
                // hide delay.
                starController.StartCompletedAnimation();
            }
        }

        protected override void startEffect(Vector3 targetPosition)
        {
            base.startEffect(targetPosition);
            Singleton<SoundManagerImpl>.instance.PlaySound(startTriggerSound);
        }

        protected override void moveToTarget(float time)
        {
            // soundPlayed is never reset, so this sound plays once per component even across runs.
            if (!soundPlayed)
            {
                soundPlayed = true;
                Singleton<SoundManagerImpl>.instance.PlaySound(finishTriggerSound);
            }
            
            base.moveToTarget(time);
        }
    }
}
