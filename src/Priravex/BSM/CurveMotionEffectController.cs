/*
 * Moves objectToAnimate from its starting point to a target chosen by subclasses, shaping the path
 * with curves from a configuration picked at random for each run. Start calls Init(true), which
 * resets state through initActions, and then StartEffect, which picks the Y inversion, fetches the
 * target and hands it to startEffect. Update then samples the curves through moveToTarget each
 * frame while advancing currentTime, until the object is within 0.1 units of the target.
 * FinishEffect fires the finish trigger and the static OnFinished event, then hides the object,
 * after delayToHideAfterFinish seconds when that is positive.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Priravex.BSM
{
    public abstract class CurveMotionEffectController : MonoBehaviour
    {
        #region Events

        /// <summary>
        /// Static, so a subscriber hears from every instance; startEffect raises it with the
        /// instance whose movement just began.
        /// </summary>
        public static event Action<CurveMotionEffectController> OnStarted;
        /// <summary>
        /// Static as well; FinishEffect raises it before the hide step, whether that step is
        /// delayed or not.
        /// </summary>
        public static event Action<CurveMotionEffectController> OnFinished;

        #endregion // Events
        
        #region Member classes
        /// <summary>
        /// One movement pattern: movementCurve drives progress along the straight path, and the
        /// optional Y, Z and scale curves add to it; moveToTarget samples an optional curve only
        /// when its use flag is set.
        /// </summary>
        [System.Serializable]
        public class MovementConfig
        {
            /// <summary>
            /// Added once to the object's position in startEffect before the starting point is
            /// recorded; a zero vector skips the shift.
            /// </summary>
            public Vector3 startingPositionOffset = Vector3.zero;
            public bool lookAtCamera;

            public CurveData movementCurve;
            
            public bool useYOffsetCurve = true;
            public CurveData yOffsetCurve;
            
            public bool useZOffsetCurve;
            public CurveData zOffsetCurve;
            
            public bool useScaleCurve;
            public CurveData scaleCurve;
        }
        
        /// <summary>
        /// Sampled as curve.Evaluate(time / timeMultiplier) * amplitudeMultiplier, so
        /// timeMultiplier stretches the curve in time and amplitudeMultiplier scales its value; for
        /// example, time 0.5 with timeMultiplier 2 reads the curve at 0.25.
        /// </summary>
        [System.Serializable]
        public class CurveData
        {
            public AnimationCurve curve;
            public float amplitudeMultiplier = 1;
            public float timeMultiplier = 1;
        }
        #endregion // Member classes

        #region Global Config
        public Transform objectToAnimate;

        public Animator animator;
        public string startTriggerName;
        public string finishTriggerName;

        public List<MovementConfig> movementConfigurations;
        /// <summary>
        /// When set, StartEffect mirrors the Y offset curve on roughly half of the runs.
        /// </summary>
        public bool useInvertedYCurveRandomly;
        #endregion // Global Config
        
        #region Current State
        public bool IsInitialized { get; protected set; }
        /// <summary>
        /// Chosen in StartEffect and read by applyMovement to negate the Y offset.
        /// </summary>
        protected bool _invertedY = false;
        public bool IsStarted { get; protected set; }
        public bool IsFinished { get; protected set; }
        
        /// <summary>
        /// Set by startEffect; its difference from startingPosition gives the path length and
        /// direction used every frame.
        /// </summary>
        protected Vector3 targetPosition;
        /// <summary>
        /// First read from getStartingPosition in initActions, then replaced in startEffect by the
        /// object's live position after the configured offset.
        /// </summary>
        protected Vector3 startingPosition;
        
        /// <summary>
        /// Seconds since the movement began; this is the time fed to every curve, and it is reset
        /// to zero on init and on finish.
        /// </summary>
        protected float currentTime;
        protected MovementConfig currentMovementConfig;
        #endregion // Current State
        
        #region Settings
        /// <summary>
        /// Seconds to wait after finishing before hideActions runs; zero or less hides at once.
        /// </summary>
        public float delayToHideAfterFinish = 1f;
        #endregion // Settings
        
        #region Abstract Fields
        protected abstract Vector3 getTargetPosition();
        protected abstract Vector3 getStartingPosition();
        #endregion // Abstract fields

        #region Initializer
        /// <summary>
        /// Runs initActions only on the first call or when forceInit is true, so a repeated
        /// unforced call leaves the current state alone.
        /// </summary>
        public void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                IsInitialized = true;

                initActions(forceInit);
            }
        }
        #endregion // Initializer

        #region Actions
        protected virtual void Start()
        {
            // Forcing the init resets state even when a caller already ran Init and StartEffect,
            // as GameplayStarsEffectController does right after instantiating, so the run starts
            // over here.
            Init(true);
            StartEffect();
        }

        protected virtual void Update()
        {
            if (IsInitialized && IsStarted && !IsFinished)
            {
                // The position is drawn for the current time before the clock advances, so the
                // first frame shows time zero.
                moveToTarget(currentTime);
                currentTime += Time.deltaTime;
                if (arrivedToTarget())
                {
                    // On arrival one more sample is drawn at the advanced time before FinishEffect
                    // sets IsFinished and stops further updates.
                    moveToTarget(currentTime);
                    FinishEffect();
                }
            }
        }
        #endregion // Actions

        #region Events
        protected virtual void initActions(bool forceInit)
        {
            // Clears the run state so a forced re-init begins a fresh run;
            // DefaultWinConditionEffectController calls this first and then relies on
            // startingPosition being set.
            IsStarted = false;
            IsFinished = false;
            currentTime = 0;
            currentMovementConfig = null;
            startingPosition = getStartingPosition();
        }
        
        public void StartEffect()
        {
            if (useInvertedYCurveRandomly)
            {
                // A float in [0, 10) against the threshold 5 gives each direction an even chance.
                var rand = UnityEngine.Random.Range(0f, 10f);
                _invertedY = rand >= 5f;
            }
            else
            {
                _invertedY = false;
            }
            // The target is read once at start and kept for the whole run, so a UI element that
            // moves later is not followed.
            var targetPosition = getTargetPosition();
            startEffect(targetPosition);
        }

        protected virtual void startEffect(Vector3 targetPosition)
        {
            if (objectToAnimate != null)
            {
                // hideActions deactivates the object, so it is switched back on here for each new
                // run.
                objectToAnimate.gameObject.SetActive(true);
                
                // Picked at random for each run and kept until FinishEffect clears it.
                currentMovementConfig = selectMovementConfig();
                if (currentMovementConfig != null && currentMovementConfig.startingPositionOffset != Vector3.zero)
                {
                    objectToAnimate.position += currentMovementConfig.startingPositionOffset;
                }
                // The start is re-read from the live position, replacing the value from
                // initActions, so the path begins where the object actually is.
                startingPosition = objectToAnimate.position;
                
                this.targetPosition = targetPosition;

                startAnimation();

                // Update moves the object only once this flag is set.
                IsStarted = true;
                if (OnStarted != null)
                {
                    OnStarted(this);
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find object to animate.");
            }
        }

        public virtual void FinishEffect()
        {
            // Public, so a caller can end the run early; setting IsFinished stops Update, and the
            // configuration is cleared for the next run.
            finishAnimation();
            IsFinished = true;
            currentTime = 0;
            currentMovementConfig = null;
            if (OnFinished != null)
            {
                OnFinished(this);
            }

            if (delayToHideAfterFinish > 0)
            {
                StartCoroutine(HideWithDelay(delayToHideAfterFinish));
            }
            else
            {
                hideActions();
            }
        }

        protected virtual MovementConfig selectMovementConfig()
        {
            var selectedConfiguration = (MovementConfig)null;
            if (movementConfigurations != null && movementConfigurations.Count > 0)
            {
                // The int overload of Random.Range excludes the upper bound, so the index stays in
                // 0..Count-1.
                var randomIndex = UnityEngine.Random.Range(0, movementConfigurations.Count);
                selectedConfiguration = movementConfigurations[randomIndex];
            }
            return selectedConfiguration;
        }

        #endregion // Events

        #region Animation
        protected virtual void startAnimation()
        {
            if (animator != null && !string.IsNullOrEmpty(startTriggerName))
            {
                // The animator is enabled first so the trigger is processed even if it was
                // switched off.
                animator.enabled = true;
                animator.SetTrigger(startTriggerName);
            }
        }
        
        protected virtual void finishAnimation()
        {
            if (animator != null && !string.IsNullOrEmpty(finishTriggerName))
            {
                animator.enabled = true;
                animator.SetTrigger(finishTriggerName);
            }
        }

        protected virtual void moveToTarget(float time)
        {
            if (objectToAnimate != null)
            {
                // This is the full displacement vector; its length scales the main curve and its
                // direction orients the whole offset.
                var targetDistSquare = targetPosition - startingPosition;
                var pathLengh = targetDistSquare.magnitude;
                var pathDirection = targetDistSquare.normalized;
                
                // Optional curves whose use flag is off are passed as null, which applyMovement
                // reads as a zero offset.
                applyMovement(currentMovementConfig.movementCurve,
                              currentMovementConfig.useYOffsetCurve ? currentMovementConfig.yOffsetCurve : null,
                              currentMovementConfig.useZOffsetCurve ? currentMovementConfig.zOffsetCurve : null,
                              currentMovementConfig.lookAtCamera,
                              pathDirection,
                              pathLengh,
                              time);
                applyScale(currentMovementConfig.useScaleCurve ? currentMovementConfig.scaleCurve : null, time);
            }
        }
        
        /// <summary>
        /// Builds an offset in a local frame where +X runs along the path, then rotates that frame
        /// onto pathDirection. The main curve value times pathLengh gives the progress along X, so
        /// a curve value of 1 places the object on the target; the Y and Z curves add offsets in
        /// world units. Example: a path of length 4 with the curve at 0.5 and a Y offset of 0.3
        /// gives (2, 0.3, 0) before rotation.
        /// </summary>
        protected virtual void applyMovement(CurveData movementCurve, CurveData yOffsetCurve, CurveData zOffsetCurve,
                                bool lookAtCamera,
                                Vector3 pathDirection, float pathLengh,
                                float time)
        {
            var xyDirection = (movementCurve != null && movementCurve.curve != null) ? movementCurve.curve.Evaluate(time / movementCurve.timeMultiplier) * movementCurve.amplitudeMultiplier : 0f;
            
            var yOffset = (yOffsetCurve != null && yOffsetCurve.curve != null) ? yOffsetCurve.curve.Evaluate(time / yOffsetCurve.timeMultiplier) * yOffsetCurve.amplitudeMultiplier : 0f;
            // When inverted, the value is negated, so the vertical offset is mirrored.
            yOffset = _invertedY ? -yOffset : yOffset;
            var verticallOffsetDirection = Vector3.up * yOffset;
            
            var zOffset = (zOffsetCurve != null && zOffsetCurve.curve != null) ? zOffsetCurve.curve.Evaluate(time / zOffsetCurve.timeMultiplier) * zOffsetCurve.amplitudeMultiplier : 0f;
            var zOffsetDirection = Vector3.forward * zOffset;

            var xyOffsetDirection = Vector3.right * xyDirection * pathLengh;
            if (yOffset != 0)
            {
                xyOffsetDirection += verticallOffsetDirection;
            }
            if (zOffset != 0)
            {
                xyOffsetDirection += zOffsetDirection;
            }
            
            if (lookAtCamera)
            {
                // The local offset is turned about the X axis by -90 minus the camera rotation's x
                // value, before the path rotation is applied.
                xyOffsetDirection = Quaternion.AngleAxis(-90 - Camera.main.transform.rotation.x, Vector3.right) * xyOffsetDirection;
            }
            
            // FromToRotation maps +X onto the path direction; for a path along +X it is the
            // identity.
            var pathRotation = Quaternion.FromToRotation(Vector3.right, pathDirection);
            var finalDirection = (pathRotation * xyOffsetDirection);
            
            // The position is set absolutely from startingPosition each frame, so nothing
            // accumulates between frames.
            objectToAnimate.position = startingPosition + finalDirection;
        }

        /// <summary>
        /// Sets a uniform local scale from the curve only when a scale curve is passed; null leaves
        /// the scale as it is, and a CurveData without an AnimationCurve yields scale zero.
        /// </summary>
        protected void applyScale(CurveData scaleCurve, float time)
        {
            if (scaleCurve != null)
            {
                var scale = (scaleCurve != null && scaleCurve.curve != null) ? scaleCurve.curve.Evaluate(time / scaleCurve.timeMultiplier) * scaleCurve.amplitudeMultiplier : 0f;
                objectToAnimate.localScale = Vector3.one * scale;
                
            }
        }
        
        protected virtual bool arrivedToTarget()
        {
            // Arrival is a 0.1-unit distance check, so a main curve that never brings the object
            // that close to the target keeps the effect running.
            var arrived = Vector3.Distance(objectToAnimate.position, targetPosition) <= 0.1f;
            return arrived;
        }
        
        /// <summary>
        /// Started by FinishEffect; if the GameObject is deactivated or destroyed before the delay
        /// ends, the coroutine stops and hideActions does not run.
        /// </summary>
        protected IEnumerator HideWithDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            hideActions();
        }
        
        /// <summary>
        /// Puts the object back at its recorded start and deactivates it so it can run again; the
        /// UI effect subclasses here also destroy the effect object afterwards.
        /// </summary>
        protected virtual void hideActions()
        {
            objectToAnimate.position = startingPosition;
            objectToAnimate.gameObject.SetActive(false);
        }
        #endregion // Animation
    }

    /// <summary>
    /// Targets a UI element by mapping its viewport position back into the world at this effect's
    /// depth, and derives the starting position from objectToAnimate in the same way.
    /// </summary>
    public abstract class DefaultUICurveMotionEffectController : CurveMotionEffectController
    {
        protected abstract GameObject getTargetUIElementGameObject();

        protected override Vector3 getTargetPosition()
        {
            var targetPosition = Vector3.zero;

            var startPosition = Vector3.zero;
            var targetGameObject = getTargetUIElementGameObject();
            if (targetGameObject != null)
            {
                // RETRIEVE CANVAS
                var targetTransform = targetGameObject.GetComponent<RectTransform>();
                var rootRectTransform = targetTransform.root.GetComponent<RectTransform>();
                var canvasCamera = Camera.main;
                // When the UI root has a RectTransform its Canvas camera is used; a Canvas without
                // a worldCamera gives null, which the next check replaces with the main camera.
                if (rootRectTransform != null)
                {
                    canvasCamera = rootRectTransform.GetComponent<Canvas>().worldCamera;
                }
                // RETRIEVE CANVAS - END
                if (canvasCamera == null)
                {
                    canvasCamera = Camera.main;
                }
                // The element's viewport point is projected back through the main camera with this
                // object's Z distance from that camera as depth, so the target shares the effect's
                // depth; a camera at z = -10 and an effect at z = 0 give depth 10.
                var canvasPositon = canvasCamera.WorldToViewportPoint(targetGameObject.transform.position);
                canvasPositon = new Vector3(canvasPositon.x,
                                        canvasPositon.y,
                                        gameObject.transform.position.z - Camera.main.transform.position.z);
                var targetPositon = Camera.main.ViewportToWorldPoint(canvasPositon);
                
                targetPosition = targetPositon;
            }
            else
            {
                // Without a target element the effect heads for (0, -1, 0).
                targetPosition = startPosition + new Vector3(0, -1, 0);
            }

            return targetPosition;
        }

        protected override Vector3 getStartingPosition()
        {
            // The position goes out to viewport space and back through the main camera, using its
            // Z distance from the camera as depth, so for a camera looking straight along +Z the
            // result is the same point.
            var cameraPosition = UnityEngine.Camera.main.WorldToViewportPoint(objectToAnimate.position);
            cameraPosition = new Vector3(cameraPosition.x,
                                    cameraPosition.y,
                                    objectToAnimate.position.z - UnityEngine.Camera.main.transform.position.z);
            var objectToAnimatePosition = UnityEngine.Camera.main.ViewportToWorldPoint(cameraPosition);
            var result = objectToAnimate != null ? objectToAnimatePosition : this.transform.position;
            return result;
        }
    }
}
