/*
 * Runs a scripted story that moves from a receipt button into the recipe book and back out to the
 * level start. Each step method reads _data.steps at the shared _currentStepIndex, toggles which
 * background, character, text panel and buttons are visible, and fires a trigger on the popup
 * animator. It then adds one to the index, so every call consumes the next step entry.
 * ActivateReceiptButton advances through the base NextStep instead, and PlayButtonStep reads a
 * step without advancing before it closes the story and opens the level info popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class StoryUnlockFirstReceiptPopUpController : StoryUIPopUpController
	{
		#region SerializableFields
		public GameObject backGround;
		public GameObject bottonPopUpObject;
		public TMPro.TextMeshProUGUI  bottonText;
		public GameObject bottonCharacter;
		public GameObject topCharacter;
		public GameObject playbutton;
		public GameObject bookButton;
		public GameObject screenButton;

		#endregion

		#region Unity & Popup Life Cycle

		protected override void ShowActions ()
		{

			PlayShowSoundFx (false);
			base.ShowActions ();
		}


		#endregion

		#region Methods

		/// <summary>
		/// NextStep both shows the next step and advances the index; after it, the full-screen
		/// button is swapped for the book button.
		/// </summary>
		public void ActivateReceiptButton (){
			NextStep ();

			if (screenButton != null) {
				screenButton.SetActive (false);

			}
			if (bookButton != null) {
				bookButton.SetActive (true);

			}
		}

		public void OpenRecipeBook ()
		{
			// Switches to the bottom layout: the bottom character and popup are shown, and the top
			// character, background and main text panel are hidden.
			animator.SetTrigger ("bottom_in");
			_currentStep = _data.steps [_currentStepIndex];

			if (screenButton != null) {
				screenButton.SetActive (true);

			}
			if (backGround != null) {
				backGround.SetActive (false);

			}if (topCharacter != null) {
				topCharacter.SetActive (false);

			}if (bottonCharacter != null) {
				// The reaction trigger is sent only when bottonCharacter is assigned.
				bottonCharacter.gameObject.SetActive (true);
				characterAnimator.SetTrigger (_currentStep.reactionTrigger);
			}
			if (textPanel != null) {
				textPanel.SetActive (false);

			}
			if (bottonPopUpObject != null) {
				bottonPopUpObject.SetActive (true);
			}

			if (bottonText != null) {

				StartCoroutine (ChangeTextCoroutine (_currentStep.text, bottonText));
			}

			if (bookButton != null) {
				bookButton.SetActive (false);

			}
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (PopUpID.RecipeBook,new RecipeBookUIPopUpController.RecipeBookOpenData(true,null), false, false, false);
			// Blocks all UI input for three seconds after the recipe book is requested.
			StartCoroutine (DisableInputCoroutine ());
			_currentStepIndex++;

		}

		/// <summary>
		/// RecipeBookNext and LastPageStep do the same work: a bottom_changetext trigger, a delayed
		/// text swap in the bottom popup, and one step forward.
		/// </summary>
		public void RecipeBookNext ()
		{
			
			_currentStep = _data.steps [_currentStepIndex];

			animator.SetTrigger ("bottom_changetext");
			if (bottonText != null) {

				StartCoroutine (ChangeTextCoroutine (_currentStep.text, bottonText));
			}
			_currentStepIndex++;

		}

		public void LastPageStep ()
		{

			_currentStep = _data.steps [_currentStepIndex];

			animator.SetTrigger ("bottom_changetext");
			if (bottonText != null) {

				StartCoroutine (ChangeTextCoroutine (_currentStep.text, bottonText));
			}
			_currentStepIndex++;
		}

		public void LevelButtonStep ()
		{
			// Raises the static recipe book completed event before the layout returns to the top
			// view.
			SendCloseRecipeBook ();
			if (screenButton != null) {
				screenButton.SetActive (false);

			}
			animator.SetTrigger ("bottom_out");

			if (backGround != null) {
				backGround.SetActive (true);

			}
			// Read after the layout toggles but before the character trigger and text, so both use
			// the step at the current index.
			_currentStep = _data.steps [_currentStepIndex];
			if (topCharacter != null) {
				topCharacter.SetActive (true);

			}if (bottonCharacter != null) {
				bottonCharacter.gameObject.SetActive (false);
				characterAnimator.SetTrigger (_currentStep.reactionTrigger);
			}
			if (textPanel != null) {
				textPanel.SetActive (true);

			}
			if (bottonPopUpObject != null) {
				bottonPopUpObject.SetActive (false);
			}
			if (playbutton != null) {
				playbutton.SetActive (true);

			}
			if (tutorialText != null) {

				StartCoroutine (ChangeTextCoroutine (_currentStep.text, tutorialText));
			}

			_currentStepIndex++;
		}

		public void PlayButtonStep ()
		{
			// Does not advance the index. CloseStoryPanel marks the story phase finished, then the
			// level info popup opens for the player's current level id.
			_currentStep = _data.steps [_currentStepIndex];

			CloseStoryPanel ();
			StartCoroutine (OpenLevelCoroutine (Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId ()));


		}

		public override void Close (bool clearQueue = false)
		{
			PlayCloseSoundFx ();

			base.Close (clearQueue);
		}




		/// <summary>
		/// Keeps the EventSystem found at start, so that same instance is re-enabled after three
		/// seconds even if EventSystem.current changes meanwhile; if none exists, it only waits.
		/// </summary>
		protected IEnumerator DisableInputCoroutine() {
			var eventSystem = EventSystem.current;
			if (eventSystem != null) {
				eventSystem.enabled = false;
			}
			yield return new WaitForSeconds (3f);
		
			if (eventSystem != null) {
				eventSystem.enabled = true;
			}
		}






		#endregion


	}
}
