/*
 * Names the TileDamageConfig table and the four flag columns that TileDamageConfig reads, and
 * lists seven Key strings. Each Key string equals its field name without the Key prefix, so
 * KeyDamagedByMatch holds "DamagedByMatch". Passed to TileDamageConfigTable.GetByKey, such a
 * string reaches m_data unchanged.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileDamageConfigSchema
    {
        public static string TableName = "TileDamageConfig";
		public static string FieldbyIsolatedMatch = "byIsolatedMatch";
		public static string FieldbyMatch = "byMatch";
		public static string FieldbyPowerUps = "byPowerUps";
		public static string FieldbySpecials = "bySpecials";
		public static string KeyDamagedByAll = "DamagedByAll";
		public static string KeyDamagedByIsolated = "DamagedByIsolated";
		public static string KeyDamagedByMatch = "DamagedByMatch";
		public static string KeyDamagedByPowerUp = "DamagedByPowerUp";
		public static string KeyDamagedBySpecial = "DamagedBySpecial";
		public static string KeyRescueTileDamage = "RescueTileDamage";
		public static string KeySpecialTileDamage = "SpecialTileDamage";

    }
}
