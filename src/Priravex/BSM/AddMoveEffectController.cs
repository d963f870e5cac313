/*
 * Sends an effect along curves to the scene's lose-condition text, shifted by finalOffset, and
 * destroys the effect object after the base hide step.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public class AddMoveEffectController : DefaultUICurveMotionEffectController
    {
        public Vector3 finalOffset;

        protected override GameObject getTargetUIElementGameObject()
        {
            var targetGameObject = (GameObject)null;
            var loseConditionUIController = Object.FindObjectOfType<LoseConditionUIController>();
            // Null is returned when the controller or its text is missing, and the base then aims
            // at (0, -1, 0).
            if (loseConditionUIController != null && loseConditionUIController.loseConditionText != null)
            {
                targetGameObject = loseConditionUIController.loseConditionText.gameObject;
            }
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
