/*
 * Shows the infinite mode's win pop-up. It resolves the level from the pop-up data or the
 * blackboard, fills the win-condition, booster, booster-info and level-counter widgets, and offers
 * at most one pre-level special offer. Player actions only set a flag and close the pop-up.
 * changeVisibility acts on that flag once the pop-up turns invisible, moving to the next level or
 * back to the main menu. Input is disabled while the pop-up shows, and the pop-up refreshes after
 * any completed purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM.UI;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{	
	public class InfiniteLevelWinUIPopUpController : UIPopUpController 
	{
		/// <summary>
		/// Set through setData or, when empty, from the blackboard in LoadControllers. It is
		/// cleared in CloseActions so the next show resolves it again.
		/// </summary>
		protected string levelId;
		protected LevelJson levelJson;
		/// <summary>
		/// Set by PlayLevel and consumed in changeVisibility when the pop-up hides.
		/// </summary>
		protected bool changeLevel = false;
		/// <summary>
		/// Set by CloseInfinite. While true, hiding the pop-up sends the game to the main menu.
		/// </summary>
		protected bool changeScene = false;
		
		public WinConditionListUIController winConditionListUIController;
		public BoosterListUIController boosterListUIController;
		public BoosterInfoListUIController boosterInfoListUIController;
		public StoreSpecialOfferProductListUIController specialOfferController;
		public DailyChallengeLevelsCounterUIController levelCounterController;
		/// <summary>
		/// PlayLevel turns this off, so closing toward the next level plays no close sound.
		/// </summary>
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
			// A completed purchase triggers Refresh, which also refreshes the booster list.
			Refresh();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			PlayShowSoundFx(true);
		}

		protected override void ShowActions()
		{
			base.ShowActions();
			GameStateContext gameState = Contexts.sharedInstance.gameState;
			// Game input stays off while this pop-up is showing.
			gameState.ChangeInputState(false);
		}	
		#region controllers
		protected override void LoadControllers()
		{
			base.LoadControllers();
			if(string.IsNullOrEmpty(levelId))
			{
				levelId = BlackboardImpl.instance.transientData.infinite.currentLevel;
			}
			// With no id, the level lookup is skipped.
			if (!string.IsNullOrEmpty(levelId))
			{
				levelJson = LevelManagerImpl.instance.GetLevelJson(levelId);
			}
        }

		protected override void InitControllers()
		{
			base.InitControllers();
			if (levelJson != null)
			{
				if (winConditionListUIController != null)
				{
					winConditionListUIController.SetData(levelJson.id, levelJson, levelJson.levelConfig.winConditions, false, false);
					winConditionListUIController.Init(true);
				}
				if (boosterListUIController != null)
				{
					boosterListUIController.SetData(false);
					boosterListUIController.Init (true);
				}
				if (boosterInfoListUIController != null)
				{
					boosterInfoListUIController.Init (true);
				}
				if (levelCounterController != null)
				{
					levelCounterController.Init(true);
				}
			}

            // The special offer is set up whether or not a level was found.
            if (specialOfferController != null)
            {
                List<SpecialOfferData> activeSpecialOfferData = SpecialOfferManagerImpl.instance.GetSpecialOffersForTypeAndPlacement(Placement.PreLevel, OfferType.LO);
                InitSpecialOffers(activeSpecialOfferData);
            }
        }
		#endregion

		#region actions
		
		public override void Close(bool clearQueue = false)
		{
			if(playCloseSound)
				PlayCloseSoundFx();
			base.Close(clearQueue);
		}
		
		protected override void CloseActions()
		{
			// Resetting these forces a fresh load and init on the next show.
			IsInitialized = false;
			levelId = null;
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
		#endregion
		
		#region main
		protected override void setData(object data)
		{
			if (data != null)
			{
				levelId = (string)data;
			}
        }
		
		protected override void changeVisibility(bool visible)
		{
			// Acts only on the hide transition. changeLevel is cleared before NextLevel so a later
			// hide does not advance again.
			if(changeLevel && !visible)
			{
				changeLevel = false;
				GameManagerImpl.instance.CurrentGameplayGameMode.NextLevel();
			}
			if(changeScene && !visible)
			{
				GameManagerImpl.instance.CurrentGameplayGameMode.GoToMainMenu();
			}
			base.changeVisibility(visible);
		}
		
		public virtual void PlayLevel()
		{
			if (levelJson != null)
			{
				// Boosters are deducted before the flag is set and the pop-up closes. The level
				// change itself runs in changeVisibility.
				playCloseSound = false;
				checkBoostersSelected ();
				changeLevel = true;
				Close(false);
			}
		}

		/// <summary>
		/// For each of three boosters marked for use in the meta data, removes one from the player
		/// unless the level config already lists that booster's id. For example, with Explosive
		/// marked and its id absent from the level's boosters, one Explosive is removed; if the id
		/// is listed, nothing is removed. Requires levelJson to be set.
		/// </summary>
		protected void checkBoostersSelected(bool saveOnFinish = true)
		{
			if (BlackboardImpl.instance.transientData.meta.useBoosterButterfly)
			{
				BoosterData boosterData = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Butterfly);
				if(boosterData != null && !levelJson.levelConfig.boosters.Contains(boosterData.id))
				{
					PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(boosterData.id, 1, saveOnFinish);
				}
			}
			if (BlackboardImpl.instance.transientData.meta.useBoosterExplosive)
			{
				BoosterData boosterData = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Explosive);
				if(boosterData != null && !levelJson.levelConfig.boosters.Contains(boosterData.id))
				{
					PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(boosterData.id, 1, saveOnFinish);
				}
			}
			if (BlackboardImpl.instance.transientData.meta.useBoosterMoves)
			{
				BoosterData boosterData = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Moves);
				if(boosterData != null && !levelJson.levelConfig.boosters.Contains(boosterData.id))
				{
					PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(boosterData.id, 1, saveOnFinish);
				}
			}
		}

        private void InitSpecialOffers(List<SpecialOfferData> activeSpecialOfferData)
        {
            // Shows the first offer that CanShowOffer accepts, as a one-item list, and stops
            // there. A null list or an empty valid list hides the controller.
            if (this.specialOfferController != null)
            {
                if (activeSpecialOfferData != null)
                {
                    List<SpecialOfferData> activeSpecialOfferDataAvailableToBuy = SpecialOfferManagerImpl.instance.CheckValidOffers(activeSpecialOfferData);
                    if (activeSpecialOfferDataAvailableToBuy != null && activeSpecialOfferDataAvailableToBuy.Count > 0)
                    {
                        foreach (SpecialOfferData specialOffer in activeSpecialOfferDataAvailableToBuy)
                        {
                            if (SpecialOfferManagerImpl.instance.CanShowOffer(specialOffer))
                            {
                                List<SpecialOfferData> listSpecialOffers = new List<SpecialOfferData>() { specialOffer };
                                specialOfferController.gameObject.SetActive(true);
                                specialOfferController.SetData(listSpecialOffers, Placement.PreLevel);
                                specialOfferController.Init(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        specialOfferController.gameObject.SetActive(false);
                    }
                }
                else
                {
                    specialOfferController.gameObject.SetActive(false);
                }
            }
        }

        public void CloseInfinite()
		{
			// Records a daily challenge loss for the current player before closing. The hide
			// transition then goes to the main menu.
			GameManagerImpl.instance.CurrentGameplayGameMode.SetChangingScene ();
			PlayerManagerImpl.instance.AddPlayerDailyChallengeLose(PlayerManagerImpl.instance.currentPlayerId, true, 0);
			this.changeScene = true;
			Close(false);
		}
		
		#endregion
	}
}
