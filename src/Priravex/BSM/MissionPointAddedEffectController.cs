/*
 * Sends an effect along curves to the mission chest's progression text, shifted by finalOffset,
 * and destroys the effect object after the base hide step.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public class MissionPointAddedEffectController : DefaultUICurveMotionEffectController
    {
        public Vector3 finalOffset;

        protected override GameObject getTargetUIElementGameObject()
        {
            var targetGameObject = (GameObject)null;
            var missionUIController = Object.FindObjectOfType<MissionBigChestUIController>();
            if (missionUIController != null && missionUIController.progressionText != null)
            {
                targetGameObject = missionUIController.progressionText.gameObject;
            }
            // Null, when the MissionBigChestUIController or its text is missing, makes the base
            // aim at (0, -1, 0).
            return targetGameObject;
        }
        
        protected override Vector3 getTargetPosition()
        {
            return base.getTargetPosition() + finalOffset;
        }

        protected override void hideActions()
        {
            base.hideActions();
            Object.Destroy(gameObject);
        }
    }
}
