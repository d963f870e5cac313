/*
 * Maps rows of the chest table in the game database into chest data objects. Convert copies the
 * row's name and enums and resolves each thumbnail key through the data manager singleton.
 * GetById, GetValues and GetIds all read the same table and return null when no database is
 * loaded, so callers must handle null.
 */
using System.Collections.Generic;

namespace Priravex.BSM {
	public class MetaRewardChestDataController : DataController<MetaRewardChestData, ZalvaNex.MetaRewardChest> {
		public MetaRewardChestDataController() {
		
		}

		/// <summary>
		/// A null row yields null rather than an empty chest object.
		/// </summary>
		public override MetaRewardChestData Convert(ZalvaNex.MetaRewardChest dbData) {
			MetaRewardChestData data				= null;
			if(dbData != null) {
				data								= new MetaRewardChestData();
				data.id								= dbData.Name;
				data.system							= dbData.rewardSystemVal;
				data.type							= dbData.rewardTypeVal;
				data.thumbnail						= Singleton<DataManagerImpl>.instance.GetThumbnailData(dbData.thumbnailKeyVal);
				data.closeTopThumbnail				= Singleton<DataManagerImpl>.instance.GetThumbnailData(dbData.closeTopThumbnailKeyVal);
				data.closeBottomThumbnail			= Singleton<DataManagerImpl>.instance.GetThumbnailData(dbData.closeBottomThumbnailKeyVal);
				data.openTopThumbnail				= Singleton<DataManagerImpl>.instance.GetThumbnailData(dbData.openTopThumbnailKeyVal);
				data.openBottomThumbnail			= Singleton<DataManagerImpl>.instance.GetThumbnailData(dbData.openBottomThumbnailKeyVal);
			}
			return data;
		}

		/// <summary>
		/// When the database exists, the out parameter of TryGetByKey decides the result; without a
		/// database the method returns null.
		/// </summary>
		public override ZalvaNex.MetaRewardChest GetById(string id) {
			ZalvaNex.MetaRewardChest data = null;

			if (gameDB != null)
				gameDB.MetaRewardChestTable.TryGetByKey( id, out data );

			return data;

		}

		public override List<MetaRewardChestData> GetValues() {
			return gameDB != null ? GetValues(gameDB.MetaRewardChestTable.GetRows()) : null;

		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.MetaRewardChestTable.GetRows()) : null;

		}

		/// <summary>
		/// Nothing is added after conversion for chests.
		/// </summary>
		protected override void AddExtraData(MetaRewardChestData data) {
		
		}
	}
}
