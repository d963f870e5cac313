using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Meta rewards (chests of the star, quest, saga ... systems). A reward gives its product, an
	/// amount between its bounds, plus a number of throws on its loot table, each a weighted item.
	/// The player's category in a system comes from their level or completed sagas over the system's
	/// category factor.
	/// </summary>
	public class MetaRewardManagerImpl : Manager
	{
		public static MetaRewardManagerImpl instance { get { return Singleton<MetaRewardManagerImpl>.instance; } }

		public MetaRewardData GetMetaRewardData(string id)
		{
			return string.IsNullOrEmpty(id) ? null : Singleton<DataManagerImpl>.instance.GetMetaRewardData(id);
		}

		/// <summary>
		/// The system's rewards of that type in the category; a negative category is the player's.
		/// </summary>
		public List<MetaRewardData> GetMetaRewardsData(MetaRewardSystem system, int category, MetaRewardType type)
		{
			List<MetaRewardData> rewards = new List<MetaRewardData>();
			List<MetaRewardData> all = Singleton<DataManagerImpl>.instance.GetMetaRewardsData();
			if (all == null)
			{
				return rewards;
			}

			foreach (MetaRewardData reward in all)
			{
				if (reward != null && reward.system == system && reward.type == type)
				{
					rewards.Add(reward);
				}
			}

			if (category < 0)
			{
				category = getPlayerCategory(system, rewards);
			}
			rewards.RemoveAll(r => r.category != category);
			return rewards;
		}

		public MetaRewardResultData ApplyMetaReward(MetaRewardSystem system, int category, MetaRewardType type)
		{
			MetaRewardData reward = pickReward(system, category, type);
			return reward != null ? ApplyMetaReward(reward.id) : null;
		}

		/// <summary>
		/// Gives the reward to the current player; the result lists what was given.
		/// </summary>
		public MetaRewardResultData ApplyMetaReward(string id, bool saveOnFinish = true)
		{
			MetaRewardData reward = GetMetaRewardData(id);
			if (reward == null)
			{
				Debug.LogWarning("[" + GetType().Name + "] No meta reward: " + id);
				return null;
			}

			ProductData result = new ProductData();
			result.id = reward.id;
			result.productContent = new List<ProductContentData>();

			if (reward.product != null)
			{
				result.productContent.Add(newContent(reward.product, reward.productMinAmount, reward.productMaxAmount));
			}

			if (reward.lootTable != null && reward.lootTable.items != null && reward.lootTable.items.Count > 0)
			{
				int throws = Random.Range(reward.lootMinThrows, reward.lootMaxThrows + 1);
				for (int i = 0; i < throws; i++)
				{
					MetaRewardLootTableItemData item = throwLoot(reward.lootTable.items);
					if (item != null && item.product != null)
					{
						result.productContent.Add(newContent(item.product, item.minAmount, item.maxAmount));
					}
				}
			}

			foreach (ProductContentData content in result.productContent)
			{
				Singleton<StoreManagerImpl>.instance.ApplyItemContent(content, false);
			}
			if (saveOnFinish)
			{
				Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData();
			}
			return new MetaRewardResultData(result, reward.id);
		}

		/// <summary>
		/// Keeps a reward of the system pending for the player, to be opened later.
		/// </summary>
		public void AddMetaRewardToCurrentPlayer(MetaRewardSystem system)
		{
			MetaRewardData reward = pickReward(system, -1, MetaRewardType.Default);
			if (reward != null)
			{
				Singleton<PlayerManagerImpl>.instance.AddMetaRewardToCurrentPlayer(reward.id, true);
			}
		}

		/// <summary>
		/// Opens the player's first pending reward of the system; null when none is pending.
		/// </summary>
		public MetaRewardResultData ApplyCurrentPlayerPendingRewardForSystem(MetaRewardSystem system)
		{
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			List<PlayerMetaRewardData> pending = players.GetCurrentPlayerMetaRewards(system);
			if (pending == null || pending.Count == 0)
			{
				return null;
			}

			string id = pending[0].id;
			players.RemoveMetaRewardFromCurrentPlayer(id, false);
			return ApplyMetaReward(id);
		}

		/// <summary>
		/// The player moves on to the next mission big chest; after the last one, it comes again.
		/// </summary>
		public void AddNewBigChestToPlayer(bool saveOnFinish)
		{
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			PlayerData player = players.GetCurrentPlayerData();
			List<MissionBigChestData> chests = Singleton<DataManagerImpl>.instance.GetMissionBigChestsData();
			if (player == null || player.state == null || chests == null || chests.Count == 0)
			{
				return;
			}

			MissionBigChestData current = string.IsNullOrEmpty(player.state.missionBigChest) ? null : Singleton<DataManagerImpl>.instance.GetMissionBigChestData(player.state.missionBigChest);
			int nextIndex = current != null ? current.index + 1 : 1;
			MissionBigChestData next = chests.Find(c => c != null && c.index == nextIndex);
			players.AddCurrentPlayerBigChest(next ?? current ?? chests[0], saveOnFinish);
		}

		#region Private Methods

		protected MetaRewardData pickReward(MetaRewardSystem system, int category, MetaRewardType type)
		{
			List<MetaRewardData> rewards = GetMetaRewardsData(system, category, type);
			return rewards.Count > 0 ? rewards[Random.Range(0, rewards.Count)] : null;
		}

		/// <summary>
		/// Level index (or completed sagas) over the category factor, capped at the highest category
		/// the rewards have.
		/// </summary>
		protected int getPlayerCategory(MetaRewardSystem system, List<MetaRewardData> rewards)
		{
			DataManagerImpl data = Singleton<DataManagerImpl>.instance;
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			int factor = data.GetMetaRewardSystemCategoryFactor(system);
			int progress = 0;
			switch (data.GetMetaRewardSystemCategoryType(system))
			{
				case MetaRewardCategoryType.Experience:
					progress = players.GetCurrentPlayerCurrentLevelIndex();
					break;
				case MetaRewardCategoryType.Saga:
					List<PlayerRecipeData> completed = players.GetCurrentPlayerCompletedRecipes();
					progress = completed != null ? completed.Count : 0;
					break;
			}

			int category = factor > 0 ? progress / factor : 0;
			int highest = 0;
			foreach (MetaRewardData reward in rewards)
			{
				highest = Mathf.Max(highest, reward.category);
			}
			return Mathf.Min(category, highest);
		}

		protected MetaRewardLootTableItemData throwLoot(List<MetaRewardLootTableItemData> items)
		{
			float total = 0f;
			foreach (MetaRewardLootTableItemData item in items)
			{
				total += item != null ? item.weight : 0f;
			}

			float roll = Random.Range(0f, total);
			foreach (MetaRewardLootTableItemData item in items)
			{
				if (item == null)
				{
					continue;
				}
				roll -= item.weight;
				if (roll <= 0f)
				{
					return item;
				}
			}
			return null;
		}

		protected ProductContentData newContent(ProductData product, int minAmount, int maxAmount)
		{
			ProductContentData content = new ProductContentData();
			content.productId = product.id;
			content.amount = Random.Range(minAmount, Mathf.Max(minAmount, maxAmount) + 1);
			return content;
		}

		#endregion
	}
}
