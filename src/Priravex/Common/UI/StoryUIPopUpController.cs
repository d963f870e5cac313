/*
 * Drives a multi-step story popup from a StoryData whose steps are walked by a shared index.
 * setData stores the data. Show runs the inspector-assigned UnityEvent for the current index and
 * logs analytics. Each NextStep call shows one step's localized text and character reaction
 * trigger, then advances the index. Once the index passes the last step, NextStep closes the panel
 * and marks the current game phase as having finished its story phase. Subclasses read and advance
 * the same index for their own step sequences.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Priravex.BSM;
using TelleFen;
using TMPro;
using System;
using UnityEngine.Events;

namespace Priravex.Common.UI
{
	public class StoryUIPopUpController : UIPopUpController
	{
		#region Consts
		/// <summary>
		/// Animator trigger fired on the popup's own animator whenever NextStep moves to a step.
		/// </summary>
		public const string STEP_TRIGGER = "change_text";
		#endregion

		#region SerializableFields
		public TextMeshProUGUI tutorialText;
		public GameObject textPanel;
		public Animator characterAnimator;
		/// <summary>
		/// Indexed by the current step index. Show invokes only the entry at that index, and an
		/// index at or beyond the list's count runs nothing.
		/// </summary>
		public List<UnityEvent> stepsActions;
		#endregion

		#region Fields
		protected StoryData _data;
        protected int _currentStepIndex;
		protected StoryStepData _currentStep;
		#endregion


    	#region Events
		/// <summary>
		/// Static, so handlers stay subscribed across popup instances; it is raised only by
		/// SendCloseRecipeBook.
		/// </summary>
		public static event Action OnStoryRecipeBookCompleted;		
		#endregion

		#region Unity & Popup Life Cycle
		protected override void LoadControllers ()
		{
			base.LoadControllers ();


			if (characterAnimator != null) {
				characterAnimator.logWarnings = false;
			}
		}

		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();

		}
		public override void Show ()
		{
			// Reads _data.id, so story data must be set before the popup is shown.
			Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction ("StoryShowShow_" + _data.id);
			currentStepAction ();
			base.Show ();

		}

		protected override void ShowActions ()
		{

			PlayShowSoundFx (false);
			base.ShowActions ();
		}


		public override void Close (bool clearQueue = false)
		{
			PlayCloseSoundFx ();
			base.Close (clearQueue);
		}

		protected override void CloseActions ()
		{
			base.CloseActions ();
		}

		#endregion

		#region Methods

		protected override void setData (object data)
		{
			// Anything that is not StoryData, including null, is ignored and the previous _data is
			// kept.
			if (data != null && data is StoryData) {
				_data = (StoryData)data;
			}
		}

		public void SetStoryData (StoryData data)
		{
			setData (data);
		}

		public void CloseStoryPanel (bool finishPhase = true, bool clearQueue = false)
		{
			if (finishPhase) {
				// Sets isFinishShowStoryPhase on the current phase entity; with finishPhase false
				// the panel closes without setting it.
				var currenState = Contexts.sharedInstance.gameState.currentPhase.entity;
				currenState.isFinishShowStoryPhase = true;
			}
			Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction ("StoryClose_" + _data.id);
			Close (clearQueue);
		}

		protected IEnumerator OpenLevelCoroutine (string data)
		{
			// Opens the level info popup with the given string, then the coroutine ends after one
			// frame.
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (PopUpID.PopUp_LevelInfo, data);
			yield return null;
		}

		public void currentStepAction ()
		{
			// A null list, or an index equal to or past the list count, runs no action and logs
			// nothing.
			if (stepsActions != null && _currentStepIndex < stepsActions.Count) {
				stepsActions [_currentStepIndex].Invoke ();
				Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction ("StoryStep_"+ _currentStepIndex + "_" + _data.id);
			}
		}

		public virtual void NextStep ()
		{
			// Worked trace with three steps: calls one to three show steps 0, 1 and 2 and leave
			// the index at 3, and the fourth call takes the else branch and closes the panel.
			if (_currentStepIndex < _data.steps.Count) {
				if (animator != null && animator.gameObject.activeInHierarchy) {
					animator.enabled = true;
					animator.SetTrigger (STEP_TRIGGER);
				}
				_currentStep = _data.steps [_currentStepIndex];
				if (tutorialText != null) {
					// Step 0 sets its text at once; later steps swap text through
					// ChangeTextCoroutine, 0.25 seconds after the change_text trigger fires.
					if (_currentStepIndex == 0) {
						tutorialText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey (_currentStep.text);
					} else {
						StartCoroutine (ChangeTextCoroutine (_currentStep.text, tutorialText));
					}
				}
				if (characterAnimator != null && characterAnimator.gameObject.activeInHierarchy) {
					
					characterAnimator.enabled = true;
					characterAnimator.SetTrigger (_currentStep.reactionTrigger);
				}
			} else {
				_currentStepIndex = -1; 
				CloseStoryPanel ();
			}
			// Runs on the close branch too, so after closing the index is 0.
			_currentStepIndex++;

		}

		public void SendCloseRecipeBook(){
			if (OnStoryRecipeBookCompleted != null) {
				OnStoryRecipeBookCompleted ();
			}
		}

		/// <summary>
		/// Waits 0.25 seconds, then writes the localized value of the key into the given text; it
		/// touches no step state, so subclasses reuse it for other text fields.
		/// </summary>
		public IEnumerator ChangeTextCoroutine (string text, TextMeshProUGUI textMesh)
		{
			yield return new WaitForSeconds (0.25f);
			textMesh.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey (text);
		}
		#endregion


	}
}
