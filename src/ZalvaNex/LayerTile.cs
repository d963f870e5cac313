/*
 * Defines the LayerTile table, keyed by reference to Layer, whose single field tileId is a
 * reference into the Tile table; the row class forwards only its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerTileSchema
	{
		public static string TableName = "LayerTile";
		public static string FieldtileId = "tileId";
	}

	public class LayerTileTable : TableBase
	{
		public LayerTileTable(Func<string, RowBase> rowFactory) : base(LayerTileSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			// For a FieldType.Reference field, the fourth FieldBase argument is the target table
			// name, here Tile.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerTileSchema.FieldtileId, new FieldBase(LayerTileSchema.FieldtileId, FieldType.Reference, false, "Tile") },
			};
		}
	}

	public class LayerTile : RowBase
	{
		public LayerTile(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
