/*
 * Moves an effect object from where it stands at Init to destiny. It travels either in a straight
 * line at constant speed or along a quadratic Bezier curve over lifeTime. On arrival it hides the
 * model, shows the destroy FX, and removes the trail after standByTime. Init must be called to
 * record the start, compute the control point and start the effect; until then Update does
 * nothing. isStarted and isFinished gate the per-frame movement and stop it once the target is
 * reached.
 */
using System.Collections;
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Controlador de los efectos generales de los ingredientes que se mueven
    /// </summary>
    public class MovableEffectController : MonoBehaviour
    {
        /// <summary>
        /// When true, startEffect moves the object to the recorded start position.
        /// </summary>
        public bool showOnStandByPosition;
        /// <summary>
        /// Selects straight-line movement instead of the Bezier curve.
        /// </summary>
        public bool linealMode;
        public GameObject trailPrefab;
        /// <summary>
        /// Curve duration in the same units as bezierTime, used only by the Bezier mode; with
        /// velocity 2 and lifeTime 1 the curve takes 0.5 s.
        /// </summary>
        public float lifeTime;
        /// <summary>
        /// World position the effect ends at; read once by loadTargetPositions.
        /// </summary>
        public Vector3 destiny;
        public Animator animator;
        public GameObject fbx;
        public GameObject destroyFX;

        public string inTriggerName = "in";
        public string outTriggerName = "out";

        /// <summary>
        /// Wait between showing the destroy FX and destroying the trail.
        /// </summary>
        public float standByTime = 0.5f;
        
        /// <summary>
        /// Units per second in lineal mode, a time multiplier in Bezier mode, and a scale on the
        /// arrival threshold in goToPosition.
        /// </summary>
        public float velocity = 1f;

        #region Bezier members

        /// <summary>
        /// Divisor of the start-to-end distance that gives the control point's x offset; larger
        /// values flatten the curve.
        /// </summary>
        [Header("Bezier controls")]
        public float controlPointBreakDistanceFactorX = 2f;

        /// <summary>
        /// Same as the x factor, but for the y offset.
        /// </summary>
        public float controlPointBreakDistanceFactorY = 2f;

        /// <summary>
        /// The control point sits this far toward negative z from the start.
        /// </summary>
        public float controlPointZ = 5f;

        protected Vector3 standByTargetPosition;

        protected Vector3 finishTargetPosition;

        protected Vector3 controlPointPosition;

        protected float curveX;

        protected float curveY;

        protected float curveZ;

        /// <summary>
        /// Elapsed curve time, advanced by deltaTime times velocity and compared with lifeTime.
        /// </summary>
        protected float bezierTime;

        #endregion

        #region State members
        /// <summary>
        /// Set by startEffect; Update moves the object only while it is true.
        /// </summary>
        protected bool isStarted;

        /// <summary>
        /// Set on arrival or by finishEffect, which stops all movement in Update.
        /// </summary>
        protected bool isFinished;
        #endregion

        /// <summary>
        /// Trail created by startEffect and destroyed at the end of AutoDestroyCoroutine.
        /// </summary>
        protected GameObject trailGO;


        public void Init()
        {
            if (animator == null)
            {
                // If no animator is assigned, one is looked up in this object's hierarchy.
                animator = GameObjectUtils.GetComponentInHierarchy<Animator>(gameObject, true, false);
            }
            if (animator != null)
            {
                animator.logWarnings = false;
            }

            // Positions are recorded before startEffect, which may move the object to
            // standByTargetPosition.
            loadTargetPositions();

            startEffect();
        }

        public void Update()
        {
            if (isStarted)
            {
                if (linealMode)
                {
                    var deltaTime = Time.deltaTime;
                    if (!isFinished)
                    {
                        // Each frame the object moves velocity times deltaTime toward the target.
                        goToPosition(finishTargetPosition, velocity*deltaTime, velocity);
                    }
                }
                else
                {
                    if (!isFinished)
                    {
                        // This is the parameter of the equation, where t=0 is the first point and t=1 is the last. 
                        bezierTime = bezierTime + Time.deltaTime*velocity;

                        // Once elapsed time reaches lifeTime, the object is placed exactly on the
                        // end point, so an overshoot in the last frame never shows.
                        if (bezierTime >= lifeTime)
                        {
                            // We want to STOP the movement
                            isStarted = false;
                            isFinished = true;
                            transform.position = finishTargetPosition;
                            StartCoroutine("AutoDestroyCoroutine");
                        }
                        else
                        {
                            // Normalised curve parameter: bezierTime 0.3 with lifeTime 0.6 gives t
                            // 0.5, where the position is 0.25 of the start plus 0.5 of the control
                            // point plus 0.25 of the end.
                            var t = bezierTime/lifeTime;

                            //Apply the formula to find out the translation vector and other variables
                            var BezierCurve =
                                Mathf.Pow(1 - t, 2f)*standByTargetPosition + 2*(1-t)*controlPointPosition*t +
                                Mathf.Pow(t, 2f)*finishTargetPosition;

                            //Translate the missile towards that.

                            transform.position = BezierCurve;
                        }
                    }
                }
            }
        }

        protected void loadTargetPositions()
        {
            // The start is wherever the object stands when Init runs.
            standByTargetPosition = transform.position;
            finishTargetPosition = destiny;
            controlPointPosition = CalculateControlPoint(standByTargetPosition, finishTargetPosition);
        }

        protected void goToPosition(Vector3 targetPosition, float deltaMove, float velocity)
        {
            // The arrival threshold grows with speed, so velocity 2 places the object on the
            // target from within 0.1 units.
            if (Vector3.Distance(transform.position, targetPosition) <= (0.05f*velocity))
            {
                transform.position = targetPosition;
                isFinished = true;
                StartCoroutine("AutoDestroyCoroutine");
            }
            else
            {
                // Direction is recomputed every frame from the current position.
                Vector3 direction = (targetPosition - gameObject.transform.position).normalized;
                transform.position = transform.position + direction*deltaMove;
            }
        }

        protected void startEffect()
        {
            // Repeat calls do nothing while the effect is started.
            if (!isStarted)
            {
                if (trailPrefab != null)
                {
                    trailGO = Instantiate(trailPrefab, transform);
                }

                isStarted = true;
                isFinished = false;
                if (showOnStandByPosition)
                {
                    transform.position = standByTargetPosition;
                }

                // Play 'in' animation
                if (animator != null && !string.IsNullOrEmpty(inTriggerName))
                {
                    animator.enabled = true;
                    // The trigger is set only when the animator's object is active, but the
                    // animator is enabled in either case.
                    if (animator.gameObject.activeSelf)
                    {
                        animator.SetTrigger(inTriggerName);
                    }
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to start 'in' animation on effect: " + gameObject);
                }

                //FX desactivate
                if (destroyFX != null)
                {
                    // The destroy FX is hidden at the start and shown again in
                    // AutoDestroyCoroutine.
                    destroyFX.SetActive(false);
                }
            }
        }
        protected void finishEffect()
        {
            // Acts once per run; setting isFinished also stops the movement in Update.
            if (isStarted && !isFinished)
            {
                isFinished = true;

                // Play 'out' animation before destroying the effect
                if (animator != null && !string.IsNullOrEmpty(outTriggerName))
                {
                    animator.enabled = true;
                    animator.SetTrigger(outTriggerName);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to start 'out' animation on effect: " + gameObject);
                }
            }
        }

        protected void destroyEffect()
        {
           
        }

        /// <summary>
        /// Runs on arrival: it hides the model, shows the destroy FX, then after standByTime
        /// destroys the trail; this object itself is not destroyed here.
        /// </summary>
        IEnumerator AutoDestroyCoroutine()
        {
            if (fbx != null)
            {
                fbx.SetActive(false);
            }
            if (destroyFX != null)
            {
                destroyFX.SetActive(true);
            }
            yield return new WaitForSeconds(standByTime);
            if (trailGO != null)
            {
                Destroy(trailGO.gameObject);
            }
        }

        /// <summary>
        /// With start (0,0,0), end (3,4,0), both factors 2 and controlPointZ 5, the distance is 5,
        /// giving (2.5,2.5,-5) when the end is higher, or (-2.5,-2.5,-5) otherwise.
        /// </summary>
        Vector3 CalculateControlPoint(Vector3 initPoint, Vector3 finalPoint)
        {
            Vector3 contPoint = Vector3.zero;

            // the break point of the quadratic bezier must be adaptive
            var distanceX = Vector3.Distance(initPoint, finalPoint);

            // An end at the same height falls into the else branch and bends the curve down and
            // back.
            if (finalPoint.y > initPoint.y)
            {
                // tile stop above available tile
                contPoint = new Vector3(initPoint.x + (distanceX/controlPointBreakDistanceFactorX),
                    initPoint.y + (distanceX/controlPointBreakDistanceFactorY), initPoint.z - controlPointZ);
            }
            else
            {
                // tile stop at same level of available tile
                contPoint = new Vector3(initPoint.x - (distanceX/controlPointBreakDistanceFactorX),
                    initPoint.y - (distanceX/controlPointBreakDistanceFactorY), initPoint.z - controlPointZ);
            }

            return contPoint;
        }
    }
}
