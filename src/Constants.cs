/// <summary>
/// Holds shared string keys for saved preferences, cell and map identifiers, plus a few numeric and
/// flag settings, as compile-time constants. Const values are copied into the code that uses them,
/// so changing one here means rebuilding every assembly that reads it. Renaming a preference key
/// leaves any value saved under the old key unread.
/// </summary>
public class Constants
{
    public const string PREF_PLAYER_JSON_NAME = "PlayerData";
    public const string PREF_PLAYER_ID = "localPlayerId";
    public const string PREF_USER_FIRST_TIME = "pref_user_first_time";
    public const int EXTRA_ROWS = 5;
    public const string PREF_MAP_SHOWN = "mapShown";
    /// <summary>
    /// Has the same value as PREF_MAP_SHOWN, so both names read and write one stored preference.
    /// </summary>
    public const string PREF_STARTED_SAGAMAP = "mapShown";
    public const string PREF_USE_BOOSTER_MORE_INVENTARY = "UseMoreInventaryBooster";
    public const string PREF_WHATS_NEW = "WhatsNewVersion";
    public const string PREF_SAGA_LEVEL_COMPLETED = "sagaLevelCompleted";
    public const string PREF_SAGA_LEVEL_AVAILABLE = "sagaLevelAvailable";
    public const string PREF_SAGA_RECIPE_COMPLETED = "sagaRecipeCompleted";
    public const string PREF_SAGA_PLACE_COMPLETED = "sagaPlaceCompleted";
    public const string PREF_SAGA_PLACE_AVAILABLE = "sagaPlaceAvailable";
    

    public const string CELL_DEFAULT_ID = "CellDefault";
    public const string CELL_NONATTACHABLE_ID = "CellNonAttachable";
    public const string CELL_CEIL_ID = "CellCeil";

    public const bool FORCE_IPHONEX = false;

    public const string PREF_RECIPE_COLLECTED = "recipeCollected";

    public const string DEFAULT_MAP_ID = "MapDefault";

    public const string DAILY_CHALLENGE_DEFAULT_CONFIG_ID = "default";

    public const string PRELEVEL_VIDEOREWARD_LASTTIME = "preLevelVideo";
    public const string BOOSTER_VIDEOREWARD_LASTTIME = "boosterVideo";

    public const string PREF_FIRST_RECIPE_COMPLETED = "pref_first_recipe_complete";

    public const string PREF_USER_EVENT_SHOWN_ON_SESSION = "pref_user_e";
}
