/*
 * Names the effect sound config table, its two trigger fields and its twenty row keys.
 * Effect.soundConfigVal resolves a stored key against this table through GameDB.
 */
namespace ZalvaNex {
  public static class EffectSoundConfigSchema {
    public static string TableName = "EffectSoundConfig";

    /// <summary>
    /// finishTrigger and startTrigger are the two values that EffectSoundConfig exposes, both read
    /// as strings.
    /// </summary>
    public static string FieldfinishTrigger = "finishTrigger";
    public static string FieldstartTrigger = "startTrigger";

    /// <summary>
    /// Keys are listed in case-insensitive alphabetical order, and each string equals its
    /// identifier without the Key prefix.
    /// </summary>
    public static string KeyAttach = "Attach";
    public static string KeyBoosterButterfly = "BoosterButterfly";
    public static string KeyButterfly = "Butterfly";
    public static string KeyChangeColor = "ChangeColor";
    public static string KeyDestroyLinePowerUpDestroy = "DestroyLinePowerUpDestroy";
    public static string KeyDestroyLineTileDestroy = "DestroyLineTileDestroy";
    public static string KeyExplosivePowerUpDestroy = "ExplosivePowerUpDestroy";
    public static string KeyExplosiveTileDestroy = "ExplosiveTileDestroy";
    public static string KeyGolemLayerDestroy = "GolemLayerDestroy";
    public static string KeyHiddenLayerDestroy = "HiddenLayerDestroy";
    public static string KeyMimetic = "Mimetic";
    public static string KeyNormalTileExplosion = "NormalTileExplosion";
    public static string KeyPartyTime = "PartyTime";
    public static string KeyTileBlockerDestroy = "TileBlockerDestroy";
    public static string KeyTileDestroyableBlockerDestroy = "TileDestroyableBlockerDestroy";
    public static string KeyTileDestroyColor = "TileDestroyColor";
    public static string KeyTileDestroyLineDestroy = "TileDestroyLineDestroy";
    public static string KeyTileDirectionalDestroy = "TileDirectionalDestroy";
    public static string KeyTileMulticolorReveal = "TileMulticolorReveal";
    public static string KeyWCClearColumn = "WCClearColumn";
  }
}
