using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// A page of the recipe book: its country stamp and flag, and the recipes on it.
	/// </summary>
	[Serializable]
	public class RecipePageData
	{
		public string id;
		public string name;
		public ThumbnailData stampThumbnail;
		public ThumbnailData flagThumbnail;
		public List<string> recipes = new List<string>();
	}
}
