/*
 * Builds ProductRewardData objects from reward table rows, taking the mission flag and rarity from
 * the reward row and the shared text, flags and main thumbnail from the product row of the same
 * name. AddExtraData attaches matching content rows, reading the content table on each call; the
 * lookup methods return null without a database.
 */
using System.Collections.Generic;
using ZalvaNex;
using Priravex;

namespace Priravex.BSM
{
	public class RewardDataController : DataController<ProductRewardData, ProductReward> 
    {
        public RewardDataController() : base() { }

		public override ProductRewardData Convert(ProductReward dbData) 
		{
			// Returns null for a null row or a missing database, unlike the product controller,
			// which returns an empty ProductData.
			ProductRewardData data = null;
			if (gameDB != null && dbData != null)
			{
				data = new ProductRewardData();
				data.id = dbData.Name;
				data.isMissionReward = dbData.isMissionRewardVal;
				data.rarity = dbData.rarityVal;

				Product product;
				// Without a product row of the same name, description and the other product fields
				// keep their constructor defaults; big and event thumbnails are never set here and
				// stay as empty objects.
				if (gameDB.ProductTable.TryGetByKey(dbData.Name, out product))
				{
					data.description = product.descriptionVal;
					data.gameName = product.gameNameVal;
					data.isPersistent = product.isPersistentVal;
					data.showInStore = product.showInStoreVal;
					data.storeId = product.storeIdKeyVal;
					data.thumbnail = !string.IsNullOrEmpty(product.thumbnailKeyVal) ? DataManager.instance.GetThumbnailData(product.thumbnailKeyVal) : null;
				}
			}
			return data;
		}

		public override ProductReward GetById (string id) 
		{
			ProductReward reward = null;
			if (gameDB != null)
			{
				gameDB.ProductRewardTable.TryGetByKey(id, out reward);
			}
			return reward;
		}

		public override List<ProductRewardData> GetValues () 
		{
			return (gameDB != null) ? GetValues(gameDB.ProductRewardTable.GetRows()) : null ;
		}

		public override List<string> GetIds () 
		{
			return (gameDB != null) ? GetDBIds(gameDB.ProductRewardTable.GetRows()) : null ;
		}

		protected override void AddExtraData(ProductRewardData data) 
		{
			if (data != null && gameDB != null)
			{
				// Content
				Dictionary<string, ProductContent> contents = gameDB.ProductContentTable.GetRows();
				if (contents != null && contents.Count > 0)
				{
					// A reward with no matching rows ends with an empty list; price and in-app
					// data are not loaded here and keep their defaults.
					data.productContent = new List<ProductContentData>();
					foreach (ProductContent productContent in contents.Values)
					{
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
