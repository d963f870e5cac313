/*
 * Declares two single-key tables, each of which registers Bool field definitions and hands out its
 * rows through typed lookups, plus the GameConfig row, which turns stored values into float, int,
 * bool, string and Unity vector properties. Each table constructor passes its schema table name
 * and a row factory to TableBase. It then fills m_fields with one FieldBase per schema field name,
 * and the row classes read values back under those same names. GameConfig keeps the GameDB it was
 * built with, so that scoreConfigIdVal can follow a stored id into the ScoreConfig table. Every
 * getter converts on each read; nothing is cached.
 */
using GameDBLibrary;
using GameDBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZalvaNexLogic
{
    /// <summary>
    /// Table of CleanConfig rows, keyed by a single string key, with six Bool fields.
    /// </summary>
    public class CleanConfigTable : TableBase
    {
        /// <summary>
        /// rowFactory turns a key into a RowBase; the lookups below expect it to produce
        /// CleanConfig rows, because GetByKey and TryGetByKey use as-casts and GetRows uses a hard
        /// cast.
        /// </summary>
        public CleanConfigTable(Func<string, RowBase> rowFactory)
        :base (CleanConfigSchema.TableName,KeyType.SingleKey,null,rowFactory)
        {
            // Each entry uses the same schema constant both as the dictionary key and as the
            // FieldBase name, so a lookup by field name finds the definition carrying that name;
            // two constants with equal strings would make this initializer throw
            // ArgumentException.
            m_fields = new Dictionary<string, FieldBase>()
                {
                    { CleanConfigSchema.FieldcleanAll, new FieldBase(CleanConfigSchema.FieldcleanAll, FieldType.Bool, false, null) },
                    { CleanConfigSchema.FieldcleanBoard, new FieldBase(CleanConfigSchema.FieldcleanBoard, FieldType.Bool, false, null) },
                    { CleanConfigSchema.FieldcleanBounds, new FieldBase(CleanConfigSchema.FieldcleanBounds, FieldType.Bool, false, null) },
                    { CleanConfigSchema.FieldcleanStage, new FieldBase(CleanConfigSchema.FieldcleanStage, FieldType.Bool, false, null) },
                    { CleanConfigSchema.FieldcleanStageElements, new FieldBase(CleanConfigSchema.FieldcleanStageElements, FieldType.Bool, false, null) },
                    { CleanConfigSchema.FieldcleanTileCollector, new FieldBase(CleanConfigSchema.FieldcleanTileCollector, FieldType.Bool, false, null) },
                };
        }
        
        /// <summary>
        /// Indexes m_data directly with no existence check, unlike TryGetByKey; the as-cast returns
        /// null when the stored row is not a CleanConfig.
        /// </summary>
        public CleanConfig GetByKey(string key)
        {
            return m_data[key] as CleanConfig;
        }
        
        /// <summary>
        /// Returns false with row set to null in two cases: when the key is absent, and when the
        /// stored row is not a CleanConfig.
        /// </summary>
        public bool TryGetByKey(string key, out CleanConfig row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as CleanConfig;
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// ToDictionary builds a new dictionary on each call, so adding or removing entries in it
        /// leaves m_data untouched, while the row objects themselves are shared; the hard cast
        /// throws InvalidCastException if any stored row is not a CleanConfig.
        /// </summary>
        public Dictionary<string, CleanConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (CleanConfig)entry.Value);
        }
    }

    /// <summary>
    /// Same shape as CleanConfigTable, with four Bool fields whose names come from
    /// DailyChallengeGameConfigSchema and rows typed as DailyChallengeGameConfig.
    /// </summary>
    public class DailyChallengeGameConfigTable : TableBase
    {
        public DailyChallengeGameConfigTable(Func<string, RowBase> rowFactory)
        :base (DailyChallengeGameConfigSchema.TableName,KeyType.SingleKey,null,rowFactory)
        {
            // These four names are the ones DailyChallengeGameConfig's getters pass to GetValue,
            // so the two sets must stay in step.
            m_fields = new Dictionary<string, FieldBase>()
                {
                    { DailyChallengeGameConfigSchema.FieldenableDailyChallenge, new FieldBase(DailyChallengeGameConfigSchema.FieldenableDailyChallenge, FieldType.Bool, false, null) },
                    { DailyChallengeGameConfigSchema.FieldfreePlayEnable, new FieldBase(DailyChallengeGameConfigSchema.FieldfreePlayEnable, FieldType.Bool, false, null) },
                    { DailyChallengeGameConfigSchema.FieldpayPlayEnable, new FieldBase(DailyChallengeGameConfigSchema.FieldpayPlayEnable, FieldType.Bool, false, null) },
                    { DailyChallengeGameConfigSchema.FieldvideoPlayEnable, new FieldBase(DailyChallengeGameConfigSchema.FieldvideoPlayEnable, FieldType.Bool, false, null) },
                };
        }
        
        public DailyChallengeGameConfig GetByKey(string key)
        {
            return m_data[key] as DailyChallengeGameConfig;
        }
        
        /// <summary>
        /// A key whose row is of another type is reported as missing, returning false, rather than
        /// throwing.
        /// </summary>
        public bool TryGetByKey(string key, out DailyChallengeGameConfig row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as DailyChallengeGameConfig;
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// Returns a fresh dictionary that shares its row objects with the table; one row of the
        /// wrong type makes the whole call throw.
        /// </summary>
        public Dictionary<string, DailyChallengeGameConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (DailyChallengeGameConfig)entry.Value);
        }
    }

    /// <summary>
    /// One GameConfig row; each property converts the value stored under one GameConfigSchema field
    /// to the property's type on every read.
    /// </summary>
    public class GameConfig : RowBase
    {
        /// <summary>
        /// Only scoreConfigIdVal reads this, to reach ScoreConfigTable.
        /// </summary>
        private GameDB m_gameDB;
        public GameConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB; 
        }
        
        public float aiDeadZoneVal
        {
            // Convert.ChangeType uses the current culture when the stored value is a string, so
            // "0.5" parses where the decimal separator is a dot but not where it is a comma; a
            // stored double such as 0.1 is narrowed to the nearest float.
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldaiDeadZone), typeof(float)); }
        }
        
        public float aimDelayVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldaimDelay), typeof(float)); }
        }
        
        public float AimRayDistanceVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldAimRayDistance), typeof(float)); }
        }
        
        public float BallCheckPositionOffsetVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldBallCheckPositionOffset), typeof(float)); }
        }
        
        public int bigMatchMinAmountVal
        {
            // Converting a stored floating value to int rounds half to even rather than
            // truncating: 2.5 gives 2, 3.5 gives 4, and 2.7 gives 3.
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldbigMatchMinAmount), typeof(int)); }
        }
        
        public int boardEmptyLinesVal
        {
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardEmptyLines), typeof(int)); }
        }
        
        public float boardMaxVelocityVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardMaxVelocity), typeof(float)); }
        }
        
        public float boardMoveAccelerationVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardMoveAcceleration), typeof(float)); }
        }
        
        public float boardMoveOffsetVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardMoveOffset), typeof(float)); }
        }
        
        public float boardMoveVelocityVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardMoveVelocity), typeof(float)); }
        }
        
        public float boardPopulatingEffectDelayPerRowVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardPopulatingEffectDelayPerRow), typeof(float)); }
        }
        
        public float boardPopulatingEffectMaxRowsVal
        {
            // This getter returns a float even though the column counts rows, so a stored 5 comes
            // back as 5.0f.
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardPopulatingEffectMaxRows), typeof(float)); }
        }
        
        public float boardTravelVelocityVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldboardTravelVelocity), typeof(float)); }
        }
        
        public UnityEngine.Vector3 cameraIPhoneXOffsetVal
        {
            // Unlike the scalar getters, this uses a plain cast with no conversion, so the stored
            // object must already be the Vector3 type in scope here; TypeHelpers.ToUnityVector
            // then turns it into a UnityEngine.Vector3.
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.FieldcameraIPhoneXOffset)); }
        }
        
        public UnityEngine.Vector3 cameraIphoneXRotationVal
        {
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.FieldcameraIphoneXRotation)); }
        }
        
        public UnityEngine.Vector3 cameraOffsetVal
        {
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.FieldcameraOffset)); }
        }
        
        public UnityEngine.Vector3 cameraRotationVal
        {
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.FieldcameraRotation)); }
        }
        
        public bool characterEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldcharacterEnable), typeof(bool)); }
        }
        
        public float deadZoneVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FielddeadZone), typeof(float)); }
        }
        
        public UnityEngine.Vector3 deadZoneOffsetVal
        {
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.FielddeadZoneOffset)); }
        }
        
        public bool detachByIslandEnabledVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FielddetachByIslandEnabled), typeof(bool)); }
        }
        
        public bool detachByMatchEnabledVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FielddetachByMatchEnabled), typeof(bool)); }
        }
        
        public int fovVal
        {
            // An int property, so a stored 60.4 reads as 60 and 60.5 reads as 60, following the
            // same rounding as the other int getters.
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.Fieldfov), typeof(int)); }
        }
        
        public float goalsPopUpTimeVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldgoalsPopUpTime), typeof(float)); }
        }
        
        public UnityEngine.Vector3 gravityVal
        {
            get { return GameDBHelpers.TypeHelpers.ToUnityVector((Vector3)GetValue(GameConfigSchema.Fieldgravity)); }
        }
        
        public bool helperEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldhelperEnable), typeof(bool)); }
        }
        
        public int levelToUnlockSpecialOffersVal
        {
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldlevelToUnlockSpecialOffers), typeof(int)); }
        }
        
        public bool missionsEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldmissionsEnable), typeof(bool)); }
        }
        
        public string partyTimeEffectIdVal
        {
            // Convert.ChangeType returns null for a null value when the target type is string, so
            // a missing effect id comes back as null rather than throwing.
            get { return (string)Convert.ChangeType(GetValue(GameConfigSchema.FieldpartyTimeEffectId), typeof(string)); }
        }
        
        public bool partyTimeEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldpartyTimeEnable), typeof(bool)); }
        }
        
        public int partyTimeShooterAngleVal
        {
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldpartyTimeShooterAngle), typeof(int)); }
        }
        
        public float partyTimeShootForceVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldpartyTimeShootForce), typeof(float)); }
        }
        
        public float partyTimeShootTimeFactorVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldpartyTimeShootTimeFactor), typeof(float)); }
        }
        
        public bool rechargablePowerUpEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldrechargablePowerUpEnable), typeof(bool)); }
        }
        
        public string scoreConfigIdKeyVal
        {
            // Raw key string used by scoreConfigIdVal; it is null when the stored value is null.
            get { return (string)Convert.ChangeType(GetValue(GameConfigSchema.FieldscoreConfigId), typeof(string)); }
        }
        
        public ScoreConfig scoreConfigIdVal
        {
            // Reads the key twice and short-circuits to null only when it is null; any other
            // string, including an empty one, is passed to ScoreConfigTable.GetByKey on the GameDB
            // this row was constructed with.
            get { return scoreConfigIdKeyVal != null ? m_gameDB.ScoreConfigTable.GetByKey(scoreConfigIdKeyVal) : null; }
        }
        
        public float shooterDetectorRadiousVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldshooterDetectorRadious), typeof(float)); }
        }
        
        public int shooterMaxAimCollisionsVal
        {
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldshooterMaxAimCollisions), typeof(int)); }
        }
        
        public float shooterTileVelocityVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldshooterTileVelocity), typeof(float)); }
        }
        
        public bool showGoalsPopUpVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldshowGoalsPopUp), typeof(bool)); }
        }
        
        public bool specialOfferEnableVal
        {
            get { return (bool)Convert.ChangeType(GetValue(GameConfigSchema.FieldspecialOfferEnable), typeof(bool)); }
        }
        
        public float tileDestroyTimeVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileDestroyTime), typeof(float)); }
        }
        
        public float tileRadiousDetectorVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileRadiousDetector), typeof(float)); }
        }
        
        public float tileReboundAmplitudeFactorVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileReboundAmplitudeFactor), typeof(float)); }
        }
        
        /// <summary>
        /// Like the other int getters, a stored 1.5 reads as 2 and 0.5 reads as 0, because the
        /// conversion rounds to even.
        /// </summary>
        public int tileReboundRangeVal
        {
            get { return (int)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileReboundRange), typeof(int)); }
        }
        
        public float tileReboundTimeVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileReboundTime), typeof(float)); }
        }
        
        public float tilesDestroyDelayVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtilesDestroyDelay), typeof(float)); }
        }
        
        public float tilesDestroyDelayOffsetVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtilesDestroyDelayOffset), typeof(float)); }
        }
        
        public float tileStageForceMagnitudeVal
        {
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileStageForceMagnitude), typeof(float)); }
        }
        
        public float tileStageForceThresholdVal
        {
            // Like the other float getters, this converts a stored string using the current
            // culture, and a null value throws InvalidCastException, because float is a value
            // type.
            get { return (float)Convert.ChangeType(GetValue(GameConfigSchema.FieldtileStageForceThreshold), typeof(float)); }
        }
    }
    
}
