/*
 * A tip's text, its minimum level id and its thumbnail.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class TipData
	{
		public string id;
		public string text;
		public string minLevel;
		public ThumbnailData thumbnail;
	}
}
