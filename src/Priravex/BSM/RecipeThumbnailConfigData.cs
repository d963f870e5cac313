/*
 * Holds one recipe's set of thumbnails, one for each place the recipe appears. Clone copies the
 * whole set, so the copy gets its own ThumbnailData objects instead of references into this one.
 */
using System;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// The pictures a recipe shows in each place of the game.
	/// </summary>
	[Serializable]
	public class RecipeThumbnailConfigData : ICloneable
	{
		public string id;
		public ThumbnailData defaultThumbnail;
		public ThumbnailData rescueThumbnail;
		public ThumbnailData fullPlateThumbnail;
		public ThumbnailData levelInfoThumbnail;
		public ThumbnailData emptyPlateThumbnail;
		public ThumbnailData levelCompletedThumbnail;
		public ThumbnailData coalThumbnail;
		public ThumbnailData cleanThumbnail;
		public ThumbnailData sagaThumbnail;

		public object Clone()
		{
			// Each thumbnail goes through CloneThumbnail, so changing a thumbnail on the clone
			// leaves this object's thumbnails untouched. The id string is shared, which is
			// harmless because strings are immutable.
			RecipeThumbnailConfigData clone = new RecipeThumbnailConfigData();
			clone.id = id;
			clone.defaultThumbnail = CloneThumbnail(defaultThumbnail);
			clone.rescueThumbnail = CloneThumbnail(rescueThumbnail);
			clone.fullPlateThumbnail = CloneThumbnail(fullPlateThumbnail);
			clone.levelInfoThumbnail = CloneThumbnail(levelInfoThumbnail);
			clone.emptyPlateThumbnail = CloneThumbnail(emptyPlateThumbnail);
			clone.levelCompletedThumbnail = CloneThumbnail(levelCompletedThumbnail);
			clone.coalThumbnail = CloneThumbnail(coalThumbnail);
			clone.cleanThumbnail = CloneThumbnail(cleanThumbnail);
			clone.sagaThumbnail = CloneThumbnail(sagaThumbnail);
			return clone;
		}

		static ThumbnailData CloneThumbnail(ThumbnailData thumbnail)
		{
			// A missing thumbnail stays null in the clone instead of throwing.
			return thumbnail != null ? (ThumbnailData)thumbnail.Clone() : null;
		}
	}
}
