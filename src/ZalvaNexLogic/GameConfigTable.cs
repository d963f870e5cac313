/*
 * Defines the columns of the game configuration table and gives typed access to its rows. The
 * constructor passes the base TableBase the table name, a row factory supplied by GameDB, and a
 * map from each field name to a FieldBase. Each FieldBase records a FieldType (Float, Integer,
 * Vector3, Boolean, String or Reference) and a false flag. scoreConfigId is the only Reference
 * field, and it names the "ScoreConfig" table by string. The three lookup methods read the
 * inherited m_data and cast its RowBase values to GameConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
namespace ZalvaNexLogic
{
    public class GameConfigTable : TableBase
    {
        /// <summary>
        /// rowFactory maps a row key to a RowBase. GameDB supplies key =&gt; new GameConfig(key,
        /// this), which is what lets the casts in the lookup methods yield GameConfig rows. The
        /// keys use KeyType.None with no reference table, unlike GameplayGameModeTable, which
        /// passes KeyType.Reference and "GameMode".
        /// </summary>
        public GameConfigTable(Func<string, RowBase> rowFactory) : base(GameConfigSchema.TableName, KeyType.None, null, rowFactory)
        {
            // Each entry's dictionary key is the same schema string that names its FieldBase. If
            // two constants hold the same string, the Dictionary initializer throws
            // ArgumentException while this constructor runs, and therefore inside the GameDB
            // constructor. The third argument is false for every field here. In
            // GameplayGameModeTable the only field given true, turns, is the one its row class
            // reads as a list.
            this.m_fields = new Dictionary<string, FieldBase>()
            {
                {GameConfigSchema.FieldaiDeadZone, new FieldBase (GameConfigSchema.FieldaiDeadZone, FieldType.Float, false)},
                {GameConfigSchema.FieldaimDelay, new FieldBase (GameConfigSchema.FieldaimDelay, FieldType.Float, false)},
                {GameConfigSchema.FieldAimRayDistance, new FieldBase (GameConfigSchema.FieldAimRayDistance, FieldType.Float, false)},
                {GameConfigSchema.FieldBallCheckPositionOffset, new FieldBase (GameConfigSchema.FieldBallCheckPositionOffset, FieldType.Float, false)},
                {GameConfigSchema.FieldbigMatchMinAmount, new FieldBase (GameConfigSchema.FieldbigMatchMinAmount, FieldType.Integer, false)},
                {GameConfigSchema.FieldboardEmptyLines, new FieldBase (GameConfigSchema.FieldboardEmptyLines, FieldType.Integer, false)},
                {GameConfigSchema.FieldboardMaxVelocity, new FieldBase (GameConfigSchema.FieldboardMaxVelocity, FieldType.Float, false)},
                {GameConfigSchema.FieldboardMoveAcceleration, new FieldBase (GameConfigSchema.FieldboardMoveAcceleration, FieldType.Float, false)},
                {GameConfigSchema.FieldboardMoveOffset, new FieldBase (GameConfigSchema.FieldboardMoveOffset, FieldType.Float, false)},
                {GameConfigSchema.FieldboardMoveVelocity, new FieldBase (GameConfigSchema.FieldboardMoveVelocity, FieldType.Float, false)},
                {GameConfigSchema.FieldboardPopulatingEffectDelayPerRow, new FieldBase (GameConfigSchema.FieldboardPopulatingEffectDelayPerRow, FieldType.Float, false)},
                {GameConfigSchema.FieldboardPopulatingEffectMaxRows, new FieldBase (GameConfigSchema.FieldboardPopulatingEffectMaxRows, FieldType.Float, false)},
                {GameConfigSchema.FieldboardTravelVelocity, new FieldBase (GameConfigSchema.FieldboardTravelVelocity, FieldType.Float, false)},
                {GameConfigSchema.FieldcameraIPhoneXOffset, new FieldBase (GameConfigSchema.FieldcameraIPhoneXOffset, FieldType.Vector3, false)},
                {GameConfigSchema.FieldcameraIphoneXRotation, new FieldBase (GameConfigSchema.FieldcameraIphoneXRotation, FieldType.Vector3, false)},
                {GameConfigSchema.FieldcameraOffset, new FieldBase (GameConfigSchema.FieldcameraOffset, FieldType.Vector3, false)},
                {GameConfigSchema.FieldcameraRotation, new FieldBase (GameConfigSchema.FieldcameraRotation, FieldType.Vector3, false)},
                {GameConfigSchema.FieldcharacterEnable, new FieldBase (GameConfigSchema.FieldcharacterEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FielddeadZone, new FieldBase (GameConfigSchema.FielddeadZone, FieldType.Float, false)},
                {GameConfigSchema.FielddeadZoneOffset, new FieldBase (GameConfigSchema.FielddeadZoneOffset, FieldType.Vector3, false)},
                {GameConfigSchema.FielddetachByIslandEnabled, new FieldBase (GameConfigSchema.FielddetachByIslandEnabled, FieldType.Boolean, false)},
                {GameConfigSchema.FielddetachByMatchEnabled, new FieldBase (GameConfigSchema.FielddetachByMatchEnabled, FieldType.Boolean, false)},
                {GameConfigSchema.Fieldfov, new FieldBase (GameConfigSchema.Fieldfov, FieldType.Integer, false)},
                {GameConfigSchema.FieldgoalsPopUpTime, new FieldBase (GameConfigSchema.FieldgoalsPopUpTime, FieldType.Float, false)},
                {GameConfigSchema.Fieldgravity, new FieldBase (GameConfigSchema.Fieldgravity, FieldType.Vector3, false)},
                {GameConfigSchema.FieldhelperEnable, new FieldBase (GameConfigSchema.FieldhelperEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FieldlevelToUnlockSpecialOffers, new FieldBase (GameConfigSchema.FieldlevelToUnlockSpecialOffers, FieldType.Integer, false)},
                {GameConfigSchema.FieldmissionsEnable, new FieldBase (GameConfigSchema.FieldmissionsEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FieldpartyTimeEffectId, new FieldBase (GameConfigSchema.FieldpartyTimeEffectId, FieldType.String, false)},
                {GameConfigSchema.FieldpartyTimeEnable, new FieldBase (GameConfigSchema.FieldpartyTimeEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FieldpartyTimeShooterAngle, new FieldBase (GameConfigSchema.FieldpartyTimeShooterAngle, FieldType.Integer, false)},
                {GameConfigSchema.FieldpartyTimeShootForce, new FieldBase (GameConfigSchema.FieldpartyTimeShootForce, FieldType.Float, false)},
                {GameConfigSchema.FieldpartyTimeShootTimeFactor, new FieldBase (GameConfigSchema.FieldpartyTimeShootTimeFactor, FieldType.Float, false)},
                {GameConfigSchema.FieldrechargablePowerUpEnable, new FieldBase (GameConfigSchema.FieldrechargablePowerUpEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FieldscoreConfigId, new FieldBase (GameConfigSchema.FieldscoreConfigId, FieldType.Reference, false, "ScoreConfig")},
                {GameConfigSchema.FieldshooterDetectorRadious, new FieldBase (GameConfigSchema.FieldshooterDetectorRadious, FieldType.Float, false)},
                {GameConfigSchema.FieldshooterMaxAimCollisions, new FieldBase (GameConfigSchema.FieldshooterMaxAimCollisions, FieldType.Integer, false)},
                {GameConfigSchema.FieldshooterTileVelocity, new FieldBase (GameConfigSchema.FieldshooterTileVelocity, FieldType.Float, false)},
                {GameConfigSchema.FieldshowGoalsPopUp, new FieldBase (GameConfigSchema.FieldshowGoalsPopUp, FieldType.Boolean, false)},
                {GameConfigSchema.FieldspecialOfferEnable, new FieldBase (GameConfigSchema.FieldspecialOfferEnable, FieldType.Boolean, false)},
                {GameConfigSchema.FieldtileDestroyTime, new FieldBase (GameConfigSchema.FieldtileDestroyTime, FieldType.Float, false)},
                {GameConfigSchema.FieldtileRadiousDetector, new FieldBase (GameConfigSchema.FieldtileRadiousDetector, FieldType.Float, false)},
                {GameConfigSchema.FieldtileReboundAmplitudeFactor, new FieldBase (GameConfigSchema.FieldtileReboundAmplitudeFactor, FieldType.Float, false)},
                {GameConfigSchema.FieldtileReboundRange, new FieldBase (GameConfigSchema.FieldtileReboundRange, FieldType.Integer, false)},
                {GameConfigSchema.FieldtileReboundTime, new FieldBase (GameConfigSchema.FieldtileReboundTime, FieldType.Float, false)},
                {GameConfigSchema.FieldtilesDestroyDelay, new FieldBase (GameConfigSchema.FieldtilesDestroyDelay, FieldType.Float, false)},
                {GameConfigSchema.FieldtilesDestroyDelayOffset, new FieldBase (GameConfigSchema.FieldtilesDestroyDelayOffset, FieldType.Float, false)},
                {GameConfigSchema.FieldtileStageForceMagnitude, new FieldBase (GameConfigSchema.FieldtileStageForceMagnitude, FieldType.Float, false)},
                {GameConfigSchema.FieldtileStageForceThreshold, new FieldBase (GameConfigSchema.FieldtileStageForceThreshold, FieldType.Float, false)}
            };
        }

        /// <summary>
        /// Indexes m_data without the ContainsKey check that TryGetByKey makes, so an absent key is
        /// left to the indexer itself. Use TryGetByKey when the key may be missing. The as-cast
        /// gives null rather than an exception when the stored row is not a GameConfig.
        /// </summary>
        public GameConfig GetByKey(string key)
        {
            return m_data[key] as GameConfig;
        }

        /// <summary>
        /// Returns false in two cases: the key is not in m_data, or the stored row is not a
        /// GameConfig, so the as-cast gives null.
        /// </summary>
        public bool TryGetByKey(string key, out GameConfig row)
        {
            // An out parameter must be assigned on every path, and null is what callers see
            // whenever the result is false.
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as GameConfig;
                return row != null;
            }

            return false;
        }

        /// <summary>
        /// Builds a new Dictionary on each call, so adding or removing entries in the result leaves
        /// m_data unchanged. Unlike the lookups, it uses a hard cast: a stored row of another type
        /// throws InvalidCastException instead of becoming null, while a null value stays null.
        /// </summary>
        public Dictionary<string, GameConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (GameConfig)entry.Value);
        }
    }
}
