/*
 * Holds the editable description of a reward chest: its id, its system and type enums, and five
 * thumbnail references, one for the chest as a whole and four for its closed and open top and
 * bottom halves. The chest data controller fills instances from database rows, and Clone gives a
 * caller a separate copy to edit without touching the original.
 */
using System;
using UnityEngine;
using BSF = TelleFen;

namespace Priravex.BSM {
	[Serializable]
	public class MetaRewardChestData : TelleFen.IEnumeration, ICloneable {
		public string id;
		public MetaRewardSystem system;
		public MetaRewardType type;
		public BSF.ThumbnailData thumbnail;
		public BSF.ThumbnailData closeTopThumbnail;
		public BSF.ThumbnailData closeBottomThumbnail;
		public BSF.ThumbnailData openTopThumbnail;
		public BSF.ThumbnailData openBottomThumbnail;

		public MetaRewardChestData() {
			id									= string.Empty;
			system								= MetaRewardSystem.Default;
			type								= MetaRewardType.Default;
			thumbnail							= null;
			closeTopThumbnail					= null;
			closeBottomThumbnail				= null;
			openTopThumbnail					= null;
			openBottomThumbnail					= null;
		}

		/// <summary>
		/// Returns the reward id list from the editor helper, the same call the reward data type
		/// makes, not a chest-specific list.
		/// </summary>
		public string[] getItemIds() {
			return Editor.EditorHelper.getMetaRewardIds();
		}

		/// <summary>
		/// Each thumbnail is copied through its own Clone. A null field, or a null or empty id,
		/// keeps the fresh instance's default, so a null id becomes an empty string in the copy.
		/// </summary>
		public object Clone() {
			MetaRewardChestData clone			= new MetaRewardChestData();
			clone.id							= !string.IsNullOrEmpty(id) ?					(string)id.Clone() : clone.id;
			clone.system						= system;
			clone.type							= type;
			clone.thumbnail						= thumbnail != null ? 			
				(BSF.ThumbnailData)thumbnail.Clone() : clone.thumbnail;
			clone.closeTopThumbnail				= closeTopThumbnail != null ? 			
				(BSF.ThumbnailData)closeTopThumbnail.Clone() : clone.closeTopThumbnail;
			clone.closeBottomThumbnail			= closeBottomThumbnail != null ? 			
				(BSF.ThumbnailData)closeBottomThumbnail.Clone() : clone.closeBottomThumbnail;
			clone.openTopThumbnail				= openTopThumbnail != null ? 			
				(BSF.ThumbnailData)openTopThumbnail.Clone() : clone.openTopThumbnail;
			clone.openBottomThumbnail			= openBottomThumbnail != null ? 			
				(BSF.ThumbnailData)openBottomThumbnail.Clone() : clone.openBottomThumbnail;
			return clone;
		}
	}
}
