/*
 * Shakes a camera transform around a rest position for a set time. Awake registers this component
 * as a camera-shake listener on its own game entity, so a CameraShake event reaches OnCameraShake,
 * which starts a shake unless one is already running. While the shake lasts, Update either jumps
 * each frame to random points near the rest position (old behaviour) or moves toward targets
 * picked at intervals. The frequency curve sets how often a target is picked, and the amplitude
 * curve sets how far it lies. At the end, Update restores the rest position.
 */
using UnityEngine;

namespace TelleFen
{
    public class CameraShake : MonoBehaviour, ICameraShakeListener
    {
        protected GameEntity listener;
        public Transform camTransform;
        public AnimationCurve amplitudeCurve;
        public AnimationCurve frequencyCurve;
        public bool isUIShake;
        public bool teleportBetweenPositions; // Not smooth
        public bool oldBehaviour;
        public bool disableOnIOS;

        /// <summary>
        /// Rest position: shakes are offsets from it, and Update returns here at the end. OnEnable
        /// and StartShake both re-read it.
        /// </summary>
        protected Vector3 _originalPos;
        protected float _shakeDuration = 0.4f;
        protected float _shakeAmount = 0.1f;
        protected float _shakeFrequency = 10f;
        protected float _currentShakeDuration;
        protected float _currentShakeAmount;
        /// <summary>
        /// Seconds between target picks; the smooth walk also uses it as its step length per
        /// second.
        /// </summary>
        protected float _currentTimeBetweenPositions;
        /// <summary>
        /// Time since the last target pick; StartShake does not reset it.
        /// </summary>
        protected float _timeFromLastPosition;
        protected Vector3 _currentTargetPosition;
        public bool IsStarted { get; protected set; }

        //==============================================================================================================

        void Awake()
        {
            if (camTransform == null)
            {
                camTransform = GetComponent(typeof(Transform)) as Transform;
            }

            if (listener == null)
            {
                // A fresh entity is created to hold only this listener.
                listener = Contexts.sharedInstance.game.CreateEntity();
            }

            if (listener.isEnabled)
            {
                listener.AddCameraShakeListener(this);
            }

            // Awake overwrites any inspector value, so the Update guard passes unless the field is
            // set after Awake.
            disableOnIOS = false;
        }

        //==============================================================================================================

        void OnEnable()
        {
           // Captures the rest pose each time the component is enabled.
           _originalPos = camTransform.localPosition;
        }

        //==============================================================================================================

        void OnDestroy()
        {
            // Entitas reuses destroyed entities, so the listener entity is destroyed only while it
            // still holds this component.
            if (listener != null && listener.isEnabled && listener.hasCameraShakeListener
                && listener.cameraShakeListener.value.Contains(this))
            {
                listener.Destroy();
            }
            listener = null;
        }

        //==============================================================================================================

        void Update()
        {
            if (!IsStarted) return;

            if(!disableOnIOS) {
                float dt = Time.deltaTime;

                _currentShakeDuration += dt;
                _timeFromLastPosition += dt;

                if (_currentShakeDuration < _shakeDuration)
                {

                    if (!oldBehaviour)
                    {

                        // Once the interval has passed, snap to the old target, pick a new one,
                        // and recompute the interval from the curves at time t.
                        if (_timeFromLastPosition > _currentTimeBetweenPositions)
                        {
                            // t runs from 0 to just under 1 over the shake; 0.2 seconds into a 0.4
                            // second shake gives 0.5.
                            float t = _currentShakeDuration / _shakeDuration;

                            camTransform.localPosition = _currentTargetPosition;
                            // The new target is a random point in a sphere around the rest
                            // position, with radius amplitude curve at t times _shakeAmount.
                            _currentTargetPosition = _originalPos + UnityEngine.Random.insideUnitSphere * (amplitudeCurve.Evaluate(t) * _shakeAmount);
                            _timeFromLastPosition = 0f;

                            float timeFrequency = frequencyCurve.Evaluate(t) * _shakeFrequency;
                            if (timeFrequency > 0)
                            {
                                // The interval is duration divided by the curve-scaled frequency:
                                // duration 0.4, frequency 10 and curve value 1 give 0.04 seconds.
                                // A curve value of 0 or less keeps the previous interval.
                                _currentTimeBetweenPositions = _shakeDuration / timeFrequency;
                            }
                        }

                        if (!teleportBetweenPositions)
                        {

                            Vector3 curPos = camTransform.localPosition;
                            // Steps toward the target by interval times dt, e.g. 0.04 × 0.016 =
                            // 0.00064 units per frame. Normalizing a zero vector gives zero, so
                            // the camera stays put once it is on target.
                            curPos += _currentTimeBetweenPositions * dt * (_currentTargetPosition - curPos).normalized;

                            camTransform.localPosition = curPos;
                        }
                        else
                        {

                            camTransform.localPosition = _currentTargetPosition;
                        }

                    }
                    else
                    {

                        // Old behaviour ignores both curves and jumps to a new random offset of up
                        // to _shakeAmount every frame.
                        camTransform.localPosition = _originalPos + UnityEngine.Random.insideUnitSphere * _shakeAmount;

                    }
                }
                else
                {

                    // When the time is up, the timer resets, the camera returns to rest and
                    // IsStarted clears, so the next StartShake is accepted.
                    _currentShakeDuration = 0f;
                    camTransform.localPosition = _originalPos;
                    IsStarted = false;

                }

            }
        
        }

        //==============================================================================================================

        public void StartShake(float duration, float amount, float uiAmount, float frequency)
        {
            // A running shake is neither restarted nor extended by a new request.
            if (IsStarted) return;

            IsStarted = true;

            // A duration of 0 or less falls back to 0.5 seconds.
            _shakeDuration = duration > 0 ? duration : 0.5f;
            _shakeFrequency = frequency;
            _currentShakeDuration = 0f;

            float timeFrequency = frequencyCurve.Evaluate(0f) * _shakeFrequency;
            // The first interval uses the frequency curve at 0; if that product is 0 or less, 0.1
            // seconds is used.
            _currentTimeBetweenPositions = timeFrequency > 0 ? _shakeDuration / timeFrequency : 0.1f;

            float amplitude = amplitudeCurve.Evaluate(0f);
            // Update scales by _shakeAmount, which takes the requested amount.
            _currentShakeAmount = isUIShake ? amplitude * uiAmount : amplitude * amount;
            _shakeAmount = isUIShake ? uiAmount : amount;

            Vector3 curPos = camTransform.localPosition;

            // The rest position is re-read here, so a camera moved since OnEnable shakes around
            // its new spot. Setting the target to it too means the first snap in Update lands
            // where the camera already is.
            _originalPos = curPos;
            _currentTargetPosition = curPos;
        }

        //==============================================================================================================

        public void OnCameraShake(GameEntity entity, float duration, float amount, float uiAmount, float frequency)
        {
            // The event entity is not used; only the four values are forwarded.
            StartShake(duration, amount, uiAmount, frequency);
        }
    }
}
