/*
 * Drives one main-menu slider button that switches between a large lit look and a small look.
 * Every instance subscribes to the static MainMenuButtonsUIController.OnButtonActive event. When
 * the event fires, only the instance whose sectionId equals the broadcast id becomes active and
 * plays its select animation, and every other instance returns to the small look. Reset applies
 * the current active flag to the three objects, so it has to run after active changes.
 */
using System;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class SliderButtonUIController : UIController
    {
        public SectionName sectionId;
        public GameObject bigObject;
        public GameObject light;
        public GameObject smallObject;
        // Animation
        public Animator animator;
        public string selectTrigger;
        // State
        public bool active = false;
        /// <summary>
        /// Optional badge; ActivateExclamation does nothing while this is null.
        /// </summary>
        public GameObject exclamation = null;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            Reset();
        }

        protected override void BindEvents()
        {
            base.BindEvents();

            MainMenuButtonsUIController.OnButtonActive += MainMenuButtonsUiControllerOnButtonActive;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();

            MainMenuButtonsUIController.OnButtonActive -= MainMenuButtonsUiControllerOnButtonActive;
        }

        public override void Reset()
        {
            base.Reset();

            // Active shows the big object and the light and hides the small one; inactive does the
            // reverse, so only one look is visible at a time.
            bigObject.SetActive(active);
            light.SetActive(active);
            smallObject.SetActive(!active);
        }

        protected override void LoadControllers()
        {
            base.LoadControllers();

            // Get controllers
            if (animator == null)
            {
                // Falls back to an Animator found through the hierarchy helper only when none was
                // assigned.
                animator = GameObjectUtils.GetComponentInHierarchy<Animator>(gameObject);
            }
        }

        public void Select()
        {
            // Trigger animation
            if (animator != null && !string.IsNullOrEmpty(selectTrigger))
            {
                // The animator is enabled first so the trigger plays even if the animator was left
                // disabled.
                animator.enabled = true;
                animator.SetTrigger(selectTrigger);
            }
        }

        public void SetState(bool activate)
        {
            active = activate;

            if (active)
            {
                Reset();
                Select();
            }
            else
            {
                Reset();
            }
        }

        public void ActivateExclamation(bool activate)
        {
            if (exclamation != null)
            {
                exclamation.SetActive(activate);
            }
        }

        // On button activate.
        // This is the event receiver.
        private void MainMenuButtonsUiControllerOnButtonActive(SectionName id)
        {
            // For example, a broadcast of this button's own section activates it, and any other id
            // deactivates it.
            SetState(id.Equals(sectionId));
        }
    }
}
