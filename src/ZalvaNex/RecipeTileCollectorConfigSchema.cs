namespace ZalvaNex
{
	using UnityEngine;
	using GameDBLibrary;
	using Priravex.BSM;

	/// <summary>
	/// Schema helper class for RecipeTileCollectorConfig
	/// </summary>
	public static class RecipeTileCollectorConfigSchema
	{
		/// <summary>
		/// Name of the table: "RecipeTileCollectorConfig"
		/// </summary>
		public static string TableName = "RecipeTileCollectorConfig";
		/// <summary>
		/// Name of the field: "recipeId"
		/// </summary>
		public static string FieldrecipeId = "recipeId";
		/// <summary>
		/// Name of the field: "tileCollectorId"
		/// </summary>
		public static string FieldtileCollectorId = "tileCollectorId";
		/// <summary>
		/// Name of the field: "tileCollectorType"
		/// </summary>
		public static string FieldtileCollectorType = "tileCollectorType";
		/// <summary>
		/// Name of the field: "tileRescueId"
		/// </summary>
		public static string FieldtileRescueId = "tileRescueId";
		/// <summary>
		/// Name of the field: "winConditionId"
		/// </summary>
		public static string FieldwinConditionId = "winConditionId";
		/// <summary>
		/// Name of the field: "winConditionThumbnail"
		/// </summary>
		public static string FieldwinConditionThumbnail = "winConditionThumbnail";
		/// <summary>
		/// Key: "ArtichokeBuildMatchRescue"
		/// </summary>
		public static string KeyArtichokeBuildMatchRescue = "ArtichokeBuildMatchRescue";
		/// <summary>
		/// Key: "ArtichokeCoalMatchRescue"
		/// </summary>
		public static string KeyArtichokeCoalMatchRescue = "ArtichokeCoalMatchRescue";
		/// <summary>
		/// Key: "ArtichokeDefaultClearAll"
		/// </summary>
		public static string KeyArtichokeDefaultClearAll = "ArtichokeDefaultClearAll";
		/// <summary>
		/// Key: "ArtichokeDefaultClearCols"
		/// </summary>
		public static string KeyArtichokeDefaultClearCols = "ArtichokeDefaultClearCols";
		/// <summary>
		/// Key: "ArtichokeDefaultMatchRescue"
		/// </summary>
		public static string KeyArtichokeDefaultMatchRescue = "ArtichokeDefaultMatchRescue";
		/// <summary>
		/// Key: "BakewellPuddingBuildMatchRescue"
		/// </summary>
		public static string KeyBakewellPuddingBuildMatchRescue = "BakewellPuddingBuildMatchRescue";
		/// <summary>
		/// Key: "BakewellPueddingCoalMatchRescue"
		/// </summary>
		public static string KeyBakewellPueddingCoalMatchRescue = "BakewellPueddingCoalMatchRescue";
		/// <summary>
		/// Key: "BakewellPueddingDefaultClearAll"
		/// </summary>
		public static string KeyBakewellPueddingDefaultClearAll = "BakewellPueddingDefaultClearAll";
		/// <summary>
		/// Key: "BakewellPueddingDefaultClearCols"
		/// </summary>
		public static string KeyBakewellPueddingDefaultClearCols = "BakewellPueddingDefaultClearCols";
		/// <summary>
		/// Key: "BakewellPueddingDefaultMatchRescue"
		/// </summary>
		public static string KeyBakewellPueddingDefaultMatchRescue = "BakewellPueddingDefaultMatchRescue";
		/// <summary>
		/// Key: "BeefWellingtonCoalMatchRescue"
		/// </summary>
		public static string KeyBeefWellingtonCoalMatchRescue = "BeefWellingtonCoalMatchRescue";
		/// <summary>
		/// Key: "BeefWellingtonDefaultClearAll"
		/// </summary>
		public static string KeyBeefWellingtonDefaultClearAll = "BeefWellingtonDefaultClearAll";
		/// <summary>
		/// Key: "BeefWellingtonDefaultClearCols"
		/// </summary>
		public static string KeyBeefWellingtonDefaultClearCols = "BeefWellingtonDefaultClearCols";
		/// <summary>
		/// Key: "BeefWellingtonDefaultMatchRescue"
		/// </summary>
		public static string KeyBeefWellingtonDefaultMatchRescue = "BeefWellingtonDefaultMatchRescue";
		/// <summary>
		/// Key: "BeefWellingtonPieBuildMatchRescue"
		/// </summary>
		public static string KeyBeefWellingtonPieBuildMatchRescue = "BeefWellingtonPieBuildMatchRescue";
		/// <summary>
		/// Key: "BrownieBuildMatchRescue"
		/// </summary>
		public static string KeyBrownieBuildMatchRescue = "BrownieBuildMatchRescue";
		/// <summary>
		/// Key: "BrownieCoalMatchRescue"
		/// </summary>
		public static string KeyBrownieCoalMatchRescue = "BrownieCoalMatchRescue";
		/// <summary>
		/// Key: "BrownieDefaultClearAll"
		/// </summary>
		public static string KeyBrownieDefaultClearAll = "BrownieDefaultClearAll";
		/// <summary>
		/// Key: "BrownieDefaultClearCols"
		/// </summary>
		public static string KeyBrownieDefaultClearCols = "BrownieDefaultClearCols";
		/// <summary>
		/// Key: "BrownieDefaultMatchRescue"
		/// </summary>
		public static string KeyBrownieDefaultMatchRescue = "BrownieDefaultMatchRescue";
		/// <summary>
		/// Key: "BuffaloWingsBuildMatchRescue"
		/// </summary>
		public static string KeyBuffaloWingsBuildMatchRescue = "BuffaloWingsBuildMatchRescue";
		/// <summary>
		/// Key: "BuffaloWingsCoalMatchRescue"
		/// </summary>
		public static string KeyBuffaloWingsCoalMatchRescue = "BuffaloWingsCoalMatchRescue";
		/// <summary>
		/// Key: "BuffaloWingsDefaultClearAll"
		/// </summary>
		public static string KeyBuffaloWingsDefaultClearAll = "BuffaloWingsDefaultClearAll";
		/// <summary>
		/// Key: "BuffaloWingsDefaultClearCols"
		/// </summary>
		public static string KeyBuffaloWingsDefaultClearCols = "BuffaloWingsDefaultClearCols";
		/// <summary>
		/// Key: "BuffaloWingsDefaultMatchRescue"
		/// </summary>
		public static string KeyBuffaloWingsDefaultMatchRescue = "BuffaloWingsDefaultMatchRescue";
		/// <summary>
		/// Key: "BullabesaBuildMatchRescue"
		/// </summary>
		public static string KeyBullabesaBuildMatchRescue = "BullabesaBuildMatchRescue";
		/// <summary>
		/// Key: "BullabesaCoalMatchRescue"
		/// </summary>
		public static string KeyBullabesaCoalMatchRescue = "BullabesaCoalMatchRescue";
		/// <summary>
		/// Key: "BullabesaDefaultClearAll"
		/// </summary>
		public static string KeyBullabesaDefaultClearAll = "BullabesaDefaultClearAll";
		/// <summary>
		/// Key: "BullabesaDefaultClearCols"
		/// </summary>
		public static string KeyBullabesaDefaultClearCols = "BullabesaDefaultClearCols";
		/// <summary>
		/// Key: "BullabesaDefaultMatchRescue"
		/// </summary>
		public static string KeyBullabesaDefaultMatchRescue = "BullabesaDefaultMatchRescue";
		/// <summary>
		/// Key: "CaldoDeResBuildMatchRescue"
		/// </summary>
		public static string KeyCaldoDeResBuildMatchRescue = "CaldoDeResBuildMatchRescue";
		/// <summary>
		/// Key: "CaldoDeResCoalMatchRescue"
		/// </summary>
		public static string KeyCaldoDeResCoalMatchRescue = "CaldoDeResCoalMatchRescue";
		/// <summary>
		/// Key: "CaldoDeResDefaultClearAll"
		/// </summary>
		public static string KeyCaldoDeResDefaultClearAll = "CaldoDeResDefaultClearAll";
		/// <summary>
		/// Key: "CaldoDeResDefaultClearCols"
		/// </summary>
		public static string KeyCaldoDeResDefaultClearCols = "CaldoDeResDefaultClearCols";
		/// <summary>
		/// Key: "CaldoDeResDefaultMatchRescue"
		/// </summary>
		public static string KeyCaldoDeResDefaultMatchRescue = "CaldoDeResDefaultMatchRescue";
		/// <summary>
		/// Key: "CapreseBuildMatchRescue"
		/// </summary>
		public static string KeyCapreseBuildMatchRescue = "CapreseBuildMatchRescue";
		/// <summary>
		/// Key: "CapreseCoalMatchRescue"
		/// </summary>
		public static string KeyCapreseCoalMatchRescue = "CapreseCoalMatchRescue";
		/// <summary>
		/// Key: "CapreseDefaultClearAll"
		/// </summary>
		public static string KeyCapreseDefaultClearAll = "CapreseDefaultClearAll";
		/// <summary>
		/// Key: "CapreseDefaultClearCols"
		/// </summary>
		public static string KeyCapreseDefaultClearCols = "CapreseDefaultClearCols";
		/// <summary>
		/// Key: "CapreseDefaultMatchRescue"
		/// </summary>
		public static string KeyCapreseDefaultMatchRescue = "CapreseDefaultMatchRescue";
		/// <summary>
		/// Key: "CharSiuBuildMatchRescue"
		/// </summary>
		public static string KeyCharSiuBuildMatchRescue = "CharSiuBuildMatchRescue";
		/// <summary>
		/// Key: "CharSiuCoalMatchRescue"
		/// </summary>
		public static string KeyCharSiuCoalMatchRescue = "CharSiuCoalMatchRescue";
		/// <summary>
		/// Key: "CharSiuDefaultClearAll"
		/// </summary>
		public static string KeyCharSiuDefaultClearAll = "CharSiuDefaultClearAll";
		/// <summary>
		/// Key: "CharSiuDefaultMatchRescue"
		/// </summary>
		public static string KeyCharSiuDefaultMatchRescue = "CharSiuDefaultMatchRescue";
		/// <summary>
		/// Key: "CharSiuPorkDefaultClearCols"
		/// </summary>
		public static string KeyCharSiuPorkDefaultClearCols = "CharSiuPorkDefaultClearCols";
		/// <summary>
		/// Key: "ChickenPotPieBuildMatchRescue"
		/// </summary>
		public static string KeyChickenPotPieBuildMatchRescue = "ChickenPotPieBuildMatchRescue";
		/// <summary>
		/// Key: "ChickenPotPieCoalMatchRescue"
		/// </summary>
		public static string KeyChickenPotPieCoalMatchRescue = "ChickenPotPieCoalMatchRescue";
		/// <summary>
		/// Key: "ChickenPotPieDefaultClearAll"
		/// </summary>
		public static string KeyChickenPotPieDefaultClearAll = "ChickenPotPieDefaultClearAll";
		/// <summary>
		/// Key: "ChickenPotPieDefaultClearCols"
		/// </summary>
		public static string KeyChickenPotPieDefaultClearCols = "ChickenPotPieDefaultClearCols";
		/// <summary>
		/// Key: "ChickenPotPieDefaultMatchRescue"
		/// </summary>
		public static string KeyChickenPotPieDefaultMatchRescue = "ChickenPotPieDefaultMatchRescue";
		/// <summary>
		/// Key: "ChopSueyBuildMatchRescue"
		/// </summary>
		public static string KeyChopSueyBuildMatchRescue = "ChopSueyBuildMatchRescue";
		/// <summary>
		/// Key: "ChopSueyCoalMatchRescue"
		/// </summary>
		public static string KeyChopSueyCoalMatchRescue = "ChopSueyCoalMatchRescue";
		/// <summary>
		/// Key: "ChopSueyDefaultClearAll"
		/// </summary>
		public static string KeyChopSueyDefaultClearAll = "ChopSueyDefaultClearAll";
		/// <summary>
		/// Key: "ChopSueyDefaultClearCols"
		/// </summary>
		public static string KeyChopSueyDefaultClearCols = "ChopSueyDefaultClearCols";
		/// <summary>
		/// Key: "ChopSueyDefaultMatchRescue"
		/// </summary>
		public static string KeyChopSueyDefaultMatchRescue = "ChopSueyDefaultMatchRescue";
		/// <summary>
		/// Key: "ClamChowderBuildMatchRescue"
		/// </summary>
		public static string KeyClamChowderBuildMatchRescue = "ClamChowderBuildMatchRescue";
		/// <summary>
		/// Key: "ClamChowderCoalMatchRescue"
		/// </summary>
		public static string KeyClamChowderCoalMatchRescue = "ClamChowderCoalMatchRescue";
		/// <summary>
		/// Key: "ClamChowderDefaultClearAll"
		/// </summary>
		public static string KeyClamChowderDefaultClearAll = "ClamChowderDefaultClearAll";
		/// <summary>
		/// Key: "ClamChowderDefaultClearCols"
		/// </summary>
		public static string KeyClamChowderDefaultClearCols = "ClamChowderDefaultClearCols";
		/// <summary>
		/// Key: "ClamChowderDefaultMatchRescue"
		/// </summary>
		public static string KeyClamChowderDefaultMatchRescue = "ClamChowderDefaultMatchRescue";
		/// <summary>
		/// Key: "CornishPastiesBuildMatchRescue"
		/// </summary>
		public static string KeyCornishPastiesBuildMatchRescue = "CornishPastiesBuildMatchRescue";
		/// <summary>
		/// Key: "CornishPastiesCoalMatchRescue"
		/// </summary>
		public static string KeyCornishPastiesCoalMatchRescue = "CornishPastiesCoalMatchRescue";
		/// <summary>
		/// Key: "CornishPastiesDefaultClearAll"
		/// </summary>
		public static string KeyCornishPastiesDefaultClearAll = "CornishPastiesDefaultClearAll";
		/// <summary>
		/// Key: "CornishPastiesDefaultClearCols"
		/// </summary>
		public static string KeyCornishPastiesDefaultClearCols = "CornishPastiesDefaultClearCols";
		/// <summary>
		/// Key: "CornishPastiesDefaultMatchRescue"
		/// </summary>
		public static string KeyCornishPastiesDefaultMatchRescue = "CornishPastiesDefaultMatchRescue";
		/// <summary>
		/// Key: "EmpanadaBuildMatchRescue"
		/// </summary>
		public static string KeyEmpanadaBuildMatchRescue = "EmpanadaBuildMatchRescue";
		/// <summary>
		/// Key: "EmpanadaCoalMatchRescue"
		/// </summary>
		public static string KeyEmpanadaCoalMatchRescue = "EmpanadaCoalMatchRescue";
		/// <summary>
		/// Key: "EmpanadaDefaultClearAll"
		/// </summary>
		public static string KeyEmpanadaDefaultClearAll = "EmpanadaDefaultClearAll";
		/// <summary>
		/// Key: "EmpanadaDefaultClearCols"
		/// </summary>
		public static string KeyEmpanadaDefaultClearCols = "EmpanadaDefaultClearCols";
		/// <summary>
		/// Key: "EmpanadaDefaultMatchRescue"
		/// </summary>
		public static string KeyEmpanadaDefaultMatchRescue = "EmpanadaDefaultMatchRescue";
		/// <summary>
		/// Key: "FriedIceCreamBuildMatchRescue"
		/// </summary>
		public static string KeyFriedIceCreamBuildMatchRescue = "FriedIceCreamBuildMatchRescue";
		/// <summary>
		/// Key: "FriedIceCreamCoalMatchRescue"
		/// </summary>
		public static string KeyFriedIceCreamCoalMatchRescue = "FriedIceCreamCoalMatchRescue";
		/// <summary>
		/// Key: "FriedIceCreamDefaultClearAll"
		/// </summary>
		public static string KeyFriedIceCreamDefaultClearAll = "FriedIceCreamDefaultClearAll";
		/// <summary>
		/// Key: "FriedIceCreamDefaultClearCols"
		/// </summary>
		public static string KeyFriedIceCreamDefaultClearCols = "FriedIceCreamDefaultClearCols";
		/// <summary>
		/// Key: "FriedIceCreamDefaultMatchRescue"
		/// </summary>
		public static string KeyFriedIceCreamDefaultMatchRescue = "FriedIceCreamDefaultMatchRescue";
		/// <summary>
		/// Key: "FrijolesBuildMatchRescue"
		/// </summary>
		public static string KeyFrijolesBuildMatchRescue = "FrijolesBuildMatchRescue";
		/// <summary>
		/// Key: "FrijolesCoalMatchRescue"
		/// </summary>
		public static string KeyFrijolesCoalMatchRescue = "FrijolesCoalMatchRescue";
		/// <summary>
		/// Key: "FrijolesDefaultClearAll"
		/// </summary>
		public static string KeyFrijolesDefaultClearAll = "FrijolesDefaultClearAll";
		/// <summary>
		/// Key: "FrijolesDefaultClearCols"
		/// </summary>
		public static string KeyFrijolesDefaultClearCols = "FrijolesDefaultClearCols";
		/// <summary>
		/// Key: "FrijolesDefaultMatchRescue"
		/// </summary>
		public static string KeyFrijolesDefaultMatchRescue = "FrijolesDefaultMatchRescue";
		/// <summary>
		/// Key: "GazpachoBuildMatchRescue"
		/// </summary>
		public static string KeyGazpachoBuildMatchRescue = "GazpachoBuildMatchRescue";
		/// <summary>
		/// Key: "GazpachoCoalMatchRescue"
		/// </summary>
		public static string KeyGazpachoCoalMatchRescue = "GazpachoCoalMatchRescue";
		/// <summary>
		/// Key: "GazpachoDefaultClearAll"
		/// </summary>
		public static string KeyGazpachoDefaultClearAll = "GazpachoDefaultClearAll";
		/// <summary>
		/// Key: "GazpachoDefaultClearCols"
		/// </summary>
		public static string KeyGazpachoDefaultClearCols = "GazpachoDefaultClearCols";
		/// <summary>
		/// Key: "GazpachoDefaultMatchRescue"
		/// </summary>
		public static string KeyGazpachoDefaultMatchRescue = "GazpachoDefaultMatchRescue";
		/// <summary>
		/// Key: "GreenTomatoesBuildMatchRescue"
		/// </summary>
		public static string KeyGreenTomatoesBuildMatchRescue = "GreenTomatoesBuildMatchRescue";
		/// <summary>
		/// Key: "GreenTomatoesCoalMatchRescue"
		/// </summary>
		public static string KeyGreenTomatoesCoalMatchRescue = "GreenTomatoesCoalMatchRescue";
		/// <summary>
		/// Key: "GreenTomatoesDefaultClearAll"
		/// </summary>
		public static string KeyGreenTomatoesDefaultClearAll = "GreenTomatoesDefaultClearAll";
		/// <summary>
		/// Key: "GreenTomatoesDefaultClearCols"
		/// </summary>
		public static string KeyGreenTomatoesDefaultClearCols = "GreenTomatoesDefaultClearCols";
		/// <summary>
		/// Key: "GreenTomatoesDefaultMatchRescue"
		/// </summary>
		public static string KeyGreenTomatoesDefaultMatchRescue = "GreenTomatoesDefaultMatchRescue";
		/// <summary>
		/// Key: "KarageBuildMatchRescue"
		/// </summary>
		public static string KeyKarageBuildMatchRescue = "KarageBuildMatchRescue";
		/// <summary>
		/// Key: "KarageCoalMatchRescue"
		/// </summary>
		public static string KeyKarageCoalMatchRescue = "KarageCoalMatchRescue";
		/// <summary>
		/// Key: "KarageDefaultClearAll"
		/// </summary>
		public static string KeyKarageDefaultClearAll = "KarageDefaultClearAll";
		/// <summary>
		/// Key: "KarageDefaultClearCols"
		/// </summary>
		public static string KeyKarageDefaultClearCols = "KarageDefaultClearCols";
		/// <summary>
		/// Key: "KarageDefaultMatchRescue"
		/// </summary>
		public static string KeyKarageDefaultMatchRescue = "KarageDefaultMatchRescue";
		/// <summary>
		/// Key: "KedgereeBuildMatchRescue"
		/// </summary>
		public static string KeyKedgereeBuildMatchRescue = "KedgereeBuildMatchRescue";
		/// <summary>
		/// Key: "KedgereeCoalMatchRescue"
		/// </summary>
		public static string KeyKedgereeCoalMatchRescue = "KedgereeCoalMatchRescue";
		/// <summary>
		/// Key: "KedgereeDefaultClearAll"
		/// </summary>
		public static string KeyKedgereeDefaultClearAll = "KedgereeDefaultClearAll";
		/// <summary>
		/// Key: "KedgereeDefaultClearCols"
		/// </summary>
		public static string KeyKedgereeDefaultClearCols = "KedgereeDefaultClearCols";
		/// <summary>
		/// Key: "KedgereeDefaultMatchRescue"
		/// </summary>
		public static string KeyKedgereeDefaultMatchRescue = "KedgereeDefaultMatchRescue";
		/// <summary>
		/// Key: "LasagnaBuildMatchRescue"
		/// </summary>
		public static string KeyLasagnaBuildMatchRescue = "LasagnaBuildMatchRescue";
		/// <summary>
		/// Key: "LasagnaCoalMatchRescue"
		/// </summary>
		public static string KeyLasagnaCoalMatchRescue = "LasagnaCoalMatchRescue";
		/// <summary>
		/// Key: "LasagnaDefaultClearAll"
		/// </summary>
		public static string KeyLasagnaDefaultClearAll = "LasagnaDefaultClearAll";
		/// <summary>
		/// Key: "LasagnaDefaultClearCols"
		/// </summary>
		public static string KeyLasagnaDefaultClearCols = "LasagnaDefaultClearCols";
		/// <summary>
		/// Key: "LasagnaDefaultMatchRescue"
		/// </summary>
		public static string KeyLasagnaDefaultMatchRescue = "LasagnaDefaultMatchRescue";
		/// <summary>
		/// Key: "LouisianaRibsBuildMatchRescue"
		/// </summary>
		public static string KeyLouisianaRibsBuildMatchRescue = "LouisianaRibsBuildMatchRescue";
		/// <summary>
		/// Key: "LouisianaRibsCoalMatchRescue"
		/// </summary>
		public static string KeyLouisianaRibsCoalMatchRescue = "LouisianaRibsCoalMatchRescue";
		/// <summary>
		/// Key: "LouisianaRibsDefaultClearAll"
		/// </summary>
		public static string KeyLouisianaRibsDefaultClearAll = "LouisianaRibsDefaultClearAll";
		/// <summary>
		/// Key: "LouisianaRibsDefaultClearCols"
		/// </summary>
		public static string KeyLouisianaRibsDefaultClearCols = "LouisianaRibsDefaultClearCols";
		/// <summary>
		/// Key: "LouisianaRibsDefaultMatchRescue"
		/// </summary>
		public static string KeyLouisianaRibsDefaultMatchRescue = "LouisianaRibsDefaultMatchRescue";
		/// <summary>
		/// Key: "MacaronsBuildMatchRescue"
		/// </summary>
		public static string KeyMacaronsBuildMatchRescue = "MacaronsBuildMatchRescue";
		/// <summary>
		/// Key: "MacaronsCoalMatchRescue"
		/// </summary>
		public static string KeyMacaronsCoalMatchRescue = "MacaronsCoalMatchRescue";
		/// <summary>
		/// Key: "MacaronsDefaultClearAll"
		/// </summary>
		public static string KeyMacaronsDefaultClearAll = "MacaronsDefaultClearAll";
		/// <summary>
		/// Key: "MacaronsDefaultClearCols"
		/// </summary>
		public static string KeyMacaronsDefaultClearCols = "MacaronsDefaultClearCols";
		/// <summary>
		/// Key: "MacaronsDefaultMatchRescue"
		/// </summary>
		public static string KeyMacaronsDefaultMatchRescue = "MacaronsDefaultMatchRescue";
		/// <summary>
		/// Key: "MagretBuildMatchRescue"
		/// </summary>
		public static string KeyMagretBuildMatchRescue = "MagretBuildMatchRescue";
		/// <summary>
		/// Key: "MagretCoalMatchRescue"
		/// </summary>
		public static string KeyMagretCoalMatchRescue = "MagretCoalMatchRescue";
		/// <summary>
		/// Key: "MagretDefaultClearAll"
		/// </summary>
		public static string KeyMagretDefaultClearAll = "MagretDefaultClearAll";
		/// <summary>
		/// Key: "MagretDefaultClearCols"
		/// </summary>
		public static string KeyMagretDefaultClearCols = "MagretDefaultClearCols";
		/// <summary>
		/// Key: "MagretDefaultMatchRescue"
		/// </summary>
		public static string KeyMagretDefaultMatchRescue = "MagretDefaultMatchRescue";
		/// <summary>
		/// Key: "MakiSushiBuildMatchRescue"
		/// </summary>
		public static string KeyMakiSushiBuildMatchRescue = "MakiSushiBuildMatchRescue";
		/// <summary>
		/// Key: "MakiSushiCoalMatchRescue"
		/// </summary>
		public static string KeyMakiSushiCoalMatchRescue = "MakiSushiCoalMatchRescue";
		/// <summary>
		/// Key: "MakiSushiDefaultClearAll"
		/// </summary>
		public static string KeyMakiSushiDefaultClearAll = "MakiSushiDefaultClearAll";
		/// <summary>
		/// Key: "MakiSushiDefaultClearCols"
		/// </summary>
		public static string KeyMakiSushiDefaultClearCols = "MakiSushiDefaultClearCols";
		/// <summary>
		/// Key: "MakiSushiDefaultMatchRescue"
		/// </summary>
		public static string KeyMakiSushiDefaultMatchRescue = "MakiSushiDefaultMatchRescue";
		/// <summary>
		/// Key: "MochiBuildMatchRescue"
		/// </summary>
		public static string KeyMochiBuildMatchRescue = "MochiBuildMatchRescue";
		/// <summary>
		/// Key: "MochiCoalMatchRescue"
		/// </summary>
		public static string KeyMochiCoalMatchRescue = "MochiCoalMatchRescue";
		/// <summary>
		/// Key: "MochiDefaultClearAll"
		/// </summary>
		public static string KeyMochiDefaultClearAll = "MochiDefaultClearAll";
		/// <summary>
		/// Key: "MochiDefaultClearCols"
		/// </summary>
		public static string KeyMochiDefaultClearCols = "MochiDefaultClearCols";
		/// <summary>
		/// Key: "MochiDefaultMatchRescue"
		/// </summary>
		public static string KeyMochiDefaultMatchRescue = "MochiDefaultMatchRescue";
		/// <summary>
		/// Key: "OkonomiyakiBuildMatchRescue"
		/// </summary>
		public static string KeyOkonomiyakiBuildMatchRescue = "OkonomiyakiBuildMatchRescue";
		/// <summary>
		/// Key: "OkonomiyakiCoalMatchRescue"
		/// </summary>
		public static string KeyOkonomiyakiCoalMatchRescue = "OkonomiyakiCoalMatchRescue";
		/// <summary>
		/// Key: "OkonomiyakiDefaultClearAll"
		/// </summary>
		public static string KeyOkonomiyakiDefaultClearAll = "OkonomiyakiDefaultClearAll";
		/// <summary>
		/// Key: "OkonomiyakiDefaultClearCols"
		/// </summary>
		public static string KeyOkonomiyakiDefaultClearCols = "OkonomiyakiDefaultClearCols";
		/// <summary>
		/// Key: "OkonomiyakiDefaultMatchRescue"
		/// </summary>
		public static string KeyOkonomiyakiDefaultMatchRescue = "OkonomiyakiDefaultMatchRescue";
		/// <summary>
		/// Key: "PaellaBuildMatchRescue"
		/// </summary>
		public static string KeyPaellaBuildMatchRescue = "PaellaBuildMatchRescue";
		/// <summary>
		/// Key: "PaellaCoalMatchRescue"
		/// </summary>
		public static string KeyPaellaCoalMatchRescue = "PaellaCoalMatchRescue";
		/// <summary>
		/// Key: "PaellaDefaultClearAll"
		/// </summary>
		public static string KeyPaellaDefaultClearAll = "PaellaDefaultClearAll";
		/// <summary>
		/// Key: "PaellaDefaultClearCols"
		/// </summary>
		public static string KeyPaellaDefaultClearCols = "PaellaDefaultClearCols";
		/// <summary>
		/// Key: "PaellaDefaultMatchRescue"
		/// </summary>
		public static string KeyPaellaDefaultMatchRescue = "PaellaDefaultMatchRescue";
		/// <summary>
		/// Key: "PanDeMuertoBuildMatchRescue"
		/// </summary>
		public static string KeyPanDeMuertoBuildMatchRescue = "PanDeMuertoBuildMatchRescue";
		/// <summary>
		/// Key: "PanDeMuertoCoalMatchRescue"
		/// </summary>
		public static string KeyPanDeMuertoCoalMatchRescue = "PanDeMuertoCoalMatchRescue";
		/// <summary>
		/// Key: "PanDeMuertoDefaultClearAll"
		/// </summary>
		public static string KeyPanDeMuertoDefaultClearAll = "PanDeMuertoDefaultClearAll";
		/// <summary>
		/// Key: "PanDeMuertoDefaultClearCols"
		/// </summary>
		public static string KeyPanDeMuertoDefaultClearCols = "PanDeMuertoDefaultClearCols";
		/// <summary>
		/// Key: "PanDeMuertoDefaultMatchRescue"
		/// </summary>
		public static string KeyPanDeMuertoDefaultMatchRescue = "PanDeMuertoDefaultMatchRescue";
		/// <summary>
		/// Key: "PateBuildMatchRescue"
		/// </summary>
		public static string KeyPateBuildMatchRescue = "PateBuildMatchRescue";
		/// <summary>
		/// Key: "PateCoalMatchRescue"
		/// </summary>
		public static string KeyPateCoalMatchRescue = "PateCoalMatchRescue";
		/// <summary>
		/// Key: "PateDefaultClearAll"
		/// </summary>
		public static string KeyPateDefaultClearAll = "PateDefaultClearAll";
		/// <summary>
		/// Key: "PateDefaultClearCols"
		/// </summary>
		public static string KeyPateDefaultClearCols = "PateDefaultClearCols";
		/// <summary>
		/// Key: "PateDefaultMatchRescue"
		/// </summary>
		public static string KeyPateDefaultMatchRescue = "PateDefaultMatchRescue";
		/// <summary>
		/// Key: "PizzaBuildMatchRescue"
		/// </summary>
		public static string KeyPizzaBuildMatchRescue = "PizzaBuildMatchRescue";
		/// <summary>
		/// Key: "PizzaCoalMatchRescue"
		/// </summary>
		public static string KeyPizzaCoalMatchRescue = "PizzaCoalMatchRescue";
		/// <summary>
		/// Key: "PizzaDefaultClearAll"
		/// </summary>
		public static string KeyPizzaDefaultClearAll = "PizzaDefaultClearAll";
		/// <summary>
		/// Key: "PizzaDefaultClearCols"
		/// </summary>
		public static string KeyPizzaDefaultClearCols = "PizzaDefaultClearCols";
		/// <summary>
		/// Key: "PizzaDefaultMatchRescue"
		/// </summary>
		public static string KeyPizzaDefaultMatchRescue = "PizzaDefaultMatchRescue";
		/// <summary>
		/// Key: "QuicheBuildMatchRescue"
		/// </summary>
		public static string KeyQuicheBuildMatchRescue = "QuicheBuildMatchRescue";
		/// <summary>
		/// Key: "QuicheCoalMatchRescue"
		/// </summary>
		public static string KeyQuicheCoalMatchRescue = "QuicheCoalMatchRescue";
		/// <summary>
		/// Key: "QuicheDefaultClearAll"
		/// </summary>
		public static string KeyQuicheDefaultClearAll = "QuicheDefaultClearAll";
		/// <summary>
		/// Key: "QuicheDefaultClearCols"
		/// </summary>
		public static string KeyQuicheDefaultClearCols = "QuicheDefaultClearCols";
		/// <summary>
		/// Key: "QuicheDefaultMatchRescue"
		/// </summary>
		public static string KeyQuicheDefaultMatchRescue = "QuicheDefaultMatchRescue";
		/// <summary>
		/// Key: "RamenBuildMatchRescue"
		/// </summary>
		public static string KeyRamenBuildMatchRescue = "RamenBuildMatchRescue";
		/// <summary>
		/// Key: "RamenCoalMatchRescue"
		/// </summary>
		public static string KeyRamenCoalMatchRescue = "RamenCoalMatchRescue";
		/// <summary>
		/// Key: "RamenDefaultClearAll"
		/// </summary>
		public static string KeyRamenDefaultClearAll = "RamenDefaultClearAll";
		/// <summary>
		/// Key: "RamenDefaultClearCols"
		/// </summary>
		public static string KeyRamenDefaultClearCols = "RamenDefaultClearCols";
		/// <summary>
		/// Key: "RamenDefaultMatchRescue"
		/// </summary>
		public static string KeyRamenDefaultMatchRescue = "RamenDefaultMatchRescue";
		/// <summary>
		/// Key: "RatatouilleBuildMatchRescue"
		/// </summary>
		public static string KeyRatatouilleBuildMatchRescue = "RatatouilleBuildMatchRescue";
		/// <summary>
		/// Key: "RatatouilleCoalMatchRescue"
		/// </summary>
		public static string KeyRatatouilleCoalMatchRescue = "RatatouilleCoalMatchRescue";
		/// <summary>
		/// Key: "RatatouilleDefaultClearAll"
		/// </summary>
		public static string KeyRatatouilleDefaultClearAll = "RatatouilleDefaultClearAll";
		/// <summary>
		/// Key: "RatatouilleDefaultClearCols"
		/// </summary>
		public static string KeyRatatouilleDefaultClearCols = "RatatouilleDefaultClearCols";
		/// <summary>
		/// Key: "RatatouilleDefaultMatchRescue"
		/// </summary>
		public static string KeyRatatouilleDefaultMatchRescue = "RatatouilleDefaultMatchRescue";
		/// <summary>
		/// Key: "SanbeijiBuildMatchRescue"
		/// </summary>
		public static string KeySanbeijiBuildMatchRescue = "SanbeijiBuildMatchRescue";
		/// <summary>
		/// Key: "SanbeijiCoalMatchRescue"
		/// </summary>
		public static string KeySanbeijiCoalMatchRescue = "SanbeijiCoalMatchRescue";
		/// <summary>
		/// Key: "SanbeijiDefaultClearAll"
		/// </summary>
		public static string KeySanbeijiDefaultClearAll = "SanbeijiDefaultClearAll";
		/// <summary>
		/// Key: "SanbeijiDefaultClearCols"
		/// </summary>
		public static string KeySanbeijiDefaultClearCols = "SanbeijiDefaultClearCols";
		/// <summary>
		/// Key: "SanbeijiDefaultMatchRescue"
		/// </summary>
		public static string KeySanbeijiDefaultMatchRescue = "SanbeijiDefaultMatchRescue";
		/// <summary>
		/// Key: "SardinasBuildMatchRescue"
		/// </summary>
		public static string KeySardinasBuildMatchRescue = "SardinasBuildMatchRescue";
		/// <summary>
		/// Key: "SardinasCoalMatchRescue"
		/// </summary>
		public static string KeySardinasCoalMatchRescue = "SardinasCoalMatchRescue";
		/// <summary>
		/// Key: "SardinasDefaultClearAll"
		/// </summary>
		public static string KeySardinasDefaultClearAll = "SardinasDefaultClearAll";
		/// <summary>
		/// Key: "SardinasDefaultClearCols"
		/// </summary>
		public static string KeySardinasDefaultClearCols = "SardinasDefaultClearCols";
		/// <summary>
		/// Key: "SardinasDefaultMatchRescue"
		/// </summary>
		public static string KeySardinasDefaultMatchRescue = "SardinasDefaultMatchRescue";
		/// <summary>
		/// Key: "ScotchBrothBuildMatchRescue"
		/// </summary>
		public static string KeyScotchBrothBuildMatchRescue = "ScotchBrothBuildMatchRescue";
		/// <summary>
		/// Key: "ScotchBrothCoalMatchRescue"
		/// </summary>
		public static string KeyScotchBrothCoalMatchRescue = "ScotchBrothCoalMatchRescue";
		/// <summary>
		/// Key: "ScotchBrothDefaultClearAll"
		/// </summary>
		public static string KeyScotchBrothDefaultClearAll = "ScotchBrothDefaultClearAll";
		/// <summary>
		/// Key: "ScotchBrothDefaultClearCols"
		/// </summary>
		public static string KeyScotchBrothDefaultClearCols = "ScotchBrothDefaultClearCols";
		/// <summary>
		/// Key: "ScotchBrothDefaultMatchRescue"
		/// </summary>
		public static string KeyScotchBrothDefaultMatchRescue = "ScotchBrothDefaultMatchRescue";
		/// <summary>
		/// Key: "SheperdsPieBuildMatchRescue"
		/// </summary>
		public static string KeySheperdsPieBuildMatchRescue = "SheperdsPieBuildMatchRescue";
		/// <summary>
		/// Key: "SheperdsPieCoalMatchRescue"
		/// </summary>
		public static string KeySheperdsPieCoalMatchRescue = "SheperdsPieCoalMatchRescue";
		/// <summary>
		/// Key: "SheperdsPieDefaultClearAll"
		/// </summary>
		public static string KeySheperdsPieDefaultClearAll = "SheperdsPieDefaultClearAll";
		/// <summary>
		/// Key: "SheperdsPieDefaultClearCols"
		/// </summary>
		public static string KeySheperdsPieDefaultClearCols = "SheperdsPieDefaultClearCols";
		/// <summary>
		/// Key: "SheperdsPieDefaultMatchRescue"
		/// </summary>
		public static string KeySheperdsPieDefaultMatchRescue = "SheperdsPieDefaultMatchRescue";
		/// <summary>
		/// Key: "SpaghettiBuildMatchRescue"
		/// </summary>
		public static string KeySpaghettiBuildMatchRescue = "SpaghettiBuildMatchRescue";
		/// <summary>
		/// Key: "SpaghettiCoalMatchRescue"
		/// </summary>
		public static string KeySpaghettiCoalMatchRescue = "SpaghettiCoalMatchRescue";
		/// <summary>
		/// Key: "SpaghettiDefaultClearAll"
		/// </summary>
		public static string KeySpaghettiDefaultClearAll = "SpaghettiDefaultClearAll";
		/// <summary>
		/// Key: "SpaghettiDefaultClearCols"
		/// </summary>
		public static string KeySpaghettiDefaultClearCols = "SpaghettiDefaultClearCols";
		/// <summary>
		/// Key: "SpaghettiDefaultMatchRescue"
		/// </summary>
		public static string KeySpaghettiDefaultMatchRescue = "SpaghettiDefaultMatchRescue";
		/// <summary>
		/// Key: "SpringRollsBuildMatchRescue"
		/// </summary>
		public static string KeySpringRollsBuildMatchRescue = "SpringRollsBuildMatchRescue";
		/// <summary>
		/// Key: "SpringRollsCoalMatchRescue"
		/// </summary>
		public static string KeySpringRollsCoalMatchRescue = "SpringRollsCoalMatchRescue";
		/// <summary>
		/// Key: "SpringRollsDefaultClearAll"
		/// </summary>
		public static string KeySpringRollsDefaultClearAll = "SpringRollsDefaultClearAll";
		/// <summary>
		/// Key: "SpringRollsDefaultClearCols"
		/// </summary>
		public static string KeySpringRollsDefaultClearCols = "SpringRollsDefaultClearCols";
		/// <summary>
		/// Key: "SpringRollsDefaultMatchRescue"
		/// </summary>
		public static string KeySpringRollsDefaultMatchRescue = "SpringRollsDefaultMatchRescue";
		/// <summary>
		/// Key: "SweetandSourPorkBuildMatchRescue"
		/// </summary>
		public static string KeySweetandSourPorkBuildMatchRescue = "SweetandSourPorkBuildMatchRescue";
		/// <summary>
		/// Key: "SweetandSourPorkCoalMatchRescue"
		/// </summary>
		public static string KeySweetandSourPorkCoalMatchRescue = "SweetandSourPorkCoalMatchRescue";
		/// <summary>
		/// Key: "SweetandSourPorkDefaultClearAll"
		/// </summary>
		public static string KeySweetandSourPorkDefaultClearAll = "SweetandSourPorkDefaultClearAll";
		/// <summary>
		/// Key: "SweetandSourPorkDefaultClearCols"
		/// </summary>
		public static string KeySweetandSourPorkDefaultClearCols = "SweetandSourPorkDefaultClearCols";
		/// <summary>
		/// Key: "SweetandSourPorkDefaultMatchRescue"
		/// </summary>
		public static string KeySweetandSourPorkDefaultMatchRescue = "SweetandSourPorkDefaultMatchRescue";
		/// <summary>
		/// Key: "TacosBuildMatchRescue"
		/// </summary>
		public static string KeyTacosBuildMatchRescue = "TacosBuildMatchRescue";
		/// <summary>
		/// Key: "TacosCoalMatchRescue"
		/// </summary>
		public static string KeyTacosCoalMatchRescue = "TacosCoalMatchRescue";
		/// <summary>
		/// Key: "TacosDefaultClearAll"
		/// </summary>
		public static string KeyTacosDefaultClearAll = "TacosDefaultClearAll";
		/// <summary>
		/// Key: "TacosDefaultClearCols"
		/// </summary>
		public static string KeyTacosDefaultClearCols = "TacosDefaultClearCols";
		/// <summary>
		/// Key: "TacosDefaultMatchRescue"
		/// </summary>
		public static string KeyTacosDefaultMatchRescue = "TacosDefaultMatchRescue";
		/// <summary>
		/// Key: "TaiyakiBuildMatchRescue"
		/// </summary>
		public static string KeyTaiyakiBuildMatchRescue = "TaiyakiBuildMatchRescue";
		/// <summary>
		/// Key: "TaiyakiCoalMatchRescue"
		/// </summary>
		public static string KeyTaiyakiCoalMatchRescue = "TaiyakiCoalMatchRescue";
		/// <summary>
		/// Key: "TaiyakiDefaultClearAll"
		/// </summary>
		public static string KeyTaiyakiDefaultClearAll = "TaiyakiDefaultClearAll";
		/// <summary>
		/// Key: "TaiyakiDefaultClearCols"
		/// </summary>
		public static string KeyTaiyakiDefaultClearCols = "TaiyakiDefaultClearCols";
		/// <summary>
		/// Key: "TaiyakiDefaultMatchRescue"
		/// </summary>
		public static string KeyTaiyakiDefaultMatchRescue = "TaiyakiDefaultMatchRescue";
		/// <summary>
		/// Key: "TakoyakiBuildMatchRescue"
		/// </summary>
		public static string KeyTakoyakiBuildMatchRescue = "TakoyakiBuildMatchRescue";
		/// <summary>
		/// Key: "TakoyakiCoalMatchRescue"
		/// </summary>
		public static string KeyTakoyakiCoalMatchRescue = "TakoyakiCoalMatchRescue";
		/// <summary>
		/// Key: "TakoyakiDefaultClearAll"
		/// </summary>
		public static string KeyTakoyakiDefaultClearAll = "TakoyakiDefaultClearAll";
		/// <summary>
		/// Key: "TakoyakiDefaultClearCols"
		/// </summary>
		public static string KeyTakoyakiDefaultClearCols = "TakoyakiDefaultClearCols";
		/// <summary>
		/// Key: "TakoyakiDefaultMatchRescue"
		/// </summary>
		public static string KeyTakoyakiDefaultMatchRescue = "TakoyakiDefaultMatchRescue";
		/// <summary>
		/// Key: "TallaBuildMatchRescue"
		/// </summary>
		public static string KeyTallaBuildMatchRescue = "TallaBuildMatchRescue";
		/// <summary>
		/// Key: "TallaCoalMatchRescue"
		/// </summary>
		public static string KeyTallaCoalMatchRescue = "TallaCoalMatchRescue";
		/// <summary>
		/// Key: "TallaDefaultClearAll"
		/// </summary>
		public static string KeyTallaDefaultClearAll = "TallaDefaultClearAll";
		/// <summary>
		/// Key: "TallaDefaultClearCols"
		/// </summary>
		public static string KeyTallaDefaultClearCols = "TallaDefaultClearCols";
		/// <summary>
		/// Key: "TallaDefaultMatchRescue"
		/// </summary>
		public static string KeyTallaDefaultMatchRescue = "TallaDefaultMatchRescue";
		/// <summary>
		/// Key: "TamalBuildMatchRescue"
		/// </summary>
		public static string KeyTamalBuildMatchRescue = "TamalBuildMatchRescue";
		/// <summary>
		/// Key: "TamalCoalMatchRescue"
		/// </summary>
		public static string KeyTamalCoalMatchRescue = "TamalCoalMatchRescue";
		/// <summary>
		/// Key: "TamalDefaultClearAll"
		/// </summary>
		public static string KeyTamalDefaultClearAll = "TamalDefaultClearAll";
		/// <summary>
		/// Key: "TamalDefaultClearCols"
		/// </summary>
		public static string KeyTamalDefaultClearCols = "TamalDefaultClearCols";
		/// <summary>
		/// Key: "TamalDefaultMatchRescue"
		/// </summary>
		public static string KeyTamalDefaultMatchRescue = "TamalDefaultMatchRescue";
		/// <summary>
		/// Key: "TempuraBuildMatchRescue"
		/// </summary>
		public static string KeyTempuraBuildMatchRescue = "TempuraBuildMatchRescue";
		/// <summary>
		/// Key: "TempuraCoalMatchRescue"
		/// </summary>
		public static string KeyTempuraCoalMatchRescue = "TempuraCoalMatchRescue";
		/// <summary>
		/// Key: "TempuraDefaultClearAll"
		/// </summary>
		public static string KeyTempuraDefaultClearAll = "TempuraDefaultClearAll";
		/// <summary>
		/// Key: "TempuraDefaultClearCols"
		/// </summary>
		public static string KeyTempuraDefaultClearCols = "TempuraDefaultClearCols";
		/// <summary>
		/// Key: "TempuraDefaultMatchRescue"
		/// </summary>
		public static string KeyTempuraDefaultMatchRescue = "TempuraDefaultMatchRescue";
		/// <summary>
		/// Key: "TiramisuBuildMatchRescue"
		/// </summary>
		public static string KeyTiramisuBuildMatchRescue = "TiramisuBuildMatchRescue";
		/// <summary>
		/// Key: "TiramisuCoalMatchRescue"
		/// </summary>
		public static string KeyTiramisuCoalMatchRescue = "TiramisuCoalMatchRescue";
		/// <summary>
		/// Key: "TiramisuDefaultClearAll"
		/// </summary>
		public static string KeyTiramisuDefaultClearAll = "TiramisuDefaultClearAll";
		/// <summary>
		/// Key: "TiramisuDefaultClearCols"
		/// </summary>
		public static string KeyTiramisuDefaultClearCols = "TiramisuDefaultClearCols";
		/// <summary>
		/// Key: "TiramisuDefaultMatchRescue"
		/// </summary>
		public static string KeyTiramisuDefaultMatchRescue = "TiramisuDefaultMatchRescue";
		/// <summary>
		/// Key: "TorrijaBuildMatchRescue"
		/// </summary>
		public static string KeyTorrijaBuildMatchRescue = "TorrijaBuildMatchRescue";
		/// <summary>
		/// Key: "TorrijaCoalMatchRescue"
		/// </summary>
		public static string KeyTorrijaCoalMatchRescue = "TorrijaCoalMatchRescue";
		/// <summary>
		/// Key: "TorrijaDefaultClearAll"
		/// </summary>
		public static string KeyTorrijaDefaultClearAll = "TorrijaDefaultClearAll";
		/// <summary>
		/// Key: "TorrijaDefaultClearCols"
		/// </summary>
		public static string KeyTorrijaDefaultClearCols = "TorrijaDefaultClearCols";
		/// <summary>
		/// Key: "TorrijaDefaultMatchRescue"
		/// </summary>
		public static string KeyTorrijaDefaultMatchRescue = "TorrijaDefaultMatchRescue";
		/// <summary>
		/// Key: "TortillaBuildMatchRescue"
		/// </summary>
		public static string KeyTortillaBuildMatchRescue = "TortillaBuildMatchRescue";
		/// <summary>
		/// Key: "TortillaCoalMatchRescue"
		/// </summary>
		public static string KeyTortillaCoalMatchRescue = "TortillaCoalMatchRescue";
		/// <summary>
		/// Key: "TortillaDefaultClearAll"
		/// </summary>
		public static string KeyTortillaDefaultClearAll = "TortillaDefaultClearAll";
		/// <summary>
		/// Key: "TortillaDefaultClearCols"
		/// </summary>
		public static string KeyTortillaDefaultClearCols = "TortillaDefaultClearCols";
		/// <summary>
		/// Key: "TortillaDefaultMatchRescue"
		/// </summary>
		public static string KeyTortillaDefaultMatchRescue = "TortillaDefaultMatchRescue";
		/// <summary>
		/// Key: "YakisobaBuildMatchRescue"
		/// </summary>
		public static string KeyYakisobaBuildMatchRescue = "YakisobaBuildMatchRescue";
		/// <summary>
		/// Key: "YakisobaCoalMatchRescue"
		/// </summary>
		public static string KeyYakisobaCoalMatchRescue = "YakisobaCoalMatchRescue";
		/// <summary>
		/// Key: "YakisobaDefaultClearAll"
		/// </summary>
		public static string KeyYakisobaDefaultClearAll = "YakisobaDefaultClearAll";
		/// <summary>
		/// Key: "YakisobaDefaultClearCols"
		/// </summary>
		public static string KeyYakisobaDefaultClearCols = "YakisobaDefaultClearCols";
		/// <summary>
		/// Key: "YakisobaDefaultMatchRescue"
		/// </summary>
		public static string KeyYakisobaDefaultMatchRescue = "YakisobaDefaultMatchRescue";
		/// <summary>
		/// Key: "YakitoriBuildMatchRescue"
		/// </summary>
		public static string KeyYakitoriBuildMatchRescue = "YakitoriBuildMatchRescue";
		/// <summary>
		/// Key: "YakitoriCoalMatchRescue"
		/// </summary>
		public static string KeyYakitoriCoalMatchRescue = "YakitoriCoalMatchRescue";
		/// <summary>
		/// Key: "YakitoriDefaultClearAll"
		/// </summary>
		public static string KeyYakitoriDefaultClearAll = "YakitoriDefaultClearAll";
		/// <summary>
		/// Key: "YakitoriDefaultClearCols"
		/// </summary>
		public static string KeyYakitoriDefaultClearCols = "YakitoriDefaultClearCols";
		/// <summary>
		/// Key: "YakitoriDefaultMatchRescue"
		/// </summary>
		public static string KeyYakitoriDefaultMatchRescue = "YakitoriDefaultMatchRescue";
	}
}
