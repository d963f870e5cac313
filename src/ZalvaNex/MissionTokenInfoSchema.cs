/*
 * Names the MissionTokenInfo table, its two enum columns and the keys of its rows.
 * MissionTokenInfoTable and MissionTokenInfo read the table and field strings.
 */
namespace ZalvaNex
{
	public static class MissionTokenInfoSchema
	{
		public static string TableName = "MissionTokenInfo";
		public static string FieldtileColor = "tileColor";
		public static string FieldtileType = "tileType";
		/// <summary>
		/// These are the row keys a MissionToken's info column can refer to. MissionToken.infoVal
		/// passes the stored string unchanged to MissionTokenInfoTable.GetByKey.
		/// </summary>
		public static string KeyaddMoveTile = "addMoveTile";
		public static string KeyblueTile = "blueTile";
		public static string KeyBombTile = "BombTile";
		public static string KeybutterflyTile = "butterflyTile";
		public static string KeydestructibleTile = "destructibleTile";
		public static string KeygreenTile = "greenTile";
		public static string KeyhorizontalTile = "horizontalTile";
		public static string Keyingredient = "ingredient";
		public static string KeymimeticTile = "mimeticTile";
		public static string KeypurpleTile = "purpleTile";
		public static string KeyredTile = "redTile";
		public static string KeyrotatingTile = "rotatingTile";
		public static string KeyyellowTile = "yellowTile";
	}
}
