/*
 * Builds ProductData objects from rows of the game database. Convert picks the concrete subclass
 * by looking the product's name up in each typed product table, then copies the common columns and
 * resolves thumbnails through DataManager. AddExtraData attaches price, in-app store ids and the
 * content rows whose pack id equals the product id, caching the content table. GetById, GetValues
 * and GetIds read the main product table and return null when no database is set.
 */
using System.Collections.Generic;
using ZalvaNex;
using Priravex;

namespace Priravex.BSM
{
	public class ProductDataController : DataController<ProductData, Product> 
	{
		/// <summary>
		/// Content table rows cached by AddExtraData; reloaded while the cache is null or empty,
		/// otherwise reused for every later product.
		/// </summary>
		protected Dictionary<string, ProductContent> _productContents;

        public ProductDataController() : base() { }

		public override ProductData Convert(Product dbData) 
		{
			// Starts as a plain ProductData, which is what a name found in none of the typed
			// tables, a null row or a missing database yields.
			ProductData data = new ProductData();
			if (gameDB != null && dbData != null)
			{
				// The lookups run in this order and each match replaces data, so a name present in
				// several tables ends up as the last match; for example, a name in both the
				// booster and pack tables becomes a ProductPackData with no booster id.
				ProductBooster productBooster;
				if (gameDB.ProductBoosterTable.TryGetByKey(dbData.Name, out productBooster))
				{
					data = new ProductBoosterData();
					(data as ProductBoosterData).boosterId = productBooster.boosterIdKeyVal;
				}
				ProductPowerUp productPowerUp;
				if (gameDB.ProductPowerUpTable.TryGetByKey(dbData.Name, out productPowerUp))
				{
					data = new ProductPowerUpData();
					(data as ProductPowerUpData).powerUpId = productPowerUp.powerUpIdKeyVal;
				}
				ProductHardCoin productHardCoin;
				if (gameDB.ProductHardCoinTable.TryGetByKey(dbData.Name, out productHardCoin))
				{
					data = new ProductHardCoinData();
				}
				ProductSoftCoin productSoftCoin;
				if (gameDB.ProductSoftCoinTable.TryGetByKey(dbData.Name, out productSoftCoin))
				{
					data = new ProductSoftCoinData();
				}
				ProductProgression productProgression;
				if (gameDB.ProductProgressionTable.TryGetByKey(dbData.Name, out productProgression))
				{
					data = new ProductProgressionData();
				}
				ProductMove productMove;
				if (gameDB.ProductMoveTable.TryGetByKey(dbData.Name, out productMove))
				{
					data = new ProductMoveData();
				}
				ProductLive productLive;
				if (gameDB.ProductLiveTable.TryGetByKey(dbData.Name, out productLive))
				{
					data = new ProductLiveData();
					(data as ProductLiveData).isInfinite = productLive.isInfiniteVal;
				}
				ProductSkin productSkin;
				if (gameDB.ProductSkinTable.TryGetByKey(dbData.Name, out productSkin))
				{
					data = new ProductSkinData();
					(data as ProductSkinData).skinId = productSkin.skinIdKeyVal;
				}
				ProductPack productPack;
				if (gameDB.ProductPackTable.TryGetByKey(dbData.Name, out productPack))
				{
					data = new ProductPackData();
				}
				ProductContinue productContinue;
				if (gameDB.ProductContinueTable.TryGetByKey(dbData.Name, out productContinue))
				{
					data = new ProductContinueData();
					(data as ProductContinueData).tier = productContinue.tierKeyVal;
				}
				// Rewards derive from the pack type, so a reward row yields a ProductRewardData
				// that is also a ProductPackData.
				ProductReward productReward;
				if (gameDB.ProductRewardTable.TryGetByKey(dbData.Name, out productReward))
				{
					data = new ProductRewardData();
					(data as ProductRewardData).isMissionReward = productReward.isMissionRewardVal;
					(data as ProductRewardData).rarity = productReward.rarityVal;
				}
				ProductRecipe productRecipe;
				if (gameDB.ProductRecipeTable.TryGetByKey(dbData.Name, out productRecipe))
				{
					data  = new ProductRecipeData();
					(data as ProductRecipeData).recipeId = productRecipe.recipeIdKeyVal;
				}

				if (data != null)
				{
					// Common columns are written after the subtype is chosen, because each new
					// instance above starts from constructor defaults.
					data.id = dbData.Name;
					data.description = dbData.descriptionVal;
					data.gameName = dbData.gameNameVal;
					data.isPersistent = dbData.isPersistentVal;
					data.showInStore = dbData.showInStoreVal;
					data.storeId = dbData.storeIdKeyVal;
					// An empty thumbnail key gives a null thumbnail rather than the empty default
					// object.
					data.thumbnail = !string.IsNullOrEmpty(dbData.thumbnailKeyVal) ? DataManager.instance.GetThumbnailData(dbData.thumbnailKeyVal) : null;
					data.bigThumbnail = !string.IsNullOrEmpty(dbData.bigThumbnailKeyVal) ? DataManager.instance.GetThumbnailData(dbData.bigThumbnailKeyVal) : null;
					data.eventThumbnail = !string.IsNullOrEmpty(dbData.eventThumbnailKeyVal) ? DataManager.instance.GetThumbnailData(dbData.eventThumbnailKeyVal) : null;
				}
			}
			return data;
		}

