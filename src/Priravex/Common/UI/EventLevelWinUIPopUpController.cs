/*
 * Drives the win popup for an event level, filling win conditions, boosters, the event level
 * counter and a localized recipe name from the blackboard's current event level. It refreshes the
 * booster list whenever a store purchase completes. Pressing play charges the selected special
 * boosters, marks a level change and closes. When the popup then becomes invisible,
 * changeVisibility cleans the gameplay controller and moves to the next level. The quit action
 * opens a confirmation popup built from the "QuitEvent" message instead.
 */
using TelleFen;
using Priravex.BSM;
using Priravex.BSM.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using TMPro;

namespace Priravex.Common.UI {
	public class EventLevelWinUIPopUpController : UIPopUpController {
		protected string levelId;
		protected LevelJson levelJson;
		protected bool changeLevel = false;

		public WinConditionListUIController winConditionListUIController;
		public BoosterListUIController boosterListUIController;
		public BoosterInfoListUIController boosterInfoListUIController;
		public EventLevelsCounterUIController levelCounterController;

		public TextMeshProUGUI levelName;

		/// <summary>
		/// When true, hiding the popup sends the game to the main menu.
		/// </summary>
		private bool changeScene;

		//extra var
		protected bool playCloseSound = true;

		protected override void BindEvents()
		{
			StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
		}

		protected override void UnBindEvents()
		{
			StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
		}

		protected void StoreManagerImpl_OnPurchaseCompleted(string purchase)
		{
			Refresh();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			PlayShowSoundFx();
		}
		protected override void ShowActions()
		{
			base.ShowActions();
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}

		protected override void LoadControllers()
		{
			base.LoadControllers();
			// Uses the same current level as levelJson; the null-conditional gives null when there
			// is no current level. setData can also write levelId from a string argument.
			levelId = Singleton<BlackboardImpl>.instance.transientData.events.currentLevel?.id;
			levelJson = Singleton<BlackboardImpl>.instance.transientData.events.currentLevel;
		}

		protected override void InitControllers()
		{
			base.InitControllers();
			// With no current level, none of the child controllers are set up.
			if (levelJson != null)
			{

				if (winConditionListUIController != null)
				{
					winConditionListUIController.SetData(levelJson.id, levelJson, levelJson.levelConfig.winConditions, false, false, false);
					winConditionListUIController.Init();
				}

				if (boosterListUIController != null)
				{
					boosterListUIController.SetData(false);
					boosterListUIController.Init();
				}

				if (boosterInfoListUIController != null)
				{
					boosterInfoListUIController.Init();
				}

				if (levelCounterController != null)
				{
					levelCounterController.SetData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id);
					levelCounterController.Init();
				}

				if (levelName != null)
				{
					// The title comes from the current event's recipe, not the level; if no recipe
					// data is found, the text keeps its previous value.
					RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId);
					if (recipeData != null)
					{
						levelName.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey(recipeData.name);
					}
					
				}
			}

		}

		public override void Close(bool clearQueue = false)
		{
			if (playCloseSound)
			{
				PlayCloseSoundFx();
			}

			base.Close(clearQueue);

		}

		protected override void CloseActions()
		{
			// Cleared so that a later show of this reused popup is not treated as already
			// initialized.
			IsInitialized = false;
			base.CloseActions();
		}

		public override void Refresh()
		{
			base.Refresh();
			if (boosterListUIController != null)
			{
				boosterListUIController.Refresh();
			}
		}

		protected override void setData(object data)
		{
			if (data != null)
			{
				levelId = (string)data;
			}
		}

		protected override void changeVisibility(bool visible)
		{
			// changeLevel is reset first so a later hide cannot start another level, and the
			// gameplay controller is cleaned before NextLevel is called.
			if (changeLevel && !visible)
			{
				changeLevel = false;
				Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.gameController.Clean();
				Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.NextLevel();
			}

			if (changeScene && !visible)
			{
				Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu();
			}

			base.changeVisibility(visible);
		}

		///////////////////////
		//BTN ACTIONS
		//////////////////////
		public virtual void PlayLevel()
		{
			if (levelJson != null)
			{
				// The close sound is skipped on this path, and changeLevel is set before Close so
				// that changeVisibility moves to the next level when the popup hides.
				playCloseSound = false;
				checkBoostersSelected();
				changeLevel = true;
				Close(false);
			}
		}

		/// <summary>
		/// For each of the three special boosters flagged in the meta transient data, removes one
		/// unit from the player unless the level config's booster list already holds that booster's
		/// id. For example, if useBoosterMoves is true and the list contains the Moves booster id,
		/// nothing is removed for it. saveOnFinish is passed to every removal.
		/// </summary>
		protected void checkBoostersSelected(bool saveOnFinish = true)
		{
			//Special Booster Check
			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterButterfly)
			{
				BoosterData boosterCharge = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Butterfly);
				if (boosterCharge != null)
				{
					if (!levelJson.levelConfig.boosters.Contains(boosterCharge.id))
					{
						Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(boosterCharge.id, 1, saveOnFinish);
					}
				}
			}
			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterExplosive)
			{
				BoosterData boosterCharge = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Explosive);
				if (boosterCharge != null)
				{
					if (!levelJson.levelConfig.boosters.Contains(boosterCharge.id))
					{
						Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(boosterCharge.id, 1, saveOnFinish);
					}
				}
			}
			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterMoves)
			{
				BoosterData boosterCharge = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Moves);
				if (boosterCharge != null)
				{
					if (!levelJson.levelConfig.boosters.Contains(boosterCharge.id))
					{
						Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(boosterCharge.id, 1, saveOnFinish);
					}
				}
			}
		}

		public void CloseEvent()
		{
			MessageData messageData = Singleton<MessageManagerImpl>.instance.GetMessageData("QuitEvent");
	    
			ConfirmGameplayUIPopUpController.GameplayMessagePopUpData messagePopUpdata = 
				new ConfirmGameplayUIPopUpController.GameplayMessagePopUpData(messageData, false, true);
	    
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(85, messagePopUpdata, false, false, true);
		}
    
	}
}
