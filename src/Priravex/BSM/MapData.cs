/*
 * Map row as data: its id and the resource path of its map file.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class MapData
	{
		public string id;
		public string resourcePath;
	}
}
