using System;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Which tile collector and win condition a recipe uses on its levels.
	/// </summary>
	[Serializable]
	public class RecipeTileCollectorConfigData : ICloneable
	{
		public string id;
		public string recipeId;
		public string winConditionId;
		public string tileCollectorId;
		public TileCollectorType tileCollectorType;
		public ThumbnailData winConditionThumbnail;
		public string tileRescueId;

		public object Clone()
		{
			RecipeTileCollectorConfigData clone = (RecipeTileCollectorConfigData)MemberwiseClone();
			clone.winConditionThumbnail = winConditionThumbnail != null ? (ThumbnailData)winConditionThumbnail.Clone() : null;
			return clone;
		}
	}
}
