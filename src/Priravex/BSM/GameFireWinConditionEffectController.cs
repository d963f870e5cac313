/*
 * Plays a fire effect that moves this object toward a standby point and then toward the matching
 * win-condition entry in the HUD, with an animator trigger for each phase. OnEnable finds an
 * Animator if none is set, computes both target points and starts the effect; a coroutine waits
 * standByTime seconds and then switches to the finish phase. Update moves the object at inVelocity
 * toward the standby point until that switch, and at outVelocity toward the finish point after it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Priravex.Common.UI;

namespace Priravex.BSM
{
    public class GameFireWinConditionEffectController : MonoBehaviour
    {
        #region Config
        /// <summary>
        /// A HUD entry whose data id is in this list becomes the finish target; the first such
        /// entry in the HUD list is used.
        /// </summary>
        public List<string> winConditionIds = new List<string>()
        {
            "clear_all_cols",
            "clear_random_cols"
        };
        #endregion // Config
        
        #region Config
        public string inTriggerName = "in";
        public string outTriggerName = "out";
        public float standByTime = 3f;
        /// <summary>
        /// Units per second toward the standby point; it also sets the snap radius in goToPosition.
        /// </summary>
        public float inVelocity = 1f;
        public float outVelocity = 3f;
        #endregion // Config

        #region Config
        /// <summary>
        /// When set, loadTargetPositions overwrites standByTargetPosition with a point derived from
        /// the shooter; otherwise the inspector value is kept.
        /// </summary>
        public bool autoConfigureStandByTargetPosition = false;
        public Vector3 standByTargetPosition;
        public Vector3 finishTargetPosition;
        #endregion // Config

        #region Setup
        public Animator animator;
        
        /// <summary>
        /// isStarted is cleared in OnDisable so the next OnEnable can start again; isFinished is
        /// reset in startEffect.
        /// </summary>
        protected bool isStarted;
        protected bool isFinished;
        #endregion // Setup
        
        #region Life cycle
        public void OnEnable()
        {
            if (animator == null)
            {
                animator = GameObjectUtils.GetComponentInHierarchy<Animator>(this.gameObject, true);
            }
            // Targets are recomputed on every enable, so the HUD element's current screen spot is
            // used each time.
            loadTargetPositions();
            startEffect();
        }

        public void OnDisable()
        {
            isStarted = false;
        }

        public void Update()
        {
            if (isStarted)
            {
                // Moving by velocity times deltaTime keeps the speed independent of frame rate;
                // once at the finish point the object stays there while enabled.
                var deltaTime = Time.deltaTime;
                if (!isFinished)
                {
                    goToPosition(standByTargetPosition, inVelocity * deltaTime, inVelocity);
                } 
                else
                {
                    goToPosition(finishTargetPosition, outVelocity * deltaTime, outVelocity);
                }
            }
        }
        #endregion // Life cycle

        #region Actions
        protected void loadTargetPositions()
        {
            var boardCenterPosition = Vector3.zero;
            var shooterPosition = Contexts.sharedInstance.game.shooterEntity.position.value;
            
            if (autoConfigureStandByTargetPosition)
            {
                // The board centre is taken as the origin: the standby point is at the shooter's
                // X, halfway to it in Y, and at the shooter's Z; a shooter at (1, -8, 0) gives (1,
                // -4, 0).
                standByTargetPosition = new Vector3(shooterPosition.x, boardCenterPosition.y + (shooterPosition.y - boardCenterPosition.y) / 2f, shooterPosition.z);
            }
            
            var targetGameObject = getUIWinConditionController();
            if (targetGameObject != null)
            {
                // RETRIEVE CANVAS
                var targetTransform = targetGameObject.GetComponent<RectTransform>();
                var rootRectTransform = targetTransform.root.GetComponent<RectTransform>();
                // Here the canvas camera is any Camera under the UI root, with the main camera as
                // the fallback.
                var canvasCamera = rootRectTransform.GetComponentInChildren<Camera>();
                if (canvasCamera == null)
                {
                    canvasCamera = Camera.main;
                }
                // Projected back with this object's Z distance from the main camera as depth, so
                // the finish point shares the effect's depth.
                var canvasPositon = canvasCamera.WorldToViewportPoint(targetGameObject.transform.position);
                canvasPositon = new Vector3(canvasPositon.x,
                                        canvasPositon.y,
                                        gameObject.transform.position.z - Camera.main.transform.position.z);
                var targetPositon = Camera.main.ViewportToWorldPoint(canvasPositon);
                
                finishTargetPosition = targetPositon;
            }
            else
            {
                // Without a matching HUD entry the effect heads for one unit below the shooter.
                finishTargetPosition = shooterPosition + new Vector3(0, -1, 0);
            }
        }

        protected GameObject getUIWinConditionController()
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
                        targetGameObject = winCondition.gameObject;
                        break;
                    }
                }
            }
            return targetGameObject;
        }

        protected void goToPosition(Vector3 targetPosition, float deltaMove, float velocity)
        {            
            // The snap radius scales with velocity: at velocity 3 it is 0.15, and a frame at 60
            // fps moves 3 × 1/60 = 0.05, which lands within it.
            if (Vector3.Distance(this.gameObject.gameObject.transform.position, targetPosition) <= 0.05f * velocity)
            {
                this.gameObject.transform.position = targetPosition;
            }
            else
            {                
                // Normalizing makes deltaMove the exact distance moved this frame.
                var dir = (targetPosition - this.gameObject.transform.position).normalized;
                this.gameObject.transform.position += dir * deltaMove;
            }            
        }

        protected void startEffect()
        {
            // A second call while a run is active does nothing.
            if (!isStarted)
            {
                isStarted = true;
                // isStarted is cleared in OnDisable, so re-enabling the same object restarts
                // the effect.
                isFinished = false;
                if (animator != null && !string.IsNullOrEmpty(inTriggerName))
                {
                    animator.enabled = true;
                    animator.SetTrigger(inTriggerName);
                }
                else
                {
                    Debug.LogWarning("[" + this.GetType().Name + "] Unable to start 'in' animation on effect: " + this.gameObject);
                }
                // The coroutine is stopped if the object is disabled before standByTime passes,
                // and the out phase waits for the restart on the next enable.
                StartCoroutine(startCoroutine());
            }
        }
        
        protected void finishEffect()
        {
            if (isStarted && !isFinished)
            {
                // Setting isFinished switches Update to the finish target; the guard turns repeat
                // calls into no-ops.
                isFinished = true;
                if (animator != null && !string.IsNullOrEmpty(outTriggerName))
                {
                    animator.enabled = true;
                    animator.SetTrigger(outTriggerName);
                }
                else
                {
                    Debug.LogWarning("[" + this.GetType().Name + "] Unable to start 'out' animation on effect: " + this.gameObject);
                }
            }
        }
        
        protected void destroyEffect()
        {
            Destroy(this.gameObject);
        }
        #endregion // Actions
        
        #region Co-Routines
        protected IEnumerator startCoroutine()
        {
            yield return new WaitForSeconds(standByTime);
            finishEffect();
        }
        #endregion // Co-Routines
    }
}
