/*
 * Names the Tile table, its column names and a set of its row keys as string constants, so other
 * code can refer to them without repeating literals. TileTable passes TableName to its base
 * constructor and uses every Field string as both the dictionary key and the FieldBase name when
 * it builds its column list, so the 15 Field names here and the 15 entries there have to change
 * together. The Key strings are row keys into that table, and nothing in this class checks that a
 * row exists for any of them.
 */
namespace ZalvaNex
{
    /// <summary>
    /// Every member is a public static string field, not a const or readonly field. Each one can
    /// therefore be reassigned at runtime, which changes every later lookup that reads it, and none
    /// can appear in a switch case label or an attribute argument.
    /// </summary>
    public static class TileSchema
    {
        /// <summary>
        /// TileTable passes this to its TableBase constructor as the table's name. ID columns
        /// elsewhere name their target table with the same kind of literal string, so renaming a
        /// table means updating those literals as well.
        /// </summary>
        public static string TableName = "Tile";

        /// <summary>
        /// Each Field identifier is "Field" followed by the column name with its casing unchanged,
        /// and its string is the exact column name. TileTable declares color as an ENUM column
        /// whose fourth FieldBase argument is typeof(TelleFen.TileColor).
        /// </summary>
        public static string Fieldcolor = "color";
        /// <summary>
        /// TileTable declares damageConfig as an ID column whose fourth argument is the literal
        /// "TileDamageConfig", the name of the table its values refer to.
        /// </summary>
        public static string FielddamageConfig = "damageConfig";
        /// <summary>
        /// This is an ID column pointing at "TileEffectConfig". Its column name carries an Id
        /// suffix, and the constant mirrors that name exactly.
        /// </summary>
        public static string FieldeffectConfigId = "effectConfigId";
        /// <summary>
        /// health, score and velocityModifier are the three FLOAT columns that TileTable declares.
        /// </summary>
        public static string Fieldhealth = "health";
        /// <summary>
        /// isDetachable and isDetachableByIsland are separate BOOL columns in TileTable, and each
        /// is read under its own name.
        /// </summary>
        public static string FieldisDetachable = "isDetachable";
        public static string FieldisDetachableByIsland = "isDetachableByIsland";
        /// <summary>
        /// This is the only STRING column of the Tile table in TileTable.
        /// </summary>
        public static string FieldresourcePath = "resourcePath";
        public static string Fieldscore = "score";
        /// <summary>
        /// TileTable declares this as an ID column referring to "TileScoreConfig", the same string
        /// as TileScoreConfigSchema.TableName, so changing either name without the other breaks
        /// that link.
        /// </summary>
        public static string FieldscoreConfig = "scoreConfig";
        /// <summary>
        /// This is an ID column into the table named "Shape".
        /// </summary>
        public static string FieldshapeId = "shapeId";
        /// <summary>
        /// This ID column refers to "TileSoundConfig", which matches
        /// TileSoundConfigSchema.TableName; that schema's declared keys include DefaultConfig,
        /// TileAddMoves and TileRescue.
        /// </summary>
        public static string FieldsoundConfig = "soundConfig";
        /// <summary>
        /// This is an ID column into "Thumbnail". Tip has a thumbnail column of its own and
        /// resolves it through m_gameDB.ThumbnailTable.
        /// </summary>
        public static string Fieldthumbnail = "thumbnail";
        public static string FieldtileMatchConfig = "tileMatchConfig";
        /// <summary>
        /// This is the second ENUM column, typed by TelleFen.TileType in TileTable.
        /// </summary>
        public static string Fieldtype = "type";
        public static string FieldvelocityModifier = "velocityModifier";

