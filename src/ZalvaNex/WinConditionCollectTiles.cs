/*
 * Gives a typed view over a WinConditionCollectTiles row. Its two list fields are read as
 * List<object>, and each element is unboxed to an enum.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionCollectTiles : RowBase
	{
		private GameDB m_gameDB;

		public WinConditionCollectTiles(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
    
    	/// <summary>
    	/// Each element must unbox to TileColor, or the cast throws; a non-list value makes Select
    	/// throw.
    	/// </summary>
    	public List<TelleFen.TileColor> tileColorsVal { get { return (this.GetValue(WinConditionCollectTilesSchema.FieldtileColors) as List<object>).Select((objVal) => (TelleFen.TileColor)objVal).ToList(); } }
		
    	public List<TelleFen.TileType> tileTypesVal { get { return (this.GetValue(WinConditionCollectTilesSchema.FieldtileTypes) as List<object>).Select((objVal) => (TelleFen.TileType)objVal).ToList(); } }
	}
}
