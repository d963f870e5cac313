/*
 * UI curve-motion effect that flies toward a target object supplied through SetTarget and displays
 * a thumbnail. It plays a sound when it starts and destroys its own GameObject once it hides.
 * Start is overridden to do nothing, so SetTarget must supply the target before the effect starts.
 */
using TelleFen;
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM
{
    public class RecipeBookNewAddedEffectController : DefaultUICurveMotionEffectController
    {

        protected GameObject targetGO;
        public ThumbnailUIController thumbnailController;

        protected override void Start()
        {
            // at start, don't look for configured references
        }

        protected override GameObject getTargetUIElementGameObject()
        {
            return targetGO;
        }

        protected override void startEffect(Vector3 targetPosition)
        {
            Singleton<SoundManagerImpl>.instance.PlaySound("BookShowNewPlate");
            base.startEffect(targetPosition);
        }

        protected override void hideActions()
        {
            base.hideActions();
            // Destroyed after the base hide actions, so each instance runs only once.
            Destroy(gameObject);
        }

        public void SetTarget(GameObject targetGo, ThumbnailData thumbnailData)
        {
            targetGO = targetGo;
            // The thumbnail is set up only when both the controller and the data exist; the target
            // is stored either way.
            if (thumbnailController != null && thumbnailData != null)
            {
                thumbnailController.SetData(thumbnailData);
                thumbnailController.Init(true);
            }
        }
    }
}