        /// <summary>
        /// Each Key identifier is "Key" plus its string, so KeyTileRed holds "TileRed". These are
        /// string keys, matching the KeyType.STRING that TileTable passes to its base, and can be
        /// given to TileTable.GetByKey or TryGetByKey.
        /// </summary>
        public static string KeyTileAddMoves1 = "TileAddMoves1";
        public static string KeyTileBlocker = "TileBlocker";
        public static string KeyTileBlue = "TileBlue";
        public static string KeyTileBlueButterfly = "TileBlueButterfly";
        public static string KeyTileChangeColorBlue = "TileChangeColorBlue";
        public static string KeyTileChangeColorGreen = "TileChangeColorGreen";
        public static string KeyTileChangeColorPurple = "TileChangeColorPurple";
        public static string KeyTileChangeColorRed = "TileChangeColorRed";
        public static string KeyTileChangeColorYellow = "TileChangeColorYellow";
        public static string KeyTileChangeNormal = "TileChangeNormal";
        public static string KeyTileDestroyableBlocker = "TileDestroyableBlocker";
        public static string KeyTileDestroyColor = "TileDestroyColor";
        public static string KeyTileDestroyDirectionalLineEast = "TileDestroyDirectionalLineEast";
        public static string KeyTileDestroyDirectionalLineEastRotate = "TileDestroyDirectionalLineEastRotate";
        public static string KeyTileDestroyDirectionalLineSouthEast = "TileDestroyDirectionalLineSouthEast";
        public static string KeyTileDestroyDirectionalLineSouthEastRotate = "TileDestroyDirectionalLineSouthEastRotate";
        public static string KeyTileDestroyDirectionalLineSouthWest = "TileDestroyDirectionalLineSouthWest";
        public static string KeyTileDestroyDirectionalLineSouthWestRotate = "TileDestroyDirectionalLineSouthWestRotate";
        public static string KeyTileDestroyDirectionalLineWest = "TileDestroyDirectionalLineWest";
        public static string KeyTileDestroyDirectionalLineWestRotate = "TileDestroyDirectionalLineWestRotate";
        public static string KeyTileDestroyLine = "TileDestroyLine";
        public static string KeyTileDestroyLinePowerUp = "TileDestroyLinePowerUp";
        public static string KeyTileDestroyVerticalLine = "TileDestroyVerticalLine";
        public static string KeyTileDestroyVerticalLinePowerUp = "TileDestroyVerticalLinePowerUp";
        public static string KeyTileError = "TileError";
        public static string KeyTileExplosiveDefault = "TileExplosiveDefault";
        public static string KeyTileExplosivePowerUp = "TileExplosivePowerUp";
        public static string KeyTileGreen = "TileGreen";
        public static string KeyTileGreenButterfly = "TileGreenButterfly";
        public static string KeyTileMimeticV2 = "TileMimeticV2";
        public static string KeyTileNormalMulticolor = "TileNormalMulticolor";
        public static string KeyTileNormalMulticolorV2 = "TileNormalMulticolorV2";
        public static string KeyTilePurple = "TilePurple";
        public static string KeyTilePurpleButterfly = "TilePurpleButterfly";
        public static string KeyTileRed = "TileRed";
        public static string KeyTileRedButterfly = "TileRedButterfly";
        /// <summary>
        /// The Rescue keys are "TileRescue" plus a suffix, and the suffix spelling is part of the
        /// key. A differently spelled or differently cased suffix is a different string.
        /// </summary>
        public static string KeyTileRescue2 = "TileRescue2";
        public static string KeyTileRescueBakewellPudding = "TileRescueBakewellPudding";
        public static string KeyTileRescueBeefWellington = "TileRescueBeefWellington";
        public static string KeyTileRescueBrownie = "TileRescueBrownie";
        public static string KeyTileRescueBuffaloWings = "TileRescueBuffaloWings";
        public static string KeyTileRescueBullabesa = "TileRescueBullabesa";
        public static string KeyTileRescueCaldodeRes = "TileRescueCaldodeRes";
        public static string KeyTileRescueCaprese = "TileRescueCaprese";
        public static string KeyTileRescueCarbon = "TileRescueCarbon";
        public static string KeyTileRescueCarciofi = "TileRescueCarciofi";
        public static string KeyTileRescueCharSiu = "TileRescueCharSiu";
        public static string KeyTileRescueChickenPotPie = "TileRescueChickenPotPie";
        public static string KeyTileRescueChopSuey = "TileRescueChopSuey";
        public static string KeyTileRescueClamChowder = "TileRescueClamChowder";
        public static string KeyTileRescueCornishPasties = "TileRescueCornishPasties";
        public static string KeyTileRescueDefault = "TileRescueDefault";
        public static string KeyTileRescueEmpanada = "TileRescueEmpanada";
        public static string KeyTileRescueFriedIceCream = "TileRescueFriedIceCream";
        public static string KeyTileRescueFrigoles = "TileRescueFrigoles";
        public static string KeyTileRescueGazpacho = "TileRescueGazpacho";
        public static string KeyTileRescueGreenTomatoes = "TileRescueGreenTomatoes";
        public static string KeyTileRescueKarage = "TileRescueKarage";
        public static string KeyTileRescueKedgeree = "TileRescueKedgeree";
        public static string KeyTileRescueLasagneMeat = "TileRescueLasagneMeat";
        public static string KeyTileRescueLouisianaRibs = "TileRescueLouisianaRibs";
        public static string KeyTileRescueMacaron = "TileRescueMacaron";
        public static string KeyTileRescueMagret = "TileRescueMagret";
        public static string KeyTileRescueMochi = "TileRescueMochi";
        public static string KeyTileRescueOkonomiyaki = "TileRescueOkonomiyaki";
        public static string KeyTileRescuePaella = "TileRescuePaella";
        public static string KeyTileRescuePanDeMuerto = "TileRescuePanDeMuerto";
        /// <summary>
        /// The identifier keeps the lower-case letter of its string, since every Key constant
        /// mirrors its value exactly.
        /// </summary>
        public static string KeyTileRescuepate = "TileRescuepate";
        public static string KeyTileRescuePizza = "TileRescuePizza";
        public static string KeyTileRescuePlaque = "TileRescuePlaque";
        public static string KeyTileRescueQuiche = "TileRescueQuiche";
        public static string KeyTileRescueRamen = "TileRescueRamen";
        public static string KeyTileRescueRatatouille = "TileRescueRatatouille";
        public static string KeyTileRescueSanbeiji = "TileRescueSanbeiji";
        public static string KeyTileRescueSardinas = "TileRescueSardinas";
        public static string KeyTileRescueScotchBroth = "TileRescueScotchBroth";
        public static string KeyTileRescueSheperdsPie = "TileRescueSheperdsPie";
        public static string KeyTileRescueSpringRoll = "TileRescueSpringRoll";
        public static string KeyTileRescueSushi = "TileRescueSushi";
        public static string KeyTileRescueSweetandSourPork = "TileRescueSweetandSourPork";
        public static string KeyTileRescueTacos = "TileRescueTacos";
        public static string KeyTileRescueTaiyaki = "TileRescueTaiyaki";
        public static string KeyTileRescueTakoyaki = "TileRescueTakoyaki";
        public static string KeyTileRescueTalla = "TileRescueTalla";
        public static string KeyTileRescueTamal = "TileRescueTamal";
        public static string KeyTileRescueTempura = "TileRescueTempura";
        public static string KeyTileRescueTiramisu = "TileRescueTiramisu";
        public static string KeyTileRescueTorrija = "TileRescueTorrija";
        public static string KeyTileRescueTortilla = "TileRescueTortilla";
        public static string KeyTileRescueYakisoba = "TileRescueYakisoba";
        public static string KeyTileRescueYakitori = "TileRescueYakitori";
        public static string KeyTileTest1 = "TileTest1";
        public static string KeyTileTest2 = "TileTest2";
        public static string KeyTileTest3 = "TileTest3";
        public static string KeyTileYellow = "TileYellow";
        public static string KeyTileYellowButterfly = "TileYellowButterfly";
    }
}
