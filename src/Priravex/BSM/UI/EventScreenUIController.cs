/*
 * Shows one remote event as a pop-up with its recipe thumbnail, recipe name, banner and title.
 * Show passes its data to the base pop-up. It then resets the event through the manager, plays a
 * first-open animation once per event id, and fills the view from _gameEventData, which setData
 * fills. Play opens the level info pop-up for the event's next level. Any main menu button
 * activation closes the pop-up while it is active.
 */
using Priravex.Common.UI;
using TelleFen;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.BSM.UI
{
	public class EventScreenUIController : UIPopUpController
	{
		public ThumbnailUIController recipeImage;
		public TextMeshProUGUI recipeText;
		public TextMeshProUGUI tittle;
		public Image banner;
		protected GameEventData _gameEventData;
		public const string FIRST_OPEN_TRIGGER = "firsttime";

		#region implemented abstract members of UIController

		protected override void BindEvents ()
		{
			base.BindEvents ();
			MainMenuButtonsUIController.OnButtonActive += HandleOnMainMenuButtonActive;
		}

		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();
			MainMenuButtonsUIController.OnButtonActive -= HandleOnMainMenuButtonActive;
		}


		/// <summary>
		/// Reads _gameEventData after base.Show, so the data must already be set through setData by
		/// then.
		/// </summary>
		public override void Show (object data, bool forceInit = false)
		{
			base.Show (data, forceInit);
			Singleton<RemoteEventManagerImpl>.instance.ResetEvent (_gameEventData);
			// The flag is kept per event id in PlayerPrefs, so it persists between sessions. For
			// an id "e1" the key is "e1_Show": the trigger fires while it is 0 and the flag is
			// then set to 1.
			if (PlayerPrefs.GetInt (_gameEventData.id + "_Show", 0) == 0) {
				animator.SetTrigger (FIRST_OPEN_TRIGGER);
				PlayerPrefs.SetInt (_gameEventData.id + "_Show", 1);
			}
			SetScreen ();
		}

		#endregion

		public void BackButton ()
		{
			Hide ();
			Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ActiveChallengePanel ();
		}

		protected void SetScreen ()
		{
			if (_gameEventData != null) {
				RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData (_gameEventData.recipeId);
				if (recipeData != null) {
					if (recipeImage != null) {
						recipeImage.SetData (recipeData.thumbnailConfigData.sagaThumbnail);
						recipeImage.Init (true);
					}
					if (recipeText != null) {
						recipeText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(recipeData.name);
					}
				}
				// When the event has no banner sprite, the image keeps the sprite it already had.
				if (banner != null) {
					Sprite tmp = _gameEventData.eventBanner;
					if (tmp != null) {
						banner.overrideSprite = tmp;
					}
				}
				if (tittle != null) {
					tittle.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_gameEventData.textData.gameName);
				}
			}
		}

		public void Play ()
		{
			// Nothing opens when the manager returns no next level.
			LevelJson nextLevel = Singleton<RemoteEventManagerImpl>.instance.GetEventNextLevelId (_gameEventData);
			if (nextLevel != null) {
				EventLevelInfoUIPopUpController.EventLevelInfoPopUpData data = new EventLevelInfoUIPopUpController.EventLevelInfoPopUpData (nextLevel.id, nextLevel, _gameEventData);
				Singleton<PopUpManagerImpl>.instance.ShowPopUp (78, data, false, false, true);
			}
		}

		/// <summary>
		/// The section argument is ignored. Any main menu button activation closes the pop-up if
		/// its game object is active.
		/// </summary>
		protected void HandleOnMainMenuButtonActive (SectionName activeSection)
		{
			if (gameObject.activeSelf) {
				Close (false);
			} 
		}

		/// <summary>
		/// A payload that is not GameEventData leaves the field null, and SetScreen then does
		/// nothing.
		/// </summary>
		protected override void setData (object data)
		{
			_gameEventData = data as GameEventData;
		}
	}
}
