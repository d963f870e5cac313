/*
 * Skin of an item tier from an ItemSkin row: a name key, a thumbnail and a resource path.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class ItemSkinData
	{
		public string id;
		public string name;
		public ThumbnailData thumbnail;
		public string resourcePath;
	}
}
