/*
 * Names the PowerUpSoundConfig table, three of its row keys and its two string fields. The table
 * class uses these names when it declares its fields.
 */
namespace ZalvaNex
{
	public static class PowerUpSoundConfigSchema
	{
		public static string TableName = "PowerUpSoundConfig";
		public static string KeyPowerUpExplosiveSC = "PowerUpExplosiveSC";
		public static string KeyPowerUpHorizontalSC = "PowerUpHorizontalSC";
		public static string KeyPowerUpVerticalSC = "PowerUpVerticalSC";
		public static string FieldactionsTrigger = "actionsTrigger";
		public static string FieldactivateTrigger = "activateTrigger";
	}
}
