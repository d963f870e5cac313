/*
 * Names the MissionToken table, its three columns and the keys of its rows. MissionTokenTable uses
 * TableName and the Field strings to build its column map. MissionToken reads each column by
 * passing the same strings to GetValue. A MissionTier's tokens column points at this table, so
 * token rows are reached by their key strings, not by the differently spelled keys in
 * MissionTierSchema.
 */
namespace ZalvaNex
{
	public static class MissionTokenSchema
	{
		/// <summary>
		/// MissionTokenTable passes this value to TableBase. MissionTierTable names the same string
		/// "MissionToken" as the target of its tokens column, so the two must stay equal.
		/// </summary>
		public static string TableName = "MissionToken";
		/// <summary>
		/// amount is declared Int; info and type are StringKey columns pointing at MissionTokenInfo
		/// and MissionTokenType. MissionToken reads all three through these constants.
		/// </summary>
		public static string Fieldamount = "amount";
		public static string Fieldinfo = "info";
		public static string Fieldtype = "type";
		/// <summary>
		/// Achiv_ keys run in character order ignoring case, so Achiv_level10 precedes
		/// Achiv_level105, and Achiv_Level275 sits among lowercase siblings. Each constant name
		/// copies its value's case.
		/// </summary>
		public static string KeyAchiv_blueTile = "Achiv_blueTile";
		public static string KeyAchiv_booster500 = "Achiv_booster500";
		public static string KeyAchiv_destroyPU5000 = "Achiv_destroyPU5000";
		public static string KeyAchiv_greenTile = "Achiv_greenTile";
		public static string KeyAchiv_level10 = "Achiv_level10";
		public static string KeyAchiv_level105 = "Achiv_level105";
		public static string KeyAchiv_Level275 = "Achiv_Level275";
		public static string KeyAchiv_level35 = "Achiv_level35";
		public static string KeyAchiv_level500 = "Achiv_level500";
		public static string KeyAchiv_openChest = "Achiv_openChest";
		public static string KeyAchiv_openGoldChest = "Achiv_openGoldChest";
		public static string KeyAchiv_points1000B = "Achiv_points1000B";
		public static string KeyAchiv_powerup500 = "Achiv_powerup500";
		public static string KeyAchiv_purpleTile = "Achiv_purpleTile";
		public static string KeyAchiv_recipe1 = "Achiv_recipe1";
		public static string KeyAchiv_recipe10 = "Achiv_recipe10";
		public static string KeyAchiv_recipe25 = "Achiv_recipe25";
		public static string KeyAchiv_recipe50 = "Achiv_recipe50";
		public static string KeyAchiv_redTile = "Achiv_redTile";
		public static string KeyAchiv_yellowTile = "Achiv_yellowTile";
		/// <summary>
		/// These strings differ from the similar MissionTier keys: "AddMovesTile_10" here versus
		/// "AddMovesTile10" there, and "Bells12" versus "Bell12". A tier key is not a token key.
		/// </summary>
		public static string KeyAddMovesTile_10 = "AddMovesTile_10";
		public static string KeyAddMovesTile_15 = "AddMovesTile_15";
		public static string KeyAddMovesTile_5 = "AddMovesTile_5";
		public static string KeyBells12 = "Bells12";
		public static string KeyBells25 = "Bells25";
		public static string KeyBells40 = "Bells40";
		public static string KeyBlocker_100 = "Blocker_100";
		public static string KeyBlocker_30 = "Blocker_30";
		public static string KeyBlocker_50 = "Blocker_50";
		/// <summary>
		/// Character order puts BlueTile_500 after BlueTile_3500; the other colour groups follow
		/// the same pattern.
		/// </summary>
		public static string KeyBlueTile_1000 = "BlueTile_1000";
		public static string KeyBlueTile_1500 = "BlueTile_1500";
		public static string KeyBlueTile_2000 = "BlueTile_2000";
		public static string KeyBlueTile_2500 = "BlueTile_2500";
		public static string KeyBlueTile_3000 = "BlueTile_3000";
		public static string KeyBlueTile_3500 = "BlueTile_3500";
		public static string KeyBlueTile_500 = "BlueTile_500";
		public static string KeyBombTile_20 = "BombTile_20";
		public static string KeyBombTile_40 = "BombTile_40";
		public static string KeyBombTile_80 = "BombTile_80";
		public static string KeyButterfly_20 = "Butterfly_20";
		public static string KeyButterfly_40 = "Butterfly_40";
		public static string KeyButterfly_60 = "Butterfly_60";
		public static string KeyCountry_1 = "Country_1";
		public static string KeyDestroy_Choco_100 = "Destroy_Choco_100";
		public static string KeyDestroy_Choco_250 = "Destroy_Choco_250";
		public static string KeyDestroy_Choco_50 = "Destroy_Choco_50";
		public static string KeyFallTiles_1000 = "FallTiles_1000";
		public static string KeyFallTiles_1500 = "FallTiles_1500";
		public static string KeyFallTiles_500 = "FallTiles_500";
		public static string KeyGreenTile_1000 = "GreenTile_1000";
		public static string KeyGreenTile_1500 = "GreenTile_1500";
		public static string KeyGreenTile_2000 = "GreenTile_2000";
		public static string KeyGreenTile_2500 = "GreenTile_2500";
		public static string KeyGreenTile_3000 = "GreenTile_3000";
		public static string KeyGreenTile_3500 = "GreenTile_3500";
		public static string KeyGreenTile_500 = "GreenTile_500";
		/// <summary>
		/// The hidden_ keys start lowercase, unlike Hidden30 in MissionTierSchema, and the constant
		/// names keep that case.
		/// </summary>
		public static string Keyhidden_30 = "hidden_30";
		public static string Keyhidden_50 = "hidden_50";
		public static string Keyhidden_70 = "hidden_70";
		public static string KeyHorizontal_20 = "Horizontal_20";
		public static string KeyHorizontal_40 = "Horizontal_40";
		public static string KeyHorizontal_60 = "Horizontal_60";
		public static string KeyLevel_12 = "Level_12";
		public static string KeyLevel_3 = "Level_3";
		public static string KeyLevel_6 = "Level_6";
		public static string KeyMimetic_100 = "Mimetic_100";
		public static string KeyMimetic_200 = "Mimetic_200";
		public static string KeyMimetic_50 = "Mimetic_50";
		public static string KeyMovesLeft_5 = "MovesLeft_5";
		public static string KeyOpenChest = "OpenChest";
		public static string KeyPoints_1M = "Points_1M";
		public static string KeyPoints_2M = "Points_2M";
		/// <summary>
		/// powerUp_100 starts lowercase while PowerUp_250 and PowerUp_500 are capitalised, so each
		/// must be passed exactly as written.
		/// </summary>
		public static string KeypowerUp_100 = "powerUp_100";
		public static string KeyPowerUp_250 = "PowerUp_250";
		public static string KeyPowerUp_500 = "PowerUp_500";
		public static string KeyReachLevel_120 = "ReachLevel_120";
		public static string KeyReachLevel_160 = "ReachLevel_160";
		public static string KeyReachLevel_25 = "ReachLevel_25";
		public static string KeyReachLevel_50 = "ReachLevel_50";
		public static string KeyReachLevel_80 = "ReachLevel_80";
		public static string KeyReachPoint300m = "ReachPoint300m";
		public static string KeyRecipe_1 = "Recipe_1";
		public static string KeyRedTile_1000 = "RedTile_1000";
		public static string KeyRedTile_1500 = "RedTile_1500";
		public static string KeyRedTile_20 = "RedTile_20";
		public static string KeyRedTile_2000 = "RedTile_2000";
		public static string KeyRedTile_2500 = "RedTile_2500";
		public static string KeyRedTile_3000 = "RedTile_3000";
		public static string KeyRedTile_3500 = "RedTile_3500";
		public static string KeyRedTile_500 = "RedTile_500";
		public static string KeyRescue20 = "Rescue20";
		public static string KeyRescue30 = "Rescue30";
		public static string KeyRescue50 = "Rescue50";
		public static string KeyRotating_20 = "Rotating_20";
		public static string KeyRotating_40 = "Rotating_40";
		public static string KeyRotating_60 = "Rotating_60";
		/// <summary>
		/// The same group appears as CompleteSagaLevel_ in MissionTierSchema, so the two sets
		/// cannot be swapped.
		/// </summary>
		public static string KeySagaLevel_10 = "SagaLevel_10";
		public static string KeySagaLevel_3 = "SagaLevel_3";
		public static string KeySagaLevel_5 = "SagaLevel_5";
		public static string KeyStar_15 = "Star_15";
		public static string KeyStar_30 = "Star_30";
		public static string KeyStar_50 = "Star_50";
		public static string KeyYellowTile_1000 = "YellowTile_1000";
		public static string KeyYellowTile_1500 = "YellowTile_1500";
		public static string KeyYellowTile_2000 = "YellowTile_2000";
		public static string KeyYellowTile_2500 = "YellowTile_2500";
		public static string KeyYellowTile_3000 = "YellowTile_3000";
		public static string KeyYellowTile_3500 = "YellowTile_3500";
		public static string KeyYellowTile_500 = "YellowTile_500";
	}
}
