/*
 * Names the columns and row keys of two config tables as string constants, and exposes one of
 * those tables' rows as typed bool properties. DailyChallengeGameConfig reads each value through
 * RowBase.GetValue under the matching schema field name, then converts it with Convert.ChangeType.
 * The same constants key the FieldBase dictionaries that the tables build in GameDB_Generated.cs,
 * so a getter and its field definition always refer to the same column string. GameConfigSchema
 * supplies the names that GameConfig reads, plus that table's two row keys.
 */
using GameDBLibrary;
using System;
namespace ZalvaNexLogic
{
    /// <summary>
    /// DailyChallengeGameConfigTable's field dictionary and the getters below both look values up
    /// by these strings, so changing one constant changes the column name for both.
    /// </summary>
    public static class DailyChallengeGameConfigSchema
    {
        /// <summary>
        /// DailyChallengeGameConfigTable passes this to TableBase as the table's name.
        /// </summary>
        public static string TableName = "DailyChallengeGameConfig";
        public static string FieldenableDailyChallenge = "enableDailyChallenge";
        public static string FieldfreePlayEnable = "freePlayEnable";
        public static string FieldpayPlayEnable = "payPlayEnable";
        public static string FieldvideoPlayEnable = "videoPlayEnable";
        /// <summary>
        /// This is a row key, not a field name: pass it to DailyChallengeGameConfigTable.GetByKey
        /// or TryGetByKey to fetch the whole row.
        /// </summary>
        public static string Keydefault = "default";
    }

    /// <summary>
    /// One row of the daily challenge table, identified by the key handed to RowBase; each property
    /// reads one flag column of that row.
    /// </summary>
    public class DailyChallengeGameConfig : RowBase
    {
        private GameDB m_gameDB;
        /// <summary>
        /// Takes the same two arguments as GameConfig's constructor: the row key, which goes to
        /// RowBase, and the owning GameDB.
        /// </summary>
        public DailyChallengeGameConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB; 
        }
        
        /// <summary>
        /// Each read calls GetValue and converts again without caching, so the property reflects
        /// whatever GetValue returns at that moment.
        /// </summary>
        public bool enableDailyChallengeVal
        {
            // Convert.ChangeType passes a stored bool through, parses a string such as "True" or
            // "false", and maps a number to true when it is nonzero (0 gives false, 2 gives true);
            // a null value throws InvalidCastException because bool is a value type.
            get { return (bool)Convert.ChangeType(GetValue(DailyChallengeGameConfigSchema.FieldenableDailyChallenge), typeof(bool)); }
        }
        
        public bool freePlayEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(DailyChallengeGameConfigSchema.FieldfreePlayEnable), typeof(bool)); }
        }
        
        public bool payPlayEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(DailyChallengeGameConfigSchema.FieldpayPlayEnable), typeof(bool)); }
        }
        
        public bool videoPlayEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(DailyChallengeGameConfigSchema.FieldvideoPlayEnable), typeof(bool)); }
        }
    }

    /// <summary>
    /// Every GameConfig getter passes one of these constants to GetValue, and GameConfigTable-style
    /// field registration is expected to use the same strings, so each constant must match its
    /// stored column exactly, including case, as in AimRayDistance versus aimDelay.
    /// </summary>
    public static class GameConfigSchema
    {
        public static string TableName = "GameConfig";
        public static string FieldaiDeadZone = "aiDeadZone";
        public static string FieldaimDelay = "aimDelay";
        public static string FieldAimRayDistance = "AimRayDistance";
        public static string FieldBallCheckPositionOffset = "BallCheckPositionOffset";
        public static string FieldbigMatchMinAmount = "bigMatchMinAmount";
        public static string FieldboardEmptyLines = "boardEmptyLines";
        public static string FieldboardMaxVelocity = "boardMaxVelocity";
        public static string FieldboardMoveAcceleration = "boardMoveAcceleration";
        public static string FieldboardMoveOffset = "boardMoveOffset";
        public static string FieldboardMoveVelocity = "boardMoveVelocity";
        public static string FieldboardPopulatingEffectDelayPerRow = "boardPopulatingEffectDelayPerRow";
        public static string FieldboardPopulatingEffectMaxRows = "boardPopulatingEffectMaxRows";
        public static string FieldboardTravelVelocity = "boardTravelVelocity";
        public static string FieldcameraIPhoneXOffset = "cameraIPhoneXOffset";
        public static string FieldcameraIphoneXRotation = "cameraIphoneXRotation";
        public static string FieldcameraOffset = "cameraOffset";
        public static string FieldcameraRotation = "cameraRotation";
        public static string FieldcharacterEnable = "characterEnable";
        public static string FielddeadZone = "deadZone";
        public static string FielddeadZoneOffset = "deadZoneOffset";
        public static string FielddetachByIslandEnabled = "detachByIslandEnabled";
        public static string FielddetachByMatchEnabled = "detachByMatchEnabled";
        public static string Fieldfov = "fov";
        public static string FieldgoalsPopUpTime = "goalsPopUpTime";
        public static string Fieldgravity = "gravity";
        public static string FieldhelperEnable = "helperEnable";
        public static string FieldlevelToUnlockSpecialOffers = "levelToUnlockSpecialOffers";
        public static string FieldmissionsEnable = "missionsEnable";
        public static string FieldpartyTimeEffectId = "partyTimeEffectId";
        public static string FieldpartyTimeEnable = "partyTimeEnable";
        public static string FieldpartyTimeShooterAngle = "partyTimeShooterAngle";
        public static string FieldpartyTimeShootForce = "partyTimeShootForce";
        public static string FieldpartyTimeShootTimeFactor = "partyTimeShootTimeFactor";
        public static string FieldrechargablePowerUpEnable = "rechargablePowerUpEnable";
        /// <summary>
        /// This column stores the key of a ScoreConfig row rather than a setting; GameConfig
        /// exposes it both as the raw string and as the resolved ScoreConfig row.
        /// </summary>
        public static string FieldscoreConfigId = "scoreConfigId";
        public static string FieldshooterDetectorRadious = "shooterDetectorRadious";
        public static string FieldshooterMaxAimCollisions = "shooterMaxAimCollisions";
        public static string FieldshooterTileVelocity = "shooterTileVelocity";
        public static string FieldshowGoalsPopUp = "showGoalsPopUp";
        public static string FieldspecialOfferEnable = "specialOfferEnable";
        public static string FieldtileDestroyTime = "tileDestroyTime";
        public static string FieldtileRadiousDetector = "tileRadiousDetector";
        public static string FieldtileReboundAmplitudeFactor = "tileReboundAmplitudeFactor";
        public static string FieldtileReboundRange = "tileReboundRange";
        public static string FieldtileReboundTime = "tileReboundTime";
        public static string FieldtilesDestroyDelay = "tilesDestroyDelay";
        public static string FieldtilesDestroyDelayOffset = "tilesDestroyDelayOffset";
        public static string FieldtileStageForceMagnitude = "tileStageForceMagnitude";
        public static string FieldtileStageForceThreshold = "tileStageForceThreshold";
        /// <summary>
        /// Row keys, as opposed to the field names above: each key selects one whole GameConfig
        /// row, so a caller chooses between the two configuration sets by key.
        /// </summary>
        public static string Keyalternativo = "alternativo";
        public static string Keydefault = "default";
    }
}
