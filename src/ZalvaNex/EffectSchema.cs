/*
 * Names the effect table, its eight fields and its row keys, so callers such as Effect address
 * stored values through these shared strings instead of literals. The names are public static
 * strings rather than constants, so assigning one at run time changes the name that every later
 * lookup uses. Many keys come in per-color sets for blue, green, purple, red and yellow. Single
 * keys cover boosters, blockers, messages and rescue effects.
 */
namespace ZalvaNex {
  public static class EffectSchema {
    public static string TableName = "Effect";

    /// <summary>
    /// cameraShakeConfig and soundConfig store keys into other tables, which Effect resolves
    /// through GameDB.
    /// </summary>
    public static string FieldcameraShakeConfig = "cameraShakeConfig";
    /// <summary>
    /// Effect reads delay and time as floats, isWinConditionEffect, loop and unparented as bools,
    /// and resourcePath as a string.
    /// </summary>
    public static string Fielddelay = "delay";
    public static string FieldisWinConditionEffect = "isWinConditionEffect";
    public static string Fieldloop = "loop";
    public static string FieldresourcePath = "resourcePath";
    public static string FieldsoundConfig = "soundConfig";
    public static string Fieldtime = "time";
    public static string Fieldunparented = "unparented";

    /// <summary>
    /// Row keys are listed in case-insensitive alphabetical order, which is why
    /// EffecthorizontalBlue sits between EffectHorizontalBlocker and EffectLateralCollision. Each
    /// string equals its identifier without the Key prefix, letter case included.
    /// </summary>
    public static string KeyEffectAddMove = "EffectAddMove";
    public static string KeyEffectBlockerLayer = "EffectBlockerLayer";
    /// <summary>
    /// The plain bomb keys cover the five colors, plus Booster, Ice and Mimic entries.
    /// </summary>
    public static string KeyEffectBombBlue = "EffectBombBlue";
    public static string KeyEffectBombBooster = "EffectBombBooster";
    public static string KeyEffectBombGreen = "EffectBombGreen";
    public static string KeyEffectBombIce = "EffectBombIce";
    public static string KeyEffectBombMimic = "EffectBombMimic";
    public static string KeyEffectBombPurple = "EffectBombPurple";
    public static string KeyEffectBombRed = "EffectBombRed";
    /// <summary>
    /// EffectBombUp stands alone and EffectBombUpBLocker follows it; the colored BombUp keys cover
    /// green, purple, red and yellow but not blue.
    /// </summary>
    public static string KeyEffectBombUp = "EffectBombUp";
    public static string KeyEffectBombUpBLocker = "EffectBombUpBLocker";
    public static string KeyEffectBombUpGreen = "EffectBombUpGreen";
    public static string KeyEffectBombUpPurple = "EffectBombUpPurple";
    public static string KeyEffectBombUpRed = "EffectBombUpRed";
    public static string KeyEffectBombUpYellow = "EffectBombUpYellow";
    public static string KeyEffectBombYellow = "EffectBombYellow";
    public static string KeyEffectBoosterButterfly = "EffectBoosterButterfly";
    public static string KeyEffectButterfly = "EffectButterfly";
    /// <summary>
    /// Ten change-color keys: each of the five colors has a Down and an UP variant, with UP in
    /// capitals in both the identifier and the string.
    /// </summary>
    public static string KeyEffectChangeColorDestroyBlueDown = "EffectChangeColorDestroyBlueDown";
    public static string KeyEffectChangeColorDestroyBlueUP = "EffectChangeColorDestroyBlueUP";
    public static string KeyEffectChangeColorDestroyGreenDown = "EffectChangeColorDestroyGreenDown";
    public static string KeyEffectChangeColorDestroyGreenUP = "EffectChangeColorDestroyGreenUP";
    public static string KeyEffectChangeColorDestroyPurpleDown = "EffectChangeColorDestroyPurpleDown";
    public static string KeyEffectChangeColorDestroyPurpleUP = "EffectChangeColorDestroyPurpleUP";
    public static string KeyEffectChangeColorDestroyRedDown = "EffectChangeColorDestroyRedDown";
    public static string KeyEffectChangeColorDestroyRedUP = "EffectChangeColorDestroyRedUP";
    public static string KeyEffectChangeColorDestroyYellowDown = "EffectChangeColorDestroyYellowDown";
    public static string KeyEffectChangeColorDestroyYellowUP = "EffectChangeColorDestroyYellowUP";
    public static string KeyEffectChangeNormalCore = "EffectChangeNormalCore";
    public static string KeyEffectDefault = "EffectDefault";
    public static string KeyEffectDestroyableBlocker = "EffectDestroyableBlocker";
    public static string KeyEffectDestroyColorMatched = "EffectDestroyColorMatched";
    public static string KeyEffectDestroyColorTrail = "EffectDestroyColorTrail";
    public static string KeyEffectExplosivePowerUp = "EffectExplosivePowerUp";
    public static string KeyEffectExtraMovBooster = "EffectExtraMovBooster";
    public static string KeyEffectGolemDestroy = "EffectGolemDestroy";
    public static string KeyEffectHiddenLayer = "EffectHiddenLayer";
    public static string KeyEffectHorizontalBlocker = "EffectHorizontalBlocker";
    /// <summary>
    /// Five horizontal keys, one per color, all with a lowercase h after Effect, while
    /// EffectHorizontalBlocker above uses a capital H.
    /// </summary>
    public static string KeyEffecthorizontalBlue = "EffecthorizontalBlue";
    public static string KeyEffecthorizontalGreen = "EffecthorizontalGreen";
    public static string KeyEffecthorizontalPurple = "EffecthorizontalPurple";
    public static string KeyEffecthorizontalRed = "EffecthorizontalRed";
    public static string KeyEffecthorizontalYellow = "EffecthorizontalYellow";
    public static string KeyEffectLateralCollision = "EffectLateralCollision";
    /// <summary>
    /// The match keys cover the same five colors as the bomb and horizontal sets.
    /// </summary>
    public static string KeyEffectMatchBlue = "EffectMatchBlue";
    public static string KeyEffectMatchGreen = "EffectMatchGreen";
    public static string KeyEffectMatchPurple = "EffectMatchPurple";
    public static string KeyEffectMatchRed = "EffectMatchRed";
    public static string KeyEffectMatchYellow = "EffectMatchYellow";
    public static string KeyEffectMimic = "EffectMimic";
    public static string KeyEffectMultiColorReveal = "EffectMultiColorReveal";
    public static string KeyEffectTileBomb = "EffectTileBomb";
    public static string KeyEffectTileDestroyLineFire = "EffectTileDestroyLineFire";
    public static string KeyEffectTileDestroyPowerUp = "EffectTileDestroyPowerUp";
    public static string KeyEffectTileDirectional = "EffectTileDirectional";
    /// <summary>
    /// Four message keys, each made of MessageEffect followed by a single word.
    /// </summary>
    public static string KeyMessageEffectAlmostThere = "MessageEffectAlmostThere";
    public static string KeyMessageEffectCooktastic = "MessageEffectCooktastic";
    public static string KeyMessageEffectFlavourful = "MessageEffectFlavourful";
    public static string KeyMessageEffectRefreshing = "MessageEffectRefreshing";
    public static string KeyPTEffect = "PTEffect";
    /// <summary>
    /// The score keys add a Default entry to the five colors; the tile collect keys below add both
    /// Default and Rescue.
    /// </summary>
    public static string KeyScoreEffectBlue = "ScoreEffectBlue";
    public static string KeyScoreEffectDefault = "ScoreEffectDefault";
    public static string KeyScoreEffectGreen = "ScoreEffectGreen";
    public static string KeyScoreEffectPurple = "ScoreEffectPurple";
    public static string KeyScoreEffectRed = "ScoreEffectRed";
    public static string KeyScoreEffectYellow = "ScoreEffectYellow";
    public static string KeyTileCollectEffectBlue = "TileCollectEffectBlue";
    public static string KeyTileCollectEffectDefault = "TileCollectEffectDefault";
    public static string KeyTileCollectEffectGreen = "TileCollectEffectGreen";
    public static string KeyTileCollectEffectPurple = "TileCollectEffectPurple";
    public static string KeyTileCollectEffectRed = "TileCollectEffectRed";
    public static string KeyTileCollectEffectRescue = "TileCollectEffectRescue";
    public static string KeyTileCollectEffectYellow = "TileCollectEffectYellow";
    /// <summary>
    /// Three tile destroy keys: directional, line and vertical line.
    /// </summary>
    public static string KeyTileDestroyDirectionalEffect = "TileDestroyDirectionalEffect";
    public static string KeyTileDestroyLineEffect = "TileDestroyLineEffect";
    public static string KeyTileDestroyVerticalLineEffect = "TileDestroyVerticalLineEffect";
    /// <summary>
    /// Keys prefixed WC: four clear-column keys, in which Fire and Cell combine, followed by
    /// thirteen rescue keys.
    /// </summary>
    public static string KeyWCClearColumnCellEffect = "WCClearColumnCellEffect";
    public static string KeyWCClearColumnEffect = "WCClearColumnEffect";
    public static string KeyWCClearColumnEffectFire = "WCClearColumnEffectFire";
    public static string KeyWCClearColumnEffectFireCell = "WCClearColumnEffectFireCell";
    /// <summary>
    /// The WCRescue keys mix forms: some insert Effect before the name and some do not, and the
    /// letter case after WCRescue varies, as in WCRescuequiche and WCRescueCarbon.
    /// </summary>
    public static string KeyWCRescuebullabesa = "WCRescuebullabesa";
    public static string KeyWCRescueCarbon = "WCRescueCarbon";
    public static string KeyWCRescueEffectHotDog = "WCRescueEffectHotDog";
    public static string KeyWCRescueEffectLasagneMeat = "WCRescueEffectLasagneMeat";
    public static string KeyWCRescueEffectMeatBall = "WCRescueEffectMeatBall";
    public static string KeyWCRescueEffectPasta = "WCRescueEffectPasta";
    public static string KeyWCRescueEffectPizza = "WCRescueEffectPizza";
    public static string KeyWCRescueEffectPlaque = "WCRescueEffectPlaque";
    public static string KeyWCRescueEffectTomatoe = "WCRescueEffectTomatoe";
    public static string KeyWCRescueEffectYellowPepper = "WCRescueEffectYellowPepper";
    public static string KeyWCRescuequiche = "WCRescuequiche";
    public static string KeyWCRescueratatouille = "WCRescueratatouille";
    public static string KeyWCRescueRecipe = "WCRescueRecipe";
  }
}
