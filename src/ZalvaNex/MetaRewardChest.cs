/*
 * Gives typed access to one MetaRewardChest row. Each image column comes in two parts: a key
 * getter that reads the stored string, and a companion getter that resolves that string through
 * GameDB's ThumbnailTable. Two more getters unbox the reward system and reward type enums. Nothing
 * is cached, so every resolver call repeats the table lookup.
 */
using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	// META REWARD CHEST
	public class MetaRewardChest : RowBase
	{
		/// <summary>
		/// Needed only by the Thumbnail resolvers below.
		/// </summary>
		GameDB m_gameDB;

		public MetaRewardChest(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		public string closeBottomThumbnailKeyVal
		{
			// The key getter lets callers inspect or null-check the reference without touching
			// ThumbnailTable.
			get { return (string)Convert.ChangeType(GetValue(MetaRewardChestSchema.FieldcloseBottomThumbnail), typeof(string)); }
		}
		public Thumbnail closeBottomThumbnailVal
		{
			// A null key returns null. A key missing from ThumbnailTable is passed to GetByKey,
			// which indexes m_data directly.
			get { return closeBottomThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(closeBottomThumbnailKeyVal); }
		}
		public string closeTopThumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardChestSchema.FieldcloseTopThumbnail), typeof(string)); }
		}
		public Thumbnail closeTopThumbnailVal
		{
			get { return closeTopThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(closeTopThumbnailKeyVal); }
		}
		public string openBottomThumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardChestSchema.FieldopenBottomThumbnail), typeof(string)); }
		}
		public Thumbnail openBottomThumbnailVal
		{
			get { return openBottomThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(openBottomThumbnailKeyVal); }
		}
		public string openTopThumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardChestSchema.FieldopenTopThumbnail), typeof(string)); }
		}
		public Thumbnail openTopThumbnailVal
		{
			get { return openTopThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(openTopThumbnailKeyVal); }
		}
		public Priravex.BSM.MetaRewardSystem rewardSystemVal
		{
			// This is a direct unboxing cast. MetaRewardChestTable declares this column as an Enum
			// of Priravex.BSM.MetaRewardSystem.
			get { return (Priravex.BSM.MetaRewardSystem)GetValue(MetaRewardChestSchema.FieldrewardSystem); }
		}
		public MetaRewardType rewardTypeVal
		{
			get { return (MetaRewardType)GetValue(MetaRewardChestSchema.FieldrewardType); }
		}
		public string thumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardChestSchema.Fieldthumbnail), typeof(string)); }
		}
		public Thumbnail thumbnailVal
		{
			// Same pattern as the four other Thumbnail resolvers: null key gives null, otherwise
			// the key is looked up in ThumbnailTable.
			get { return thumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal); }
		}
	}
}
