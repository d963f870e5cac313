/*
 * Names the MissionTier table, its twelve columns and the keys of its rows as plain strings.
 * MissionTierTable passes TableName to TableBase and uses each Field string both as the key of its
 * column map and as the FieldBase name. A row reads a column by passing the same Field string to
 * GetValue, so each string here must match the stored data. The Key strings name individual rows
 * and can be passed to MissionTierTable.GetByKey or TryGetByKey.
 */
namespace ZalvaNex
{
	public static class MissionTierSchema
	{
		/// <summary>
		/// Every member is public static but neither const nor readonly, so an assignment anywhere
		/// at runtime changes what each later reader sees. MissionTierTable reads these values when
		/// it is constructed, so a change made after construction does not reach the table already
		/// built.
		/// </summary>
		public static string TableName = "MissionTier";
		/// <summary>
		/// Field strings are column names, listed alphabetically. MissionTierTable declares
		/// autoCompletedPrice and timeToAccomplish as Int; maxLevel, minLevel and missionPoints as
		/// Float; rewards, thumbnail and tokens as keys into other tables. Changing a value here
		/// renames the column for every reader at once.
		/// </summary>
		public static string FieldautoCompletedPrice = "autoCompletedPrice";
		public static string Fielddescription = "description";
		public static string FieldisRepeatable = "isRepeatable";
		public static string FieldisSkipable = "isSkipable";
		public static string FieldmaxLevel = "maxLevel";
		public static string FieldminLevel = "minLevel";
		public static string FieldmissionPoints = "missionPoints";
		public static string Fieldname = "name";
		public static string Fieldrewards = "rewards";
		public static string Fieldthumbnail = "thumbnail";
		public static string FieldtimeToAccomplish = "timeToAccomplish";
		public static string Fieldtokens = "tokens";
		/// <summary>
		/// Row keys are listed in character order ignoring case, not numeric order, so Red20 falls
		/// between Red1500 and Red2000. This key set is separate from MissionTokenSchema: "Bell12"
		/// here and "Bells12" there are different strings, so one cannot stand in for the other.
		/// </summary>
		public static string KeyAddMovesTile10 = "AddMovesTile10";
		public static string KeyAddMovesTile15 = "AddMovesTile15";
		public static string KeyAddMovesTile5 = "AddMovesTile5";
		public static string KeyBell12 = "Bell12";
		public static string KeyBell25 = "Bell25";
		public static string KeyBell40 = "Bell40";
		public static string KeyBlocker_100 = "Blocker_100";
		public static string KeyBlocker_30 = "Blocker_30";
		public static string KeyBlocker_50 = "Blocker_50";
		public static string KeyBlue1000 = "Blue1000";
		public static string KeyBlue1500 = "Blue1500";
		public static string KeyBlue2000 = "Blue2000";
		public static string KeyBlue3000 = "Blue3000";
		public static string KeyBlue3500 = "Blue3500";
		public static string KeyBlue500 = "Blue500";
		public static string KeyBomb20 = "Bomb20";
		public static string KeyBomb40 = "Bomb40";
		public static string KeyBomb80 = "Bomb80";
		public static string KeyButterfly_20 = "Butterfly_20";
		public static string KeyButterfly_40 = "Butterfly_40";
		public static string KeyButterfly_60 = "Butterfly_60";
		public static string KeyChoco_100 = "Choco_100";
		public static string KeyChoco_250 = "Choco_250";
		public static string KeyChoco_50 = "Choco_50";
		/// <summary>
		/// Sorting by character puts CompleteSagaLevel_10 ahead of _3 and _5.
		/// </summary>
		public static string KeyCompleteSagaLevel_10 = "CompleteSagaLevel_10";
		public static string KeyCompleteSagaLevel_3 = "CompleteSagaLevel_3";
		public static string KeyCompleteSagaLevel_5 = "CompleteSagaLevel_5";
		public static string KeyCountry_1 = "Country_1";
		public static string KeyFallTiles_1000 = "FallTiles_1000";
		public static string KeyFallTiles_1500 = "FallTiles_1500";
		public static string KeyFallTiles_500 = "FallTiles_500";
		public static string KeyGreen1000 = "Green1000";
		public static string KeyGreen1500 = "Green1500";
		public static string KeyGreen2000 = "Green2000";
		public static string KeyGreen3000 = "Green3000";
		public static string KeyGreen3500 = "Green3500";
		public static string KeyGreen500 = "Green500";
		public static string KeyHidden30 = "Hidden30";
		public static string KeyHidden50 = "Hidden50";
		public static string KeyHidden70 = "Hidden70";
		public static string KeyHorizontal_20 = "Horizontal_20";
		public static string KeyHorizontal_40 = "Horizontal_40";
		public static string KeyHorizontal_60 = "Horizontal_60";
		public static string KeyLevel12 = "Level12";
		public static string KeyLevel6 = "Level6";
		/// <summary>
		/// The constant name copies its value exactly, including the lowercase first letter, as
		/// Keyrescue30 does. A lookup needs the exact string.
		/// </summary>
		public static string Keylevel9 = "level9";
		public static string KeyMimetic_100 = "Mimetic_100";
		public static string KeyMimetic_200 = "Mimetic_200";
		public static string KeyMimetic_50 = "Mimetic_50";
		public static string KeyMovesLeft_5 = "MovesLeft_5";
		public static string KeyOpenChest = "OpenChest";
		public static string KeyPoints1M = "Points1M";
		public static string KeyPoints2M = "Points2M";
		public static string KeyPowerup_100 = "Powerup_100";
		public static string KeyPowerup_250 = "Powerup_250";
		public static string KeyPowerup_500 = "Powerup_500";
		public static string KeyReachLevel120 = "ReachLevel120";
		public static string KeyReachLevel160 = "ReachLevel160";
		public static string KeyReachLevel25 = "ReachLevel25";
		public static string KeyReachLevel50 = "ReachLevel50";
		public static string KeyReachLevel80 = "ReachLevel80";
		public static string KeyReachPoints30m = "ReachPoints30m";
		public static string KeyRecipe_1 = "Recipe_1";
		public static string KeyRed1000 = "Red1000";
		public static string KeyRed1500 = "Red1500";
		public static string KeyRed20 = "Red20";
		public static string KeyRed2000 = "Red2000";
		public static string KeyRed3000 = "Red3000";
		public static string KeyRed3500 = "Red3500";
		public static string KeyRed500 = "Red500";
		public static string KeyRescue20 = "Rescue20";
		public static string Keyrescue30 = "rescue30";
		public static string KeyRescue50 = "Rescue50";
		public static string KeyRotating_20 = "Rotating_20";
		public static string KeyRotating_40 = "Rotating_40";
		public static string KeyRotating_60 = "Rotating_60";
		public static string KeyStars15 = "Stars15";
		public static string KeyStars30 = "Stars30";
		public static string KeyStars50 = "Stars50";
		public static string KeyYellow1000 = "Yellow1000";
		public static string KeyYellow1500 = "Yellow1500";
		public static string KeyYellow2000 = "Yellow2000";
		public static string KeyYellow3000 = "Yellow3000";
		public static string KeyYellow3500 = "Yellow3500";
		public static string KeyYellow500 = "Yellow500";
	}
}
