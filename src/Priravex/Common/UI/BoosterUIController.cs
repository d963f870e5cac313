/*
 * Shows one booster slot in a selection list and records whether the player wants to use it.
 * LoadData resolves the booster definition and the player's own copy of it. Refresh draws either
 * the unlocked state (count or free label, selection marks, a buy button when none are left) or
 * the locked thumbnail. Select toggles the choice and stores it through setBoosterPref in the
 * shared blackboard or PlayerPrefs. When none are owned, it instead closes the enclosing popup and
 * opens the in-app popup. Booster data change events reload and redraw the slot.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Priravex.BSM;
using TelleFen;



namespace Priravex.Common.UI 
{
	public class BoosterUIController : UIController 
	{
		protected PlayerData playerData;
		[EnumType(typeof(BoosterData))]
		public string boosterId;
		protected BoosterData boosterData;
		protected PlayerBoosterData playerBooster;
		protected bool isSelected;

		public string productPackId;
		public ThumbnailUIController thumbnailController;
		public Image selectedImage;
		public Image selectedTick;
		public TextMeshProUGUI amountText;
		public BuyButtonUIController addMoreBoosterbutton;
		public GameObject lockedContent;
		public GameObject notLockedContent;

		protected bool _canShowFreeBooster;
		protected bool videoSelected;
		protected override void BindEvents ()
		{
			base.BindEvents ();

			PlayerManagerImpl.OnBoosterDataChanged += PlayerManagerImpl_OnBoosterDataChanged;
		}

		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();

			PlayerManagerImpl.OnBoosterDataChanged -= PlayerManagerImpl_OnBoosterDataChanged;
		}

		protected override void LoadData ()
		{
			base.LoadData ();
			if (!string.IsNullOrEmpty(boosterId))
			{
				boosterData = BoosterManagerImpl.instance.GetBoosterData(boosterId);
			}
			playerData = PlayerManagerImpl.instance.GetCurrentPlayerData();
			if (boosterData != null && playerData != null)
			{
				// playerBooster is looked up only when both the definition and the current player
				// exist; otherwise its previous value is kept.
				playerBooster = PlayerManagerImpl.instance.GetPlayerBooster(PlayerManagerImpl.instance.currentPlayerId, boosterData.id);
			}
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();

			// Selection and video state are reset on every initialization, before the optional
			// auto-select.
			isSelected = false;
			videoSelected = false;
			Refresh ();
			if (_canShowFreeBooster)
			{
				AutoSelectBooster();
			}
		}

		public override void Refresh ()
		{
			base.Refresh ();
			// A slot counts as unlocked only when it has booster data, player data and an unlocked
			// player copy; anything missing falls to the locked branch.
			if (boosterData != null && playerData != null && playerBooster != null && playerBooster.isUnlocked) 
			{
				int amount = playerBooster.amount;
				if (amountText != null)
				{
					if (!isSelected) 
					{
						amountText.gameObject.SetActive(true);
						LevelJson levelJson =  LevelManagerImpl.instance.GetLevelJson(PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId(), false);
						// The count label shows only while the slot is unselected and at least one
						// is owned. With 3 owned it reads 3, or the localized free label when the
						// current level lists this booster and free boosters are allowed.
						amountText.gameObject.SetActive((amount > 0));
						if (levelJson.levelConfig.boosters.Contains(boosterData.id) && _canShowFreeBooster)
						{
							amountText.text = LocalizationManagerImpl.instance.GetTextValueByKey("LABELTEXT_FREE"); 
						} 
						else
						{
							amountText.text = amount.ToString();
						}

					}
					else
					{
						amountText.gameObject.SetActive(false);
					}
					
				}

				if (addMoreBoosterbutton != null)
				{
					// The buy button appears only when none are owned and no video grant was used;
					// for example, amount 0 without a video grant shows it.
					addMoreBoosterbutton.gameObject.SetActive(amount <= 0 && !videoSelected);
					addMoreBoosterbutton.Init(true);
				}

				if (thumbnailController != null)
				{
					thumbnailController.SetData(boosterData.thumbnail);
					thumbnailController.Init(true);
				}

				if (selectedImage != null)
				{
					if (isSelected)
					{
						selectedImage.gameObject.SetActive(true);
					}
					else
					{
						selectedImage.gameObject.SetActive(false);
					}
				}
				if (selectedTick != null)
				{
					if (isSelected)
					{
						selectedTick.gameObject.SetActive(true);
					}
					else
					{
						selectedTick.gameObject.SetActive(false);
					}
				}

				if (lockedContent != null)
				{
					lockedContent.SetActive(false);
				}

				if (notLockedContent != null)
				{
					notLockedContent.SetActive(true);
				}
			} 
			else
			{
				if (lockedContent != null)
				{
					lockedContent.SetActive(true);

					if (notLockedContent != null)
					{
						notLockedContent.SetActive(false);
					}
				}

				if (amountText != null)
				{
					amountText.gameObject.SetActive(false);
				}

				if (addMoreBoosterbutton != null)
				{
					addMoreBoosterbutton.gameObject.SetActive(false);
				}

				if (thumbnailController != null && boosterData != null)
				{
					// Locked slots show lockedThumbnail instead of the normal thumbnail.
					thumbnailController.SetData(boosterData.lockedThumbnail);
					thumbnailController.Init(true);
				}

				if (selectedImage != null)
				{
					selectedImage.gameObject.SetActive(false);
				}

				if (selectedTick != null)
				{
					selectedTick.gameObject.SetActive(false);
				}
			}
		}

		public void AutoSelectBooster()
		{
			string levelId = PlayerManagerImpl.instance.GetPlayerCurrentLevelId(PlayerManagerImpl.instance.currentPlayerId);
			LevelJson levelJson =  LevelManagerImpl.instance.GetLevelJson(levelId, false);
			// Auto-selection happens only for boosters listed in the current level's config.
			if (levelJson != null && levelJson.levelConfig.boosters.Contains(boosterData.id))
			{
				Select(false);
			}
		}

		public void SetData(BoosterData boosterData)
		{
			// LoadData overwrites this value whenever it runs with a non-empty boosterId.
			this.boosterData = boosterData;
		}

		public void Select(bool isVideoSelect = false)
		{
			if (playerBooster != null && playerBooster.isUnlocked && !videoSelected)
			{
				if (playerBooster != null && (playerBooster.amount > 0 || isVideoSelect))
				{
					// A normal tap toggles the choice, while a video grant always selects.
					// Selected plus a video grant stays true; selected plus a normal tap becomes
					// false.
					isSelected = !isSelected || isVideoSelect;
					if (isSelected)
					{
						SoundManagerImpl.instance.PlayClickSound();
					}
					else
					{
						SoundManagerImpl.instance.PlayCloseSound();
					}
					setBoosterPref(isSelected);
					Refresh();
				}
				else
				{
					SoundManagerImpl.instance.PlayCloseSound();
					// With nothing owned and no video grant, the tap closes the enclosing popup
					// and opens the in-app popup for productPackId instead.
					gameObject.GetComponentInHierarchy<UIPopUpController>(false, true).Close();
					PopUpManagerImpl.instance.ShowPopUp(PopUpType.Inapp, productPackId, false, false, true);

				}
			}
				
		}

		public void VideoSelect()
		{
			// videoSelected is set after Select because Select ignores calls once it is true. The
			// video grant therefore selects once and then locks the slot against further taps.
			Select(true);
			videoSelected = true;
		}

		protected void setBoosterPref(bool isSelected)
		{
			if (boosterData != null)
			{
				// Butterfly, Moves and Explosive go to blackboard flags, and MoreInventory goes to
				// a PlayerPrefs int of 1 or 0; other types store nothing.
				switch (boosterData.type)
				{
					case BoosterType.Butterfly:
					{
						BlackboardImpl.instance.transientData.meta.useBoosterButterfly = isSelected;
						break;
					}
					case BoosterType.Moves:
					{
						BlackboardImpl.instance.transientData.meta.useBoosterMoves = isSelected;
						break;
					}
					case BoosterType.MoreInventory:
					{
						PlayerPrefs.SetInt("UseMoreInventaryBooster", isSelected ? 1 : 0);
						break;
					}
					case BoosterType.Explosive:
					{
						BlackboardImpl.instance.transientData.meta.useBoosterExplosive = isSelected;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="canShowFreeBooster">If set to <c>true</c> can show free booster.</param>
		public void SetData(bool canShowFreeBooster)
		{
			_canShowFreeBooster = canShowFreeBooster;
		}

		#region EVENTS

		protected void PlayerManagerImpl_OnBoosterDataChanged (PlayerBoosterData boosterData)
		{
			// Only changes to this slot's booster trigger a reload and redraw, and the current
			// selection is kept.
			if (boosterData.boosterId.Equals(boosterId))
			{
				LoadData();
				Refresh();	
			}
		}
		#endregion
	}
}
