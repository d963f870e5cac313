/*
 * Runs the in-game store. BuyItem takes a product id or a product. For coin-priced products it
 * checks the cached player balance, deducts the price, applies the contents, saves, and raises
 * OnPurchaseCompleted. For products with in-app data it keeps a clone as the pending product and
 * hands the purchase to ShopManagerImpl.BuyInApp. When ShopManagerImpl raises OnPurchaseFinished,
 * the handler applies the pending product, or one matched by store id, and reports the purchase to
 * analytics. ApplyItem and ApplyItemContent grant contents by product type and recurse through
 * packs. The player data they check is cached in LoadData and replaced on each OnPlayerDataChanged
 * event, so BindEvents and LoadData must run before purchases.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Priravex.Common;
using Priravex.Common.Data;
using Priravex.Common.UI;

namespace Priravex.BSM {
  public class StoreManagerImpl : Manager {
    public static StoreManagerImpl instance { get { return Singleton<StoreManagerImpl>.instance; } }
    /// <summary>
    /// Same singleton as instance, under a second name.
    /// </summary>
    public static StoreManagerImpl Instance { get { return instance; } }
    // DELEGATES
    public static Action<string> OnPurchaseCompleted;

    public static Action OnShowStore;

    // PROTECTED MEMBERS
    protected PlayerData playerData;

    /// <summary>
    /// Clone of the product whose in-app purchase is in progress; the purchase-finished handler
    /// prefers it over a store-id lookup.
    /// </summary>
    protected ProductData _pendingProductData;

    // CONSTRUCTORS
    public StoreManagerImpl() {}

    // GETTERS / SETTERS
    public ProductData PendingProductData { get { return _pendingProductData; } }

    // PROTECTED
    protected override void BindEvents() {
      base.BindEvents();

      // The same handlers are removed in UnBindEvents, so binding and unbinding must be paired.
      PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnPlayerDataChanged;
      ShopManagerImpl.OnPurchaseFinished += ShopManagerImpl_OnPurchaseFinished;
    }

    protected override void UnBindEvents() {
      PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnPlayerDataChanged;
      ShopManagerImpl.OnPurchaseFinished -= ShopManagerImpl_OnPurchaseFinished;

      base.UnBindEvents();
    }

    protected override void LoadData() {
      playerData = PlayerManager.instance.GetCurrentPlayerData();
    }

    public List<ProductData> GetAllProducts() {
      return DataManager.instance.GetProductsData();
    }

    public List<ProductData> GetAvailableProducts() {
      List<ProductData> availableProducts = new List<ProductData>();
      List<ProductData> allProducts = GetAllProducts();

      if(allProducts != null && allProducts.Count > 0) {
        foreach(ProductData product in allProducts) {
          if(product != null && product.showInStore) {
            availableProducts.Add(product);
          }
        }
      }

      return availableProducts;
    }

    /// <summary>
    /// No early exit, so when several continue products share the id the last one in the list is
    /// returned.
    /// </summary>
    public ProductContinueData GetContinueProduct(string id) {
      ProductContinueData result = null;

      List<ProductData> allProducts = GetAllProducts();
      if(allProducts != null && allProducts.Count > 0) {
        foreach(ProductData product in allProducts) {
          if(product != null && product is ProductContinueData && product.id.Equals(id)) {
            result = (ProductContinueData)product;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Matches on boosterId rather than product id; products without a boosterId are skipped, and
    /// the last match wins.
    /// </summary>
    public ProductData GetBoosterProduct(string id) {
      ProductData result = null;

      List<ProductData> allProducts = GetAllProducts();
      if(allProducts != null && allProducts.Count > 0) {
        foreach(ProductData product in allProducts) {
          if(product != null && product is ProductBoosterData && !string.IsNullOrEmpty(((ProductBoosterData)product).boosterId) && ((ProductBoosterData)product).boosterId.Equals(id)) {
            result = product;
          }
        }
      }

      return result;
    }

    public ProductData GetProductData(string id) {
      // An empty or null id returns null without querying DataManager.
      return !string.IsNullOrEmpty(id) ? DataManager.instance.GetProductData(id) : null;
    }

    public List<ProductInAppData> GetAllInAppProducts() {
      return DataManager.instance.GetInAppProductsData();
    }

    public ProductInAppData GetInAppProduct(string id) {
      return DataManager.instance.GetInAppProductData(id);
    }

    // PUBLIC
    public ProductData GetRecipeProductByRecipeId(string recipeId) {
      // A missing recipe gives a null product id, which yields null.
      RecipeData recipe = RecipeManager.instance.GetRecipeData(recipeId);
      return this.GetProductData(recipe != null ? recipe.productId : null);
    }

    public void BuyItem(string productId) {
      if(!string.IsNullOrEmpty(productId)) {
        ProductData product = GetProductData(productId);
        if(product != null) {
          BuyItem(product);
        } else {
          Debug.LogError("[" + GetType().Name + "] BuyItem. There is no product in DB with id " + productId);
        }
      } else {
        Debug.LogError("[" + GetType().Name + "] BuyItem productId is null. Please check!");
      }
    }

    public void BuyItem(ProductData productData) {
      if(productData != null) {
        // Clears any earlier pending product so a coin purchase cannot be confused with an older
        // in-app one.
        _pendingProductData = null;

        string productId = productData.id;
        // Takes the coin path when there is no in-app data or its productId is empty.
        if(productData.inappData == null || (productData.inappData != null && string.IsNullOrEmpty(productData.inappData.productId))) {
          if(productData.priceData != null) {
            // Only the currency chosen by getCounterType is checked.
            UICounterType counterType = getCounterType(productData.priceData);
            if(canPurchaseProduct(counterType, productData.priceData)) {
              // Subtracts both softCoinsPrice and hardCoinsPrice; progressionPrice is only
              // checked, never subtracted here.
              PlayerManager.instance.AddMoneyToCurrentPlayer(-productData.priceData.softCoinsPrice, -productData.priceData.hardCoinsPrice);

              // Applies without saving, then saves once so the payment and the granted contents
              // are stored together.
              ApplyItem(productData, false);
              PlayerManager.instance.SaveCurrentPlayerData();

              SendTransactionEvent(productId);
              if(OnPurchaseCompleted != null)
                OnPurchaseCompleted(productId);

            } else {
              // Shows a popup when the balance checked above is too low.
              PopUpManager.instance.ShowPopUp(15, null);
            }
          } else {
            Debug.LogError("[" + GetType().Name + "] BuyItem. There is no product price added to " + productId);
          }
        } else {
          string inappId = string.Empty;
          // The androidId of the in-app data is what gets passed to the shop.
          inappId = productData.inappData.androidId;
          // Keeps a clone, so later changes to productData do not change what the
          // purchase-finished handler applies.
          _pendingProductData = (ProductData)productData.Clone();
          BuyInAppItem(inappId);
        }
      }
    }

    public void BuyInAppItem(string productId) {
			// Does nothing when no ShopManagerImpl instance exists.
			if(Singleton<ShopManagerImpl>.instance != null) {
				Singleton<ShopManagerImpl>.instance.BuyInApp(productId);
			}
    }

    public void ApplyItem(ProductData product, bool saveOnFinish = true) {
      if(product != null) {
        // A persistent product adds one copy of itself to the inventory; its contents are then
        // applied without saving, and a single save follows if saveOnFinish is set.
        if(product.isPersistent) {
          PlayerManager.instance.AddItemToCurrentPlayerInventory(product.id, 1);
        }

        if(product.productContent != null && product.productContent.Count > 0) {
          foreach(ProductContentData productContentData in product.productContent) {
            ApplyItemContent(productContentData, false);
          }
        }

        if(saveOnFinish) {
          PlayerManager.instance.SaveCurrentPlayerData();
        }
      }
    }

    /// <summary>
    /// Resolves the content's productId to a product and grants it by type, using the content's
    /// amount. The type checks are separate ifs, not else-ifs. Packs recurse into their own
    /// contents without saving, so nested packs unfold fully. A reference to an unknown product
    /// grants nothing.
    /// </summary>
    public void ApplyItemContent(ProductContentData product, bool saveOnFinish = true) {
      if(product != null) {
        ProductData productData = GetProductData(product.productId);
        if(productData != null) {
          if(productData is ProductPackData) {
            if(productData.productContent != null && productData.productContent.Count > 0) {
              foreach(ProductContentData productContentData in productData.productContent) {
                ApplyItemContent(productContentData, false);
              }
            }
          }

          if(productData is ProductBoosterData) {
            string boosterId = ((ProductBoosterData)productData).boosterId;
            PlayerManager.instance.AddBoosterToCurrentPlayer(boosterId, product.amount, false);
          }

          if(productData is ProductPowerUpData) {
            string powerUpId = ((ProductPowerUpData)productData).powerUpId;
            PlayerManager.instance.AddPowerUpToCurrentPlayer(powerUpId, product.amount, false);
          }

          if(productData is ProductLiveData) {
            if(((ProductLiveData)productData).isInfinite) {
              PlayerManager.instance.AddInfiniteLivestoCurrentPlayer(product.amount);
            } else {
              // An amount of zero means a full refill rather than adding zero lives.
              if(product.amount != 0) {
                PlayerManager.instance.AddLivesToCurrentPlayer(product.amount);
              } else {
                PlayerManager.instance.RefillLivesToCurrentPlayer();
              }
            }
          }

          if(productData is ProductMoveData) {
            // Adds moves directly to the game state count, e.g. 5 moves left plus 5 gives 10. It
            // then creates an entity with a 0.3 delay flagged isDelayedAddMoves.
            int amount = Contexts.sharedInstance.gameState.moves.count + product.amount;
            Contexts.sharedInstance.gameState.ReplaceMoves(amount);
            GameEntity movesEntity = Contexts.sharedInstance.game.CreateEntity();
            movesEntity.AddDelay(0.3f);
            movesEntity.isDelayedAddMoves = true;
          }

          if(productData is ProductSoftCoinData) {
            PlayerManager.instance.AddMoneyToCurrentPlayer(product.amount, 0);
          }

          if(productData is ProductHardCoinData) {
            PlayerManager.instance.AddMoneyToCurrentPlayer(0, product.amount);
          }

          if(productData is ProductProgressionData) {
            PlayerManager.instance.AddProgressionToCurrentPlayer(product.amount);
          }

          if(productData.isPersistent) {
            // Persistent products add the content's id to the inventory with the content's amount.
            PlayerManager.instance.AddItemToCurrentPlayerInventory(product.id, product.amount);
          }

          if(saveOnFinish) {
            PlayerManager.instance.SaveCurrentPlayerData();
          }
        }
      }
    }

    // PROTECTED
    protected UICounterType getCounterType(ProductPriceData priceData) {
      // A hard coin price takes precedence, then a progression price, else soft coins. For
      // example, hard 0, progression 0, soft 100 gives SoftCoin; hard 10, soft 100 gives HardCoin.
      return (priceData.hardCoinsPrice > 0) ? UICounterType.HardCoin :
        ((priceData.progressionPrice > 0) ? UICounterType.Progression : UICounterType.SoftCoin);
    }

    protected bool canPurchaseProduct(UICounterType counterType, ProductPriceData priceData) {
      bool result = false;

      switch(counterType) {
        case UICounterType.HardCoin:
          // Reads the cached playerData, which must be set before a coin purchase.
          result = playerData.economy.hardCoins >= priceData.hardCoinsPrice;
          break;
        case UICounterType.SoftCoin:
              result = playerData.economy.softCoins >= priceData.softCoinsPrice;
          break;
        case UICounterType.Progression:
          result = playerData.progression.experience >= priceData.progressionPrice;
          break;
      }

      return result;
    }

    protected void HandlePurchaseSuccess() {
      // Only logs a warning.
      Debug.LogWarning("[" + GetType().Name + "] This method is not implemented: HandlePurchaseSuccess");
    }

    protected void HandlePurchaseFail() {
      Debug.LogWarning("[" + GetType().Name + "] This method is not implemented: HandlePurchaseFail");
    }

    protected void HandlePurchaseCancel() {
      Debug.LogWarning("[" + GetType().Name + "] This method is not implemented: HandlePurchaseCancel");
    }

    // CALLBACKS
    protected void PlayerManagerImpl_OnPlayerDataChanged(PlayerData playerData, bool syncRemote) {
      // Replaces the cached data checked by canPurchaseProduct.
      this.playerData = playerData;
    }

    protected void ShopManagerImpl_OnPurchaseFinished(ShopManagerImpl.PurchaseFinishedState purchaseState) {
      ProductData product = null;
      // A pending product from BuyItem takes priority over matching the store's product id.
      if(_pendingProductData != null) {
        product = _pendingProductData;
      } else {
        string inappProductId = purchaseState.productId;

        List<ProductInAppData> inappProducts = GetAllInAppProducts();
        string productId = string.Empty;

        if(inappProducts != null && inappProducts.Count > 0) {
          foreach(ProductInAppData inappProduct in inappProducts) {
            // The store id may match the android, amazon or iOS id of any in-app product.
            if(inappProduct.androidId == inappProductId || inappProduct.amazonId == inappProductId || inappProduct.iOSId == inappProductId) {
              productId = inappProduct.productId;
              break;
            }
          }
          // Returns without applying anything when no in-app product matches. With no in-app
          // products at all, product stays null and nothing is applied either.
          if(string.IsNullOrEmpty(productId)) {
            return;
          }

          product = GetProductData(productId);
        }
      }

      if(product != null) {
        // Applies and saves, then reports the store's receipt data to analytics.
        ApplyItem(product);
        AnalyticsManagerImpl.instance.TrackStoreBuySuccess(product,
          purchaseState.storeProduct,
          purchaseState.receipt,
          purchaseState.signature,
          purchaseState.transactionId,
          purchaseState.validationState);
      }
    }

    protected void SendTransactionEvent(string productId) {
      ProductData product = GetProductData(productId);
      if(product != null) {
        // Coin purchases are reported with no store product, an empty receipt and signature, and
        // validation state 0. The transaction id joins the player id, the product id and the
        // current UTC long date.
        AnalyticsManagerImpl.instance.TrackStoreBuySuccess(product,
          null,
          string.Empty,
          string.Empty,
          PlayerManager.instance.currentPlayerId + product.id + System.DateTime.UtcNow.ToLongDateString(),
          0);
      }
    }

    /// <summary>
    /// Raises OnShowStore for any listeners; nothing happens when none are attached.
    /// </summary>
    public void ShowStore() {
      if(OnShowStore != null) {
        OnShowStore();
      }
    }
  }
}
