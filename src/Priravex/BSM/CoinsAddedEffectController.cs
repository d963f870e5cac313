/*
 * Sends an effect along curves to the soft-coin counter in the player info panel, shifted by
 * finalOffset, and destroys the effect object after the base hide step.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public class CoinsAddedEffectController : DefaultUICurveMotionEffectController
    {
        public Vector3 finalOffset;

        protected override GameObject getTargetUIElementGameObject()
        {
            var targetGameObject = (GameObject)null;
            var playerInfoUIController = Object.FindObjectOfType<PlayerInfoUIController>();
            if (playerInfoUIController != null && playerInfoUIController.softCoinsUIController != null)
            {
                // The counter's image is the preferred target; if the CounterUIController or its
                // image is missing, the soft-coin controller's own object is used instead.
                var softUIController = playerInfoUIController.softCoinsUIController.GetComponent<CounterUIController>();
                if (softUIController != null && softUIController.counterImage != null)
                {
                    targetGameObject = softUIController.counterImage.gameObject;
                }
                else
                {
                    targetGameObject = playerInfoUIController.softCoinsUIController.gameObject;
                }
            }
            // Null, when no PlayerInfoUIController or soft-coin controller is found, makes the
            // base aim at (0, -1, 0).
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
