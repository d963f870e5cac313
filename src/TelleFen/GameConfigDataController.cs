/*
 * Builds GameConfigData, the match-wide tuning values, from a row of the logic database's game
 * config table. Every setting is copied field by field, and the score configuration the row names
 * by key is resolved into a nested ScoreConfigData. GetById, GetValues and GetIds read
 * GameConfigTable from logicDB and return null when it is not set. Convert itself uses logicDB
 * only for the score lookup.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class GameConfigDataController : DataController<GameConfigData, ZalvaNexLogic.GameConfig>
    {
        /// <summary>
        /// A null row gives null. Every value is copied directly and none is scaled, clamped or
        /// checked, so a row with, say, a negative velocity passes through as it is.
        /// </summary>
        public override GameConfigData Convert(ZalvaNexLogic.GameConfig dbData)
        {
            GameConfigData data = null;
            if (dbData != null)
            {
                // Most fields take the row field of the same name, up to capitalisation, plus Val.
                // The iPhone X camera pair, tileLifeTime and missionsEnabled read differently
                // named fields.
                data = new GameConfigData();
                data.id = dbData.Name;
                data.shooterTileVelocity = dbData.shooterTileVelocityVal;
                data.shooterDetectorRadious = dbData.shooterDetectorRadiousVal;
                data.shooterMaxAimCollisions = dbData.shooterMaxAimCollisionsVal;
                data.showGoalsPopUp = dbData.showGoalsPopUpVal;
                data.goalsPopUpTime = dbData.goalsPopUpTimeVal;
                data.gravity = dbData.gravityVal;
                data.cameraOffset = dbData.cameraOffsetVal;
                data.cameraRotation = dbData.cameraRotationVal;
                data.iPhoneXcameraOffset = dbData.cameraIPhoneXOffsetVal;
                data.iPhoneXcameraRotation = dbData.cameraIphoneXRotationVal;
                data.boardMoveVelocity = dbData.boardMoveVelocityVal;
                data.boardTravelVelocity = dbData.boardTravelVelocityVal;
                data.boardPopulatingEffectDelayPerRow = dbData.boardPopulatingEffectDelayPerRowVal;
                data.boardPopulatingEffectMaxRows = dbData.boardPopulatingEffectMaxRowsVal;
                data.boardMoveAcceleration = dbData.boardMoveAccelerationVal;
                data.boardMoveOffset = dbData.boardMoveOffsetVal;
                data.boardMaxVelocity = dbData.boardMaxVelocityVal;
                data.boardEmptyLines = dbData.boardEmptyLinesVal;
                data.rechargablePowerUpEnable = dbData.rechargablePowerUpEnableVal;
                data.deadZone = dbData.deadZoneVal;
                data.deadZoneOffset = dbData.deadZoneOffsetVal;
                data.helperEnable = dbData.helperEnableVal;
                data.characterEnable = dbData.characterEnableVal;
                data.partyTimeEnable = dbData.partyTimeEnableVal;
                data.partyTimeEffectId = dbData.partyTimeEffectIdVal;
                data.tileLifeTime = dbData.tileDestroyTimeVal;
                data.tilesDestroyDelay = dbData.tilesDestroyDelayVal;
                data.tilesDestroyDelayOffset = dbData.tilesDestroyDelayOffsetVal;
                data.tileReboundAmplitudeFactor = dbData.tileReboundAmplitudeFactorVal;
                data.tileReboundRange = dbData.tileReboundRangeVal;
                data.tileReboundTime = dbData.tileReboundTimeVal;
                data.tileStageForceMagnitude = dbData.tileStageForceMagnitudeVal;
                data.tileStageForceThreshold = dbData.tileStageForceThresholdVal;
                data.ballCheckPositionOffset = dbData.BallCheckPositionOffsetVal;
                data.aimRayDistance = dbData.AimRayDistanceVal;
                data.partyTimeShootForce = dbData.partyTimeShootForceVal;
                data.partyTimeShootTimeFactor = dbData.partyTimeShootTimeFactorVal;
                data.partyTimeShooterAngle = dbData.partyTimeShooterAngleVal;
                data.bigMatchMinAmount = dbData.bigMatchMinAmountVal;
                data.tileRadiousDetector = dbData.tileRadiousDetectorVal;
                data.detachByMatchEnabled = dbData.detachByMatchEnabledVal;
                data.detachByIslandEnabled = dbData.detachByIslandEnabledVal;
                data.missionsEnabled = dbData.missionsEnableVal;
                data.levelToUnlockSpecialOffers = dbData.levelToUnlockSpecialOffersVal;
                data.specialOfferEnable = dbData.specialOfferEnableVal;
                data.aimDelay = dbData.aimDelayVal;
                // The score configuration is a separate logic table row referenced by key. A null
                // key, or a key missing from ScoreConfigTable, leaves data.scoreConfig unassigned.
                ZalvaNexLogic.ScoreConfig score;
                // The null check comes first, so TryGetByKey is never asked for a null key.
                // logicDB has no null check of its own here, so converting a row with a score key
                // needs logicDB set.
                if (dbData.scoreConfigIdKeyVal != null && logicDB.ScoreConfigTable.TryGetByKey(dbData.scoreConfigIdKeyVal, out score))
                {
                    // A new object is built on each Convert, so two converted configs naming the
                    // same score row hold separate ScoreConfigData objects. Fields map one to one;
                    // partyTime, partyTimeBase and the multiplier bounds fill the partyTimeTile
                    // fields.
                    data.scoreConfig = new ScoreConfigData
                    {
                        id = score.Name,
                        isolatedIslandConsumedScore = score.isolatedIslandConsumedVal,
                        levelCompletedScore = score.levelCompletedVal,
                        matchConsumedScore = score.matchConsumedVal,
                        partyTimeTileScore = score.partyTimeVal,
                        partyTimeTileBase = score.partyTimeBaseVal,
                        partyTimeTileMultiplierMin = score.partyTimeMultiplierMinVal,
                        partyTimeTileMultiplierMax = score.partyTimeMultiplierMaxVal,
                        powerUpUsedScore = score.powerUpUsedVal,
                        scoreMultiplier = score.scoreMultiplierVal,
                        tileCollectedScore = score.tileCollectedVal,
                        tileDestroyedScore = score.tileDestroyedVal,
                        tileIsolatedMatchedScore = score.tileIsolatedMatchedVal,
                        tileMatchedScore = score.tileMatchedVal,
                        winConditionCompletedScore = score.winConditionCompletedVal,
                    };
                }
            }
            return data;
        }

        public override ZalvaNexLogic.GameConfig GetById(string id)
        {
            ZalvaNexLogic.GameConfig row = null;
            if (logicDB != null)
            {
                // The found flag is ignored; row keeps whatever TryGetByKey writes to its out
                // parameter.
                logicDB.GameConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<GameConfigData> GetValues()
        {
            return logicDB != null ? GetValues(logicDB.GameConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.GameConfigTable.GetRows()) : null;
        }

        /// <summary>
        /// Nothing is added after conversion; the score config is already resolved inside Convert.
        /// </summary>
        protected override void AddExtraData(GameConfigData data)
        {
        }
    }
}
