/*
 * Runs a two-phase win-condition effect: the object first glides to a standby point and waits
 * there, and then the base curve motion carries it to the matching win-condition entry in the HUD.
 * Start forces Init, plays the start trigger and copies finishTriggerName into startTriggerName,
 * so the later StartEffect plays the finish trigger at launch. Update drives the standby phase and
 * then calls base.Update, which stays idle until StartEffect sets IsStarted.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public class DefaultWinConditionEffectController : DefaultUICurveMotionEffectController
    {
        #region Config
        /// <summary>
        /// A HUD entry matches when its data id is in this list; the first matching entry in the
        /// HUD list is used.
        /// </summary>
        public List<string> winConditionIds = new List<string>()
        {
            "clear_all_cols",
            "clear_random_cols"
        };
        #endregion // Config
        
        #region Standby settings
        public bool standByOnBoardCenterPosition = false;
        public Vector3 standByPositionOffset = Vector3.zero;
        public float standByTime = 2f;
        public MovementConfig standByMovementConfig;
        /// <summary>
        /// True only during standby; initActions clears it and Start sets it again after the init.
        /// </summary>
        protected bool standingBy = true;
        protected float currentStandByTime;
        protected float currentStandByMovementTime;
        protected Vector3 standByTargetPosition;
        #endregion // Standby settings

        #region Action
        protected override void initActions(bool forceInit)
        {
            base.initActions(forceInit);

            currentStandByTime = 0;
            standingBy = false;
            // Resets the object to the start read by the base init, so standby always begins from
            // that point.
            objectToAnimate.position = startingPosition;
            if (standByOnBoardCenterPosition)
            {
                var boardCenterPosition = Vector3.zero;
                // With the board centre at the origin, the standby point sits at the shooter's X,
                // halfway between the origin and the shooter in Y, and at the starting Z; a
                // shooter at (2, -6, z) gives (2, -3, start Z).
                var shooterPosition = Contexts.sharedInstance.game.shooterEntity.position.value;
                standByTargetPosition = new Vector3(shooterPosition.x, boardCenterPosition.y + (shooterPosition.y - boardCenterPosition.y) / 2f, startingPosition.z);
            }
            else
            {
                standByTargetPosition = objectToAnimate.position;
            }
            // The offset applies to both cases.
            standByTargetPosition += standByPositionOffset;
        }

        protected override void Start()
        {
            Init(true);

            standingBy = true;
            startAnimation();
            startTriggerName = finishTriggerName;
        }

        protected override void Update()
        {
            if (IsInitialized && standingBy)
            {
                // Vector3 comparison tolerates tiny differences, and the snap below makes the
                // match exact once the curve time is used up.
                if (objectToAnimate.position != standByTargetPosition)
                {
                    var targetDistSquare = standByTargetPosition - startingPosition;
                    var pathLengh = targetDistSquare.magnitude;
                    var pathDirection = targetDistSquare.normalized;
                    // The flags on standByMovementConfig are not read here: the Y and Z curves are
                    // always passed, and its starting offset and scale curve are not used.
                    applyMovement(standByMovementConfig.movementCurve,
                                  standByMovementConfig.yOffsetCurve,
                                  standByMovementConfig.zOffsetCurve,
                                  standByMovementConfig.lookAtCamera,
                                  pathDirection,
                                  pathLengh,
                                  currentStandByMovementTime);
                    currentStandByMovementTime += Time.deltaTime;
                    // The main curve's timeMultiplier serves as the standby travel time; for
                    // example, 1.5 snaps the object onto the standby point after 1.5 seconds.
                    if (currentStandByMovementTime >= standByMovementConfig.movementCurve.timeMultiplier)
                    {
                        objectToAnimate.position = standByTargetPosition;
                    }
                }
                else
                {
                    currentStandByTime += Time.deltaTime;
                    // After standByTime seconds at the standby point the run begins; StartEffect
                    // fetches the HUD target and startEffect re-reads the start from the live
                    // position.
                    if (currentStandByTime >= standByTime)
                    {
                        currentStandByTime = 0;
                        standingBy = false;
                        StartEffect();
                    }
                }
            }

            // Runs every frame; the base moves the object only after StartEffect.
            base.Update();
        }
        #endregion // Action
        
        #region Overrides
        protected override GameObject getTargetUIElementGameObject()
        {
            var targetGameObject = (GameObject)null;
            var winConditionListUIController = Object.FindObjectOfType<WinConditionListHUDUIController>();
            if (winConditionListUIController != null
                && winConditionListUIController.winConditionControllerList != null
                && winConditionListUIController.winConditionControllerList.Count > 0)
            {
                foreach (var winCondition in winConditionListUIController.winConditionControllerList)
                {
                    if (winCondition != null
                        && winCondition.Data != null
                        && winConditionIds.Contains(winCondition.Data.id))
                    {
                        // The entry itself stays the target when it has no ThumbnailUIController
                        // child.
                        targetGameObject = winCondition.gameObject;
                        var thumbnailController = winCondition.GetComponentInChildren<ThumbnailUIController>();
                        if (thumbnailController != null)
                        {
                            targetGameObject = thumbnailController.gameObject;
                        }
                        break;
                    }
                }
            }
            return targetGameObject;
        }
        #endregion // Overrides
    }
}
