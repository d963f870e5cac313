/*
 * Reward record built on the pack type, so it inherits pack content and the pack id list, and adds
 * a mission flag and a rarity, both serialized under short keys. It is produced by both
 * controllers: by the product controller when the name is in the reward table, and by the reward
 * controller directly from reward rows.
 */
using System;
using System.Collections.Generic;
using Priravex;
using TelleFen;
using Priravex.Common.Data;
using Newtonsoft.Json;

namespace Priravex.BSM
{
	[Serializable]
	public class ProductRewardData : ProductPackData
	{
		[JsonProperty("mR")]
		public bool isMissionReward;
		[JsonProperty("r")]
		public RewardRarity rarity;

		public ProductRewardData() : base() 
		{
			isMissionReward = false;
			// Rarity defaults to Wood until a reward row sets it.
			rarity = RewardRarity.Wood;
		}

		/// <summary>
		/// Copy typed as a reward, including rarity and the mission flag. The content entries are
		/// shared with the source.
		/// </summary>
		public override object Clone ()
		{
			// Repeats the base copy steps itself rather than calling the pack Clone.
			ProductRewardData data = new ProductRewardData();
			data.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : null;
			data.thumbnail = thumbnail != null ? (ThumbnailData)thumbnail.Clone() : null;
			data.bigThumbnail = bigThumbnail != null ? (ThumbnailData)bigThumbnail.Clone() : null;
			data.eventThumbnail = eventThumbnail != null ? (ThumbnailData)eventThumbnail.Clone() : null;
			data.description = !string.IsNullOrEmpty(description) ? (string)description.Clone() : null;
			data.gameName = !string.IsNullOrEmpty(gameName) ? (string)gameName.Clone() : null;
			data.storeId = !string.IsNullOrEmpty(storeId) ? (string)storeId.Clone() : null;
			data.isPersistent = isPersistent;
			data.showInStore = showInStore;
			data.priceData = priceData != null ? (ProductPriceData)priceData.Clone() : null;
			data.inappData = inappData != null ? (ProductInAppData)inappData.Clone() : null;
			data.productContent = new List<ProductContentData>();
			if (productContent != null && productContent.Count > 0)
			{
				data.productContent.AddRange(productContent);
			} 
			data.isMissionReward = isMissionReward;
			data.rarity = rarity;
			return data;
		}
	}
}