		public override Product GetById (string id) 
		{
			Product product = null;
			if (gameDB != null)
			{
				gameDB.ProductTable.TryGetByKey(id, out product);
			}
			return product;
		}

		public override List<ProductData> GetValues () 
		{
			return (gameDB != null) ? GetValues(gameDB.ProductTable.GetRows()) : null ;
		}

		public override List<string> GetIds () 
		{
			return (gameDB != null) ? GetDBIds(gameDB.ProductTable.GetRows()) : null ;
		}

		protected override void AddExtraData(ProductData data) 
		{
			if (data != null && gameDB != null)
			{
				// In-App
				ProductInApp productInApp;
				// Price and in-app data are replaced only when a row keyed by the product id
				// exists; otherwise the constructor's empty objects stay.
				if (gameDB.ProductInAppTable.TryGetByKey(data.id, out productInApp))
				{
					data.inappData = new ProductInAppData();
					data.inappData.productId = productInApp.Name;
					data.inappData.amazonId = productInApp.amazonIdVal;
					data.inappData.androidId = productInApp.androidIdVal;
					data.inappData.currencySymbol = productInApp.currencySymbolVal;
					data.inappData.iOSId = productInApp.iOSIdVal;
					data.inappData.realPrice = productInApp.realPriceVal;
				}

				// Price
				ProductPrice productPrice;
				if (gameDB.ProductPriceTable.TryGetByKey(data.id, out productPrice))
				{
					data.priceData = new ProductPriceData();
					data.priceData.productId = productPrice.Name;
					data.priceData.hardCoinsPrice = productPrice.hardCoinPriceVal;
					data.priceData.progressionPrice = productPrice.progressionPriceVal;
					data.priceData.softCoinsPrice = productPrice.softCoinPriceVal;
				}

				// Content
				// Cache product content object
				if (_productContents == null || _productContents.Count <= 0)
				{
					_productContents = gameDB.ProductContentTable.GetRows();
				}
				if (_productContents != null && _productContents.Count > 0)
				{
					// The list is replaced only when the cache has rows, so a product with no
					// matching rows ends with an empty list, while an empty table leaves whatever
					// list data already had.
					data.productContent = new List<ProductContentData>();
					foreach (ProductContent productContent in _productContents.Values)
					{
						// Matching uses exact, case-sensitive string equality between the row's
						// pack id and the product id; for example, product "p1" collects every row
						// whose pack id is "p1", in the dictionary's enumeration order.
						if (productContent != null && productContent.packIdKeyVal.Equals(data.id))
						{
							ProductContentData contentData = new ProductContentData();
							contentData.id = productContent.Name;
							contentData.packId = productContent.packIdKeyVal;
							contentData.productId = productContent.productIdKeyVal;
							contentData.amount = productContent.amountVal;
							data.productContent.Add(contentData);
						}
					}
				}
			}
		}
	}
}
