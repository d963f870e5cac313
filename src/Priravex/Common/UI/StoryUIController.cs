/*
 * Steps through a story's text steps. Refresh shows the current step's text and animator trigger,
 * NextStep advances, and running past the last step rewinds to the first and raises
 * OnStoryFinished. SetData has to run before Init, since Refresh reads the steps.
 */
using TMPro;
using System;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class StoryUIController : UIController
    {
        public static event Action OnStoryFinished;

        // Data
        protected StoryData data;

        // UI
        public TextMeshProUGUI tutorialText;
        public Animator animator;

        protected int currentStepIndex;
        protected StoryStepData currentStep;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Mostramos el texto del paso actual.
            if (currentStepIndex < data.steps.Count)
            {
                currentStep = data.steps[currentStepIndex];
                tutorialText.text = currentStep.text;

                if (animator != null) animator.SetTrigger(currentStep.reactionTrigger);
            }
            else
            {
                // Rewinding lets the same story be shown again from its first step.
                currentStepIndex = 0;

                if (OnStoryFinished != null)
                {
                    OnStoryFinished();
                }
            }
        }

        public void SetData(StoryData data)
        {
            this.data = data;
        }

        public void NextStep() {
            currentStepIndex++;
            Refresh();
        }
    }
}
