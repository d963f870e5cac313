/*
 * One level of a map, together with the id of that map.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class MapLevelData
	{
		public string levelId;
		public string mapId;
	}
}
