/*
 * Base for pop-ups whose show, hide and close each follow a track, act, notify sequence. Show
 * initializes with data, activates the object, enables raycasts through PopUpManagerImpl and fires
 * the show trigger, then raises OnShowed either at once or after delayToNotifyShow. Hide and Close
 * play their trigger and deactivate after delayToChangeVisibilityAfterClose. Close also disables
 * raycasts first and finally hands the pop-up to PopUpManagerImpl.ClosePopUp. Escape closes the
 * pop-up only when it listens for back actions and its type is first in the manager's queue.
 */
using System;
using System.Collections;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public abstract class UIPopUpController : UIScreenController
    {
        [Header("PopUp Parameters")]
        public PopUpType popUpType;
        public Animator animator;
        public string showTriggerName;
        public string hideTriggerName;
        public string closeTriggerName;
        public float delayToNotifyShow = 0;

        /// <summary>
        /// Called from Init before base initialization, so it only receives data on the first Show
        /// or when forceInit is true.
        /// </summary>
        protected abstract void setData(object data);

        public float delayToChangeVisibilityAfterClose = 0.5f;

        /// <summary>
        /// Static, so subscribers are notified for every pop-up instance and can tell them apart by
        /// the controller passed in.
        /// </summary>
        public static event Action<UIPopUpController> OnShowed;
        public static event Action<UIPopUpController> OnHidden;
        public static event Action<UIPopUpController> OnClosed;

        public bool IsShowed { get; protected set; }

        public virtual void Init(object data, bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                // Data is applied before base.Init so that initialization sees it; a second
                // Show(data) without forceInit keeps the old data.
                setData(data);

                base.Init(forceInit);
            }
        }
        
        protected override void LoadControllers()
        {
            base.LoadControllers();

            if (animator == null)
            {
                // The true argument makes the search include inactive children.
                animator = GetComponentInChildren<Animator>(true);
            }


            if (animator != null)
            {
                animator.logWarnings = false;
            }
        }

        protected virtual void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BackButtonActions();
            }
        }

        public virtual void Preload()
        {
            PreloadActions();
        }

        public override void Show()
        {
            Show(null, false);
        }

        public virtual void Show(object data, bool forceInit = false)
        {
            // An open is only recorded when going from not shown to shown, but repeated Show calls
            // still re-run init, the show actions and the notification.
            if (!IsShowed)
            {
                TrackUIIteraction("open");
            }

            Init(data, forceInit);

            IsShowed = true;

            ShowActions();

            // A zero or negative delay notifies synchronously; otherwise a later Hide or Close can
            // cancel the pending notification, because callInOutAnimation stops all coroutines.
            if (delayToNotifyShow > 0)
            {
                StartCoroutine(NotifyShowCoroutine(delayToNotifyShow));
            }
            else
            {
                NotifyOnShowed();
            }
        }

        protected IEnumerator NotifyShowCoroutine(float delay)
        {
            yield return new WaitForSeconds(delay);

            NotifyOnShowed();
        }

        public override void Hide()
        {
            if (IsShowed)
            {
                TrackUIIteraction("hide");
            }

            // Unlike Close, Hide leaves raycasts as they are and does not call PopUpManagerImpl.
            IsShowed = false;

            HideActions();

            NotifyOnHidden();
        }

        public virtual void Close(bool clearQueue = false)
        {
            // Raycasts are turned off before the close animation starts, so the pop-up stops
            // taking input while it plays out.
            PopUpManagerImpl.instance.enableRayCast(this, false);

            if (IsShowed)
            {
                TrackUIIteraction("close");
            }

            IsShowed = false;

            CloseActions();

            NotifyOnClosed();

            // Runs after the OnClosed listeners and passes clearQueue through to the manager.
            PopUpManagerImpl.instance.ClosePopUp(this, clearQueue);
        }

        protected virtual void ShowActions()
        {
            changeVisibility(true);

            PopUpManagerImpl.instance.enableRayCast(this, true);

            if (animator != null)
            {
                // The object was already activated above. This fixed 0.5 s coroutine activates it
                // again, and through StopAllCoroutines it cancels any pending deactivation from an
                // earlier hide or close.
                callInOutAnimation(showTriggerName, true, 0.5f);
            }
        }

        protected virtual void HideActions()
        {
            if (animator != null)
            {
                // Deactivation waits delayToChangeVisibilityAfterClose so the hide trigger can
                // animate; with an empty trigger name the object is deactivated at once.
                callInOutAnimation(hideTriggerName, false, delayToChangeVisibilityAfterClose);
            }
            else
            {
                changeVisibility(false);
            }
        }

        protected virtual void CloseActions()
        {
            if (animator != null)
            {
                callInOutAnimation(closeTriggerName, false, delayToChangeVisibilityAfterClose);
            }
            else
            {
                changeVisibility(false);
            }
        }

        protected virtual void PreloadActions()
        {
            if (animator != null)
            {
                // Preload animations

                animator.enabled = true;
                animator.enabled = false;
            }
        }

        protected override void BackButtonActions()
        {
            // The enum value cast to int is the key checked against the queue, so only the front
            // pop-up reacts to Escape.
            if (listenBackButtonActions && PopUpManagerImpl.instance.isFirstInQueue((int)popUpType))
            {
                Close();
            }
        }

        protected virtual void NotifyOnShowed()
        {
            if (OnShowed != null)
            {
                // Notify event
                OnShowed.Invoke(this);
            }
        }

        protected virtual void NotifyOnHidden()
        {
            if (OnHidden != null)
            {
                // Notify event
                OnHidden.Invoke(this);
            }
        }

        protected virtual void NotifyOnClosed()
        {
            if (OnClosed != null)
            {
                // Notify event
                OnClosed.Invoke(this);
            }
        }

        //if action is open, this method must be called openning the pop up not showing it
        public override void TrackUIIteraction(string action)
        {
            if (AnalyticsManagerImpl.instance != null)
            {
                // Reports the active scene name, the pop-up type name and the fixed target type
                // PopUp.
                string screen = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
                string target = popUpType.ToString();
                string targetType = "PopUp";

                AnalyticsManagerImpl.instance.TrackUIInteraction(action, screen, target, targetType);
            }
        }

        protected void callInOutAnimation(string triggerName, bool show, float delay)
        {
            if (animator != null && !string.IsNullOrEmpty(triggerName))
            {
                // Cancels every coroutine on this component, including a pending visibility change
                // or a delayed OnShowed, so the latest call wins.
                StopAllCoroutines();

                StartCoroutine(changeVisibilityCoroutine(show, delay));
                animator.enabled = true;
                animator.SetTrigger(triggerName);
            }
            else
            {
                // Without an animator or a trigger name, visibility changes at once through
                // SetActive, bypassing any changeVisibility override.
                gameObject.SetActive(show);
            }
        }

        protected virtual void changeVisibility(bool visible)
        {
            gameObject.SetActive(visible);
        }

        protected IEnumerator changeVisibilityCoroutine(bool visible, float delay)
        {
            yield return new WaitForSeconds(delay);

            // If the object is deactivated during the wait, Unity stops this coroutine and the
            // change never happens.
            changeVisibility(visible);
        }
    }
}
