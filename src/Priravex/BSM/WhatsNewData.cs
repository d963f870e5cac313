/*
 * Serializable record of one what's-new entry, filled from a WhatsNew row.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class WhatsNewData
	{
		public string id;
		public string descriptionText;
		public string contentResourcePath;
		public string minLevelToShow;
	}
}
