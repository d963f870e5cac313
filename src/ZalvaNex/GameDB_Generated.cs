/*
 * Defines a table-driven data layer for game data. Static schema classes hold each table's name,
 * its field names and some known row keys as plain strings. Table classes derived from TableBase
 * pass their name, key kind, a related table name and a row factory to the base constructor,
 * register one FieldBase descriptor per field in m_fields, and give typed lookups over the base's
 * m_data store. Row classes derived from RowBase read raw values through GetValue and turn them
 * into typed properties. Some properties use the shared GameDB to turn a stored key string into a
 * row of another table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.Common.UI;
using TelleFen;
using Priravex.Common;


namespace ZalvaNex
{
    /// <summary>
    /// Holds the exact strings PlayerStateTable and its rows use to find the table, its fields and
    /// one known row. A lookup matches only the exact string, so spellings such as
    /// "infiniteLifesTimeStap" and "lastVideoRewardTimestamo" must be kept as they are.
    /// </summary>
    public static class PlayerStateSchema
    {
        /// <summary>
        /// PlayerStateTable passes this name to TableBase as the table's identity.
        /// </summary>
        public static string TableName = $"PlayerState";
        public static string FieldextraLives = $"extraLives";
        public static string FieldhasInfiniteLives = $"hasInfiniteLives";
        public static string FieldinfiniteLifesTimeStap = $"infiniteLifesTimeStap";
        public static string FieldlastCompleteDailyMissionTimestamp = $"lastCompleteDailyMissionTimestamp";
        public static string FieldlastCompleteMissionTimestamo = $"lastCompleteMissionTimestamo";
        public static string FieldlastLostLiveTimeStamp = $"lastLostLiveTimeStamp";
        public static string FieldlastVideoRewardTimestamo = $"lastVideoRewardTimestamo";
        public static string FieldlevelLoseCount = $"levelLoseCount";
        public static string Fieldlives = $"lives";
        public static string FieldmaxLives = $"maxLives";
        public static string FieldmissionBigChest = $"missionBigChest";
        public static string FieldmissionPoints = $"missionPoints";
        public static string FieldrateAppCancelled = $"rateAppCancelled";
        public static string FieldtimeBetweenLives = $"timeBetweenLives";
        /// <summary>
        /// A row key, not a field name: pass it to PlayerStateTable.GetByKey or TryGetByKey to
        /// reach that row.
        /// </summary>
        public static string KeyPlayerLocal = $"PlayerLocal";
    }
    
    /// <summary>
    /// Registers the player state fields and gives lookups typed as PlayerState over the rows that
    /// TableBase stores.
    /// </summary>
    public class PlayerStateTable : TableBase
    {
        /// <summary>
        /// PlayerStateTable and PlayerVideoRewardTable use KeyType.ID with "Player", and
        /// PowerUpRechargableTable uses "PowerUp". The tables keyed with KeyType.Unique pass null
        /// here instead.
        /// </summary>
        public PlayerStateTable(Func<string, RowBase> rowFactory) : base(PlayerStateSchema.TableName, KeyType.ID, "Player", rowFactory)
        {
            // This runs after the base constructor, so the base has no field descriptors while it
            // is being built. A collection initializer calls Add, so a field name listed twice
            // throws ArgumentException. In each FieldBase the arguments are the name, the stored
            // type, a flag and an enum type. The flag is false here. In this code it is true only
            // for the list-valued fields of PowerUpRechargable.
            m_fields = new Dictionary<string, FieldBase>
            {
                { PlayerStateSchema.FieldextraLives, new FieldBase(PlayerStateSchema.FieldextraLives, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldhasInfiniteLives, new FieldBase(PlayerStateSchema.FieldhasInfiniteLives, FieldType.Bool, false, null)},
                { PlayerStateSchema.FieldinfiniteLifesTimeStap, new FieldBase(PlayerStateSchema.FieldinfiniteLifesTimeStap, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldlastCompleteDailyMissionTimestamp, new FieldBase(PlayerStateSchema.FieldlastCompleteDailyMissionTimestamp, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldlastCompleteMissionTimestamo, new FieldBase(PlayerStateSchema.FieldlastCompleteMissionTimestamo, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldlastLostLiveTimeStamp, new FieldBase(PlayerStateSchema.FieldlastLostLiveTimeStamp, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldlastVideoRewardTimestamo, new FieldBase(PlayerStateSchema.FieldlastVideoRewardTimestamo, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldlevelLoseCount, new FieldBase(PlayerStateSchema.FieldlevelLoseCount, FieldType.Int, false, null)},
                { PlayerStateSchema.Fieldlives, new FieldBase(PlayerStateSchema.Fieldlives, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldmaxLives, new FieldBase(PlayerStateSchema.FieldmaxLives, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldmissionBigChest, new FieldBase(PlayerStateSchema.FieldmissionBigChest, FieldType.String, false, null)},
                { PlayerStateSchema.FieldmissionPoints, new FieldBase(PlayerStateSchema.FieldmissionPoints, FieldType.Int, false, null)},
                { PlayerStateSchema.FieldrateAppCancelled, new FieldBase(PlayerStateSchema.FieldrateAppCancelled, FieldType.Bool, false, null)},
                { PlayerStateSchema.FieldtimeBetweenLives, new FieldBase(PlayerStateSchema.FieldtimeBetweenLives, FieldType.Int, false, null)},
            };
        }
        
        /// <summary>
        /// Indexes m_data directly with no ContainsKey check, so it suits keys known to exist, such
        /// as PlayerStateSchema.KeyPlayerLocal. A stored row that is not a PlayerState comes back
        /// as null through the as cast.
        /// </summary>
        public PlayerState GetByKey(string key) => m_data[key] as PlayerState;
        /// <summary>
        /// Returns false in two cases that callers can't tell apart: the key is absent, or the key
        /// holds a row of another RowBase type.
        /// </summary>
        public bool TryGetByKey(string key, out PlayerState row)
        {
            // The out parameter must be set on every path, including the early return false.
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as PlayerState;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Builds a new dictionary on every call, which costs time in proportion to the row count.
        /// Rows that are not PlayerState stay in it with a null value; they are not filtered out.
        /// </summary>
        public Dictionary<string, PlayerState> GetRows() => m_data.ToDictionary(entry=>entry.Key, entry=> entry.Value as PlayerState);
    }
    
    /// <summary>
    /// The player table is keyed with KeyType.Unique, names no related table, and registers a
    /// single string field, gameName. Its lookups follow the same pattern as PlayerStateTable.
    /// </summary>
    public class PlayerTable : TableBase
    {
        public PlayerTable(Func<string, RowBase> rowFactory) : base(PlayerSchema.TableName, KeyType.Unique, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { PlayerSchema.FieldgameName, new FieldBase(PlayerSchema.FieldgameName, FieldType.String, false, null)},
            };
        }
        
        /// <summary>
        /// Direct indexing, as in PlayerStateTable.GetByKey; use TryGetByKey when the key may be
        /// missing.
        /// </summary>
        public Player GetByKey(string key) => m_data[key] as Player;
        public bool TryGetByKey(string key, out Player row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Player;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Returns a new copy each call, with null values for rows of other types.
        /// </summary>
        public Dictionary<string, Player> GetRows() => m_data.ToDictionary(entry=>entry.Key, entry=> entry.Value as Player);
    }
    
    /// <summary>
    /// A row of PlayerVideoRewardTable that exposes rewardId, timesShowed and timeStamp as typed
    /// getters. The getters convert on every read and cache nothing.
    /// </summary>
    public class PlayerVideoReward : RowBase
    {
        private GameDB m_gameDB;
        /// <summary>
        /// Convert.ChangeType lets a stored value of another IConvertible type be read as a string.
        /// For example, a stored number 12 reads as "12".
        /// </summary>
        public string rewardIdVal => Convert.ChangeType(GetValue(PlayerVideoRewardSchema.FieldrewardId), typeof(string)) as string;
        /// <summary>
        /// ChangeType turns a stored convertible value into int. For example, a stored long 3 or
        /// string "3" both read as 3.
        /// </summary>
        public int timesShowedVal => Convert.ChangeType(GetValue(PlayerVideoRewardSchema.FieldtimesShowed), typeof(int)) is int value ? value : 0;
        /// <summary>
        /// Unlike the Int timestamp fields of PlayerState, this timestamp is registered as
        /// FieldType.String, so it comes back as text.
        /// </summary>
        public string timeStampVal => Convert.ChangeType(GetValue(PlayerVideoRewardSchema.FieldtimeStamp), typeof(string)) as string;
        public PlayerVideoReward(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }
    
    /// <summary>
    /// The strings that PlayerVideoRewardTable and the PlayerVideoReward getters use to reach the
    /// table and its three fields.
    /// </summary>
    public static class PlayerVideoRewardSchema
    {
        public static string TableName = $"PlayerVideoReward";
        public static string FieldrewardId = $"rewardId";
        public static string FieldtimesShowed = $"timesShowed";
        public static string FieldtimeStamp = $"timeStamp";
    }
    
    /// <summary>
    /// Registers the video reward fields under KeyType.ID with the related table "Player", the same
    /// pair PlayerStateTable uses.
    /// </summary>
    public class PlayerVideoRewardTable : TableBase
    {
        public PlayerVideoRewardTable(Func<string, RowBase> rowFactory) : base(PlayerVideoRewardSchema.TableName, KeyType.ID, "Player", rowFactory)
        {
            // rewardId and timeStamp are registered as String and timesShowed as Int. These types
            // must match the conversions in the PlayerVideoReward getters.
            m_fields = new Dictionary<string, FieldBase>
            {
                { PlayerVideoRewardSchema.FieldrewardId, new FieldBase(PlayerVideoRewardSchema.FieldrewardId, FieldType.String, false, null)},
                { PlayerVideoRewardSchema.FieldtimesShowed, new FieldBase(PlayerVideoRewardSchema.FieldtimesShowed, FieldType.Int, false, null)},
                { PlayerVideoRewardSchema.FieldtimeStamp, new FieldBase(PlayerVideoRewardSchema.FieldtimeStamp, FieldType.String, false, null)},
            };
        }
        
        /// <summary>
        /// Direct lookup with no presence check; use TryGetByKey for keys that may be missing.
        /// </summary>
        public PlayerVideoReward GetByKey(string key) => m_data[key] as PlayerVideoReward;
        public bool TryGetByKey(string key, out PlayerVideoReward row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as PlayerVideoReward;
                return row != null;
            }
            return false;
        }
        public Dictionary<string, PlayerVideoReward> GetRows() => m_data.ToDictionary(entry=>entry.Key, entry=> entry.Value as PlayerVideoReward);
    }
    
    /// <summary>
    /// A row naming one pop-up: its PopUpType kind and a resource path string.
    /// </summary>
    public class PopUp : RowBase
    {
        private GameDB m_gameDB;
        /// <summary>
        /// Uses a direct cast rather than ChangeType, so the stored object must unbox to PopUpType.
        /// PopUpTable registers this field as FieldType.Enum with typeof(PopUpType) so the stored
        /// value has that type.
        /// </summary>
        public PopUpType popUpTypeVal => (PopUpType)GetValue(PopUpSchema.FieldpopUpType);
        /// <summary>
        /// Read through ChangeType, like the other string fields.
        /// </summary>
        public string resourcePathVal => Convert.ChangeType(GetValue(PopUpSchema.FieldresourcePath), typeof(string)) as string;
        public PopUp(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }
    
    /// <summary>
    /// TableName and the two field names locate the pop-up table and its columns. Each Key string
    /// names a row, to be passed to PopUpTable.GetByKey. Keys match only by exact string, so casing
    /// such as "playerSelection", "winSagaPopUp" and "HUD_X", and spellings such as
    /// "EventCompletedPoUp" and "LogginIn", must be used as written.
    /// </summary>
    public static class PopUpSchema
    {
        public static string TableName = $"PopUp";
        public static string FieldpopUpType = $"popUpType";
        public static string FieldresourcePath = $"resourcePath";
        /// <summary>
        /// The Key entries are row identifiers, not field names. Only FieldpopUpType and
        /// FieldresourcePath name columns.
        /// </summary>
        public static string KeyAddBoosterPopUp = $"AddBoosterPopUp";
        public static string KeyAddExtraStar = $"AddExtraStar";
        public static string KeyAddPowerUpPopUp = $"AddPowerUpPopUp";
        public static string KeyBoosterBombShowPopUp = $"BoosterBombShowPopUp";
        public static string KeyBoosterButterflyShowPopUp = $"BoosterButterflyShowPopUp";
        public static string KeyBoosterMovementsShowPopUp = $"BoosterMovementsShowPopUp";
        public static string KeyConfirmationGameplay = $"ConfirmationGameplay";
        public static string KeyConfirmationPopUp = $"ConfirmationPopUp";
        public static string KeyConnectingPopUp = $"ConnectingPopUp";
        public static string KeyContinuePopUp = $"ContinuePopUp";
        public static string KeyCreditsPopUp = $"CreditsPopUp";
        public static string KeyDailyChallengeCompleted = $"DailyChallengeCompleted";
        public static string KeyDailyChallengeScreen = $"DailyChallengeScreen";
        public static string KeyDailyChallengeStreakCompleted = $"DailyChallengeStreakCompleted";
        public static string KeyDebugMenu = $"DebugMenu";
        public static string KeyDoubleReward = $"DoubleReward";
        public static string KeyEventActivePopUp = $"EventActivePopUp";
        public static string KeyEventCompletedPoUp = $"EventCompletedPoUp";
        public static string KeyEventConfirmation = $"EventConfirmation";
        public static string KeyEventContinueNormalPopUp = $"EventContinueNormalPopUp";
        public static string KeyEventContinuePopUp = $"EventContinuePopUp";
        public static string KeyEventLevelInfo = $"EventLevelInfo";
        public static string KeyEventLevelWinPopUp = $"EventLevelWinPopUp";
        public static string KeyEventPopUp = $"EventPopUp";
        public static string KeyEventPreviousPopUp = $"EventPreviousPopUp";
        public static string KeyFillLives = $"FillLives";
        public static string KeyFillLivesVideo = $"FillLivesVideo";
        public static string KeyFreePowerUpPopUp = $"FreePowerUpPopUp";
        public static string KeyGoalsPopUp = $"GoalsPopUp";
        public static string KeyHomeStars = $"HomeStars";
        public static string KeyHUD = $"HUD";
        public static string KeyHUD_X = $"HUD_X";
        public static string KeyInfiniteContinue = $"InfiniteContinue";
        public static string KeyInfiniteLevelInfo = $"InfiniteLevelInfo";
        public static string KeyInfiniteLevelInfoOfferAndVideoPopUp = $"InfiniteLevelInfoOfferAndVideoPopUp";
        public static string KeyInfiniteLivesPopUp = $"InfiniteLivesPopUp";
        public static string KeyInfiniteVideoContinue = $"InfiniteVideoContinue";
        public static string KeyInfiniteWinLevel = $"InfiniteWinLevel";
        public static string KeyLeaderboard = $"Leaderboard";
        public static string KeyLevelInfoHard = $"LevelInfoHard";
        public static string KeyLevelInfoHardVideoOffer = $"LevelInfoHardVideoOffer";
        public static string KeyLevelInfoOfferAndVideoPopUp = $"LevelInfoOfferAndVideoPopUp";
        public static string KeyLevelInfoPopUp = $"LevelInfoPopUp";
        public static string KeyLoadingDefault = $"LoadingDefault";
        public static string KeyLoadingRestart = $"LoadingRestart";
        public static string KeyLogginIn = $"LogginIn";
        public static string KeyLogin = $"Login";
        public static string KeyLoginFailed = $"LoginFailed";
        public static string KeyLoginSuccess = $"LoginSuccess";
        public static string KeyLogout = $"Logout";
        public static string KeyLoseLevelPopUp = $"LoseLevelPopUp";
        public static string KeyMain = $"Main";
        public static string KeyMissionLevelProgressPopUp = $"MissionLevelProgressPopUp";
        public static string KeyMissionsPopUp = $"MissionsPopUp";
        public static string KeyMissionStarProgressPopUp = $"MissionStarProgressPopUp";
        public static string KeyNoMoreLevelsPopUp = $"NoMoreLevelsPopUp";
        public static string KeyNotEnoughCoinsPopUp = $"NotEnoughCoinsPopUp";
        public static string KeyOpenRewardPopUp = $"OpenRewardPopUp";
        public static string KeyPartyTimePopUp = $"PartyTimePopUp";
        public static string KeyPausePopUp = $"PausePopUp";
        public static string KeyPlaceUnlockedPopUp = $"PlaceUnlockedPopUp";
        public static string KeyplayerSelection = $"playerSelection";
        public static string KeyRateAppPopUp = $"RateAppPopUp";
        public static string KeyRecipeBook = $"RecipeBook";
        public static string KeyRecipeCompletedPopUp = $"RecipeCompletedPopUp";
        public static string KeySagaLevelInfoOfferAndVideoPopUp = $"SagaLevelInfoOfferAndVideoPopUp";
        public static string KeySagaLevelInfoPopUp = $"SagaLevelInfoPopUp";
        public static string KeySagaMapOneLevelPopUp = $"SagaMapOneLevelPopUp";
        public static string KeySagaMapPopUp = $"SagaMapPopUp";
        public static string KeySendCommentPopUp = $"SendCommentPopUp";
        public static string KeySettingsPopUp = $"SettingsPopUp";
        public static string KeySpecialOfferPopUp = $"SpecialOfferPopUp";
        public static string KeyStorePopUp = $"StorePopUp";
        public static string KeyStoreProductInfoPopUp = $"StoreProductInfoPopUp";
        public static string KeyStoryGoalsPopUp = $"StoryGoalsPopUp";
        public static string KeyStoryPopUp = $"StoryPopUp";
        public static string KeySync = $"Sync";
        public static string KeyThanksForPurchasePopUp = $"ThanksForPurchasePopUp";
        public static string KeyTutorialPopUp = $"TutorialPopUp";
        public static string KeyTweaks = $"Tweaks";
        public static string KeyVideoContinuePopUp = $"VideoContinuePopUp";
        public static string KeyVideoErrorPopUp = $"VideoErrorPopUp";
        public static string KeyWhatsNewPopUp = $"WhatsNewPopUp";
        public static string KeyWinLevelPopUp = $"WinLevelPopUp";
        public static string KeyWinLevelVideoPopUp = $"WinLevelVideoPopUp";
        public static string KeywinSagaPopUp = $"winSagaPopUp";
        public static string KeyYouDidItPopUp = $"YouDidItPopUp";
    }
    
    /// <summary>
    /// Registers the enum and path fields of a pop-up row under KeyType.Unique and gives typed
    /// lookups for PopUp rows.
    /// </summary>
    public class PopUpTable : TableBase
    {
        public PopUpTable(Func<string, RowBase> rowFactory) : base(PopUpSchema.TableName, KeyType.Unique, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { PopUpSchema.FieldpopUpType, new FieldBase(PopUpSchema.FieldpopUpType, FieldType.Enum, false, typeof(PopUpType))},
                { PopUpSchema.FieldresourcePath, new FieldBase(PopUpSchema.FieldresourcePath, FieldType.String, false, null)},
            };
        }
        
        /// <summary>
        /// Typically called with a PopUpSchema Key constant. There is no presence check, so use
        /// TryGetByKey for uncertain keys.
        /// </summary>
        public PopUp GetByKey(string key) => m_data[key] as PopUp;
        public bool TryGetByKey(string key, out PopUp row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as PopUp;
                return row != null;
            }
            return false;
        }
        public Dictionary<string, PopUp> GetRows() => m_data.ToDictionary(entry=>entry.Key, entry=> entry.Value as PopUp);
    }
    
    /// <summary>
    /// A power-up row whose reference fields store key strings into other tables. Each Key getter
    /// returns the raw string, and the matching getter without Key resolves it through the shared
    /// GameDB.
    /// </summary>
    public class PowerUp : RowBase
    {
        /// <summary>
        /// The table lookups below go through this GameDB reference, so the reference must be set
        /// before any reference getter is read.
        /// </summary>
        private GameDB m_gameDB;
        /// <summary>
        /// The raw key into LocalizationKeyTable. It is null when no value is stored.
        /// </summary>
        public string descriptionKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.Fielddescription), typeof(string)) as string;
        /// <summary>
        /// The is-string pattern fails on null, so a missing key yields null without any table
        /// lookup. A non-null key such as "PU_NAME" goes to LocalizationKeyTable.GetByKey, which
        /// indexes directly and does not return null for a missing entry.
        /// </summary>
        public LocalizationKey descriptionVal => descriptionKeyVal is string key ? m_gameDB.LocalizationKeyTable.GetByKey(key) : null as LocalizationKey;
        public string lockedThumbnailKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.FieldlockedThumbnail), typeof(string)) as string;
        /// <summary>
        /// Resolves the locked thumbnail key through ThumbnailTable, which is also used by
        /// thumbnailVal. A null key gives null.
        /// </summary>
        public Thumbnail lockedThumbnailVal => lockedThumbnailKeyVal is string key ? m_gameDB.ThumbnailTable.GetByKey(key) : null as Thumbnail;
        public string nameKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.Fieldname), typeof(string)) as string;
        /// <summary>
        /// Resolves the name key the same way as descriptionVal, through LocalizationKeyTable.
        /// </summary>
        public LocalizationKey nameVal => nameKeyVal is string key ? m_gameDB.LocalizationKeyTable.GetByKey(key) : null as LocalizationKey;
        public string resourcePathVal => Convert.ChangeType(GetValue(PowerUpSchema.FieldresourcePath), typeof(string)) as string;
        public string soundConfigKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.FieldsoundConfig), typeof(string)) as string;
        /// <summary>
        /// Links the power-up to a PowerUpSoundConfig row, which holds its two sound trigger
        /// strings.
        /// </summary>
        public PowerUpSoundConfig soundConfigVal => soundConfigKeyVal is string key ? m_gameDB.PowerUpSoundConfigTable.GetByKey(key) : null as PowerUpSoundConfig;
        public string thumbnailKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.Fieldthumbnail), typeof(string)) as string;
        /// <summary>
        /// Resolves the same way as lockedThumbnailVal, only from the thumbnail field.
        /// </summary>
        public Thumbnail thumbnailVal => thumbnailKeyVal is string key ? m_gameDB.ThumbnailTable.GetByKey(key) : null as Thumbnail;
        public string tileIdKeyVal => Convert.ChangeType(GetValue(PowerUpSchema.FieldtileId), typeof(string)) as string;
        /// <summary>
        /// Resolves the tileId key into a Tile row through TileTable.
        /// </summary>
        public Tile tileIdVal => tileIdKeyVal is string key ? m_gameDB.TileTable.GetByKey(key) : null as Tile;
        /// <summary>
        /// Uses a direct cast, so the stored object must already unbox to PowerUpType.
        /// </summary>
        public PowerUpType typeVal => (PowerUpType)GetValue(PowerUpSchema.Fieldtype);
        public PowerUp(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }
    
    /// <summary>
    /// A row holding charge settings and matching rules for a rechargeable power-up. Its keys line
    /// up with PowerUp keys through the "PowerUp" table passed in PowerUpRechargableTable's
    /// constructor.
    /// </summary>
    public class PowerUpRechargable : RowBase
    {
        private GameDB m_gameDB;
        /// <summary>
        /// ChangeType turns a stored integer into float. For example, a stored 10 reads as 10f.
        /// </summary>
        public float capacityVal => Convert.ChangeType(GetValue(PowerUpRechargableSchema.Fieldcapacity), typeof(float)) is float value ? value : 0;
        /// <summary>
        /// Read the same way as capacityVal.
        /// </summary>
        public float chargeAmountVal => Convert.ChangeType(GetValue(PowerUpRechargableSchema.FieldchargeAmount), typeof(float)) is float value ? value : 0;
        /// <summary>
        /// Each read builds a new list by casting each stored element to TileColor. If the stored
        /// value is not a List&lt;object&gt;, the as cast gives null and Select throws
        /// ArgumentNullException.
        /// </summary>
        public List<TileColor> ColorRuleVal => (GetValue(PowerUpRechargableSchema.FieldColorRule) as List<object>).Select(objVal=>(TileColor)objVal).ToList();
        /// <summary>
        /// Read the same way as ColorRuleVal, but each element is cast to TileType.
        /// </summary>
        public List<TileType> tileTypeRuleVal => (GetValue(PowerUpRechargableSchema.FieldtileTypeRule) as List<object>).Select(objVal=>(TileType)objVal).ToList();
        public PowerUpRechargable(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }
    
    /// <summary>
    /// KeyExplosivePowerUp here is the same string as PowerUpSchema.KeyExplosivePowerUp. That one
    /// key reaches the power-up row in both tables.
    /// </summary>
    public static class PowerUpRechargableSchema
    {
        public static string TableName = $"PowerUpRechargable";
        public static string Fieldcapacity = $"capacity";
        public static string FieldchargeAmount = $"chargeAmount";
        public static string FieldColorRule = $"ColorRule";
        public static string FieldtileTypeRule = $"tileTypeRule";
        public static string KeyExplosivePowerUp = $"ExplosivePowerUp";
    }
    
    /// <summary>
    /// Registers the capacity and charge fields as Float and the two rule fields as enum lists.
    /// </summary>
    public class PowerUpRechargableTable : TableBase
    {
        /// <summary>
        /// Uses KeyType.ID with the related table "PowerUp", where the player tables use "Player".
        /// </summary>
        public PowerUpRechargableTable(Func<string, RowBase> rowFactory) : base(PowerUpRechargableSchema.TableName, KeyType.ID, "PowerUp", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { PowerUpRechargableSchema.Fieldcapacity, new FieldBase(PowerUpRechargableSchema.Fieldcapacity, FieldType.Float, false, null)},
                { PowerUpRechargableSchema.FieldchargeAmount, new FieldBase(PowerUpRechargableSchema.FieldchargeAmount, FieldType.Float, false, null)},
                { PowerUpRechargableSchema.FieldColorRule, new FieldBase(PowerUpRechargableSchema.FieldColorRule, FieldType.Enum, true, typeof(TileColor))},
                { PowerUpRechargableSchema.FieldtileTypeRule, new FieldBase(PowerUpRechargableSchema.FieldtileTypeRule, FieldType.Enum, true, typeof(TileType))},
            };
        }
        
        /// <summary>
        /// Direct lookup, for example with PowerUpRechargableSchema.KeyExplosivePowerUp.
        /// </summary>
        public PowerUpRechargable GetByKey(string key) => m_data[key] as PowerUpRechargable;
        public bool TryGetByKey(string key, out PowerUpRechargable row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as PowerUpRechargable;
                return row != null;
            }
            return false;
        }
        public Dictionary<string, PowerUpRechargable> GetRows() => m_data.ToDictionary(entry=>entry.Key, entry=> entry.Value as PowerUpRechargable);
    }
    
    /// <summary>
    /// The field strings that the PowerUp getters read and the keys of three known power-up rows.
    /// Fields such as description, thumbnail and soundConfig hold keys into other tables, not the
    /// final values.
    /// </summary>
    public static class PowerUpSchema
    {
        public static string TableName = $"PowerUp";
        public static string Fielddescription = $"description";
        public static string FieldlockedThumbnail = $"lockedThumbnail";
        public static string Fieldname = $"name";
        public static string FieldresourcePath = $"resourcePath";
        public static string FieldsoundConfig = $"soundConfig";
        public static string Fieldthumbnail = $"thumbnail";
        /// <summary>
        /// The field tileId stores a key into TileTable, which PowerUp.tileIdVal resolves.
        /// </summary>
        public static string FieldtileId = $"tileId";
        public static string Fieldtype = $"type";
        public static string KeyDestroyLinePowerUp = $"DestroyLinePowerUp";
        public static string KeyDestroyVerticalPowerUp = $"DestroyVerticalPowerUp";
        public static string KeyExplosivePowerUp = $"ExplosivePowerUp";
    }
    
    /// <summary>
    /// A row holding two sound trigger strings, reached from a power-up through
    /// PowerUp.soundConfigVal.
    /// </summary>
    public class PowerUpSoundConfig : RowBase
    {
        private GameDB m_gameDB;
        /// <summary>
        /// A missing value reads as null. A stored value of another convertible type is turned into
        /// its string form.
        /// </summary>
        public string actionsTriggerVal => Convert.ChangeType(GetValue(PowerUpSoundConfigSchema.FieldactionsTrigger), typeof(string)) as string;
        public string activateTriggerVal => Convert.ChangeType(GetValue(PowerUpSoundConfigSchema.FieldactivateTrigger), typeof(string)) as string;
        public PowerUpSoundConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }
}
