/*
 * Names the TileDamageBySource table and its damage, sourceId and tileId columns; it declares no
 * Key values.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileDamageBySourceSchema
    {
        public static string TableName = "TileDamageBySource";
		public static string Fielddamage = "damage";
		public static string FieldsourceId = "sourceId";
		public static string FieldtileId = "tileId";

    }
}
