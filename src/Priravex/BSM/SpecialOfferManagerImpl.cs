using System;
using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Special offers: the remote config's list when it has one, else the SpecialOffer rows. An offer
	/// is valid in its dates and level range once its requirement is met; it can be shown while the
	/// player's state for it is active. An offer whose product is bought (paid in the store, or for
	/// coins) is bought.
	/// </summary>
	public class SpecialOfferManagerImpl : Manager
	{
		public const string CONFIG_ID = "default";

		public static SpecialOfferManagerImpl instance { get { return Singleton<SpecialOfferManagerImpl>.instance; } }
		public static SpecialOfferManagerImpl Instance { get { return instance; } }

		protected List<SpecialOfferData> offers = new List<SpecialOfferData>();

		protected override void BindEvents()
		{
			base.BindEvents();
			ShopManagerImpl.OnPurchaseFinished += ShopManagerImpl_OnPurchaseFinished;
			StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
		}

		protected override void UnBindEvents()
		{
			ShopManagerImpl.OnPurchaseFinished -= ShopManagerImpl_OnPurchaseFinished;
			StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
			base.UnBindEvents();
		}

		protected override void LoadData()
		{
			RemoteSpecialOfferData remote = Singleton<RemoteConfigManagerImpl>.instance.GetSpecialOffers();
			List<SpecialOfferData> list = remote != null && remote.specialOffers != null ? remote.specialOffers : Singleton<DataManagerImpl>.instance.GetSpecialOffers();
			offers = list ?? new List<SpecialOfferData>();
		}

		/// <summary>
		/// The player gets a state for every offer they have none for yet.
		/// </summary>
		protected override void InitControllers()
		{
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			foreach (SpecialOfferData offer in offers)
			{
				players.AddSpecialOfferToCurrentPlayer(offer.id, false);
			}
			players.SaveCurrentPlayerData(false);
		}

		public SpecialOfferData GetSpecialOffer(string id)
		{
			return offers.Find(o => o.id == id);
		}

		public List<SpecialOfferData> GetSpecialOffersForPlacement(Placement placement)
		{
			return offers.FindAll(o => o.placements != null && o.placements.Exists(p => p != null && p.placement == placement));
		}

		public List<SpecialOfferData> GetSpecialOffersForTypeAndPlacement(Placement placement, OfferType type)
		{
			return GetSpecialOffersForPlacement(placement).FindAll(o => o.type == type);
		}

		/// <summary>
		/// The offers within their dates and level range whose requirement the player has met.
		/// </summary>
		public List<SpecialOfferData> CheckValidOffers(List<SpecialOfferData> candidates)
		{
			List<SpecialOfferData> valid = new List<SpecialOfferData>();
			if (candidates == null || !isEnabled())
			{
				return valid;
			}

			long now = DateTime.UtcNow.Ticks;
			int playerLevel = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelIndex();
			PlayerSpecialOfferData playerOffers = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSpecialoffers();
			foreach (SpecialOfferData offer in candidates)
			{
				if (offer != null &&
					(offer.startDate <= 0 || now >= offer.startDate) && (offer.endDate <= 0 || now <= offer.endDate) &&
					playerLevel >= levelNumber(offer.minLevel, 0) && playerLevel <= levelNumber(offer.maxLevel, int.MaxValue) &&
					isRequerimentMet(offer.requeriment, playerOffers))
				{
					valid.Add(offer);
				}
			}
			return valid;
		}

		/// <summary>
		/// Not while shown (until its cooldown frees it), bought or cancelled.
		/// </summary>
		public bool CanShowOffer(SpecialOfferData offer)
		{
			if (offer == null || !isEnabled())
			{
				return false;
			}
			PlayerSpecialOfferData playerOffers = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSpecialoffers();
			PlayerSpecialOfferStateData state = playerOffers != null && playerOffers.specialOffers != null ?
				playerOffers.specialOffers.Find(s => s.specialOfferId == offer.id) : null;
			return state != null && state.state == PlayerSpecialOfferState.Active;
		}

		public bool canShowSpecialOffersInPlacement(Placement placement)
		{
			return CheckValidOffers(GetSpecialOffersForPlacement(placement)).Exists(CanShowOffer);
		}

		public bool IsActiveSpecialOfferForPlacement(Placement placement)
		{
			return canShowSpecialOffersInPlacement(placement);
		}

		#region Private Methods

		/// <summary>
		/// The store's pending product is the one paid for; the offer holding it is bought.
		/// </summary>
		protected void ShopManagerImpl_OnPurchaseFinished(ShopManagerImpl.PurchaseFinishedState purchaseState)
		{
			ProductData paid = Singleton<StoreManagerImpl>.instance.PendingProductData;
			if (paid != null)
			{
				StoreManagerImpl_OnPurchaseCompleted(paid.id);
			}
		}

		/// <summary>
		/// A product bought for coins (or paid in the store): the offer holding it is bought.
		/// </summary>
		protected void StoreManagerImpl_OnPurchaseCompleted(string productId)
		{
			SpecialOfferData offer = offers.Find(o => o.products != null && o.products.Exists(p => p != null && p.id == productId));
			if (offer != null)
			{
				Singleton<PlayerManagerImpl>.instance.SetSpecialOfferToCurrentPlayer(offer.id, PlayerSpecialOfferState.Bought, true);
			}
		}

		protected bool isEnabled()
		{
			TelleFen.SpecialOfferConfigData config = Singleton<DataManagerImpl>.instance.GetSpecialOfferConfigData(CONFIG_ID);
			return config != null && config.specialOffersEnabled;
		}

		/// <summary>
		/// The number in the level's name; the fallback for no level or a name that is not a number.
		/// </summary>
		protected int levelNumber(string levelId, int fallback)
		{
			int number;
			return !string.IsNullOrEmpty(levelId) && int.TryParse(Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelName(levelId), out number) ? number : fallback;
		}

		protected bool isRequerimentMet(SpecialOfferData.OfferRequeriment requeriment, PlayerSpecialOfferData playerOffers)
		{
			if (requeriment == null)
			{
				return true;
			}
			if (playerOffers == null)
			{
				return requeriment.type == RequerimentType.Default;
			}
			switch (requeriment.type)
			{
				case RequerimentType.LoseLevel: return playerOffers.levelsLose >= requeriment.amount;
				case RequerimentType.WinLevel: return playerOffers.levelsWin >= requeriment.amount;
				case RequerimentType.FirstVictory: return playerOffers.levelsWin >= 1;
				case RequerimentType.WinAfterLose: return playerOffers.winAfterLose;
				case RequerimentType.LoseLevelCycle: return playerOffers.levelLoseCycle >= requeriment.amount;
				default: return true;
			}
		}

		#endregion
	}
}
