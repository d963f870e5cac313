/*
 * Holds the tunable gameplay settings for one configuration id, and maps each field to a short
 * JSON key through Newtonsoft attributes. Deserialization calls the parameterless constructor
 * first and then fills only the keys present in the JSON, so the constructor values act as
 * defaults. Clone gives callers an independent copy they can change without touching the shared
 * instance. getItemIds passes id listing to EditorHelper so the type can take part in IEnumeration
 * lookups.
 */
using Newtonsoft.Json;
using System;
using TelleFen.Editor;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Public fields let both Unity's serializer and Json.NET read and write them. Changing a
    /// JsonProperty string changes the stored key, so existing JSON using the old key would no
    /// longer fill that field.
    /// </summary>
    [System.Serializable]
    public class GameConfigData : ICloneable, IEnumeration
    {
        [JsonProperty("id")]
        public string id;

        [JsonProperty("sTV")]
        public float shooterTileVelocity;

        [JsonProperty("sDR")]
        public float shooterDetectorRadious;

        [JsonProperty("sMAC")]
        public int shooterMaxAimCollisions;

        [JsonProperty("sGP")]
        public bool showGoalsPopUp;

        [JsonProperty("gPT")]
        public float goalsPopUpTime;

        /// <summary>
        /// Vector3 fields are Unity structs, so they are copied by value when assigned here or in
        /// Clone.
        /// </summary>
        [JsonProperty("g")]
        public Vector3 gravity;

        [JsonProperty("cO")]
        public Vector3 cameraOffset;

        [JsonProperty("cR")]
        public Vector3 cameraRotation;

        /// <summary>
        /// The two iPhoneX vectors and boardTravelVelocity are not set in the constructor, so when
        /// the JSON omits them they keep the language default of a zero vector or 0f.
        /// </summary>
        [JsonProperty("iXCO")]
        public Vector3 iPhoneXcameraOffset;

        [JsonProperty("iXCR")]
        public Vector3 iPhoneXcameraRotation;


        [JsonProperty("bMV")]
        public float boardMoveVelocity;

        [JsonProperty("bTV")]
        public float boardTravelVelocity;

        [JsonProperty("bPED")]
        public float boardPopulatingEffectDelayPerRow;

        [JsonProperty("bPEMR")]
        public float boardPopulatingEffectMaxRows;

        [JsonProperty("bMA")]
        public float boardMoveAcceleration;

        [JsonProperty("bMO")]
        public float boardMoveOffset;

        [JsonProperty("bMVe")]
        public float boardMaxVelocity;

        [JsonProperty("bEL")]
        public int boardEmptyLines;

        [JsonProperty("rPUE")]
        public bool rechargablePowerUpEnable;

        [JsonProperty("dZ")]
        public float deadZone;

        [JsonProperty("aDZ")]
        public float aiDeadZone;

        [JsonProperty("dZO")]
        public Vector3 deadZoneOffset;

        [JsonProperty("hE")]
        public bool helperEnable;

        [JsonProperty("cE")]
        public bool characterEnable;

        [JsonProperty("pTE")]
        public bool partyTimeEnable;

        [JsonProperty("pTEId")]
        public string partyTimeEffectId;

        [JsonProperty("tDD")]
        public float tilesDestroyDelay;

        [JsonProperty("tDDO")]
        public float tilesDestroyDelayOffset;

        [JsonProperty("tRAF")]
        public float tileReboundAmplitudeFactor;

        [JsonProperty("tRR")]
        public int tileReboundRange;

        [JsonProperty("tRT")]
        public float tileReboundTime;

        [JsonProperty("tSFM")]
        public float tileStageForceMagnitude;

        [JsonProperty("tSFT")]
        public float tileStageForceThreshold;

        [JsonProperty("bCPO")]
        public float ballCheckPositionOffset;

        [JsonProperty("aRD")]
        public float aimRayDistance;

        [JsonProperty("pTSF")]
        public float partyTimeShootForce;

        [JsonProperty("pTSTF")]
        public float partyTimeShootTimeFactor;

        [JsonProperty("pTSA")]
        public int partyTimeShooterAngle;

        [JsonProperty("tLT")]
        public float tileLifeTime;

        [JsonProperty("bMMA")]
        public int bigMatchMinAmount;

        [JsonProperty("tRD")]
        public float tileRadiousDetector;

        [JsonProperty("dME")]
        public bool detachByMatchEnabled;

        [JsonProperty("dIE")]
        public bool detachByIslandEnabled;

        [JsonProperty("mIe")]
        public bool missionsEnabled;

        [JsonProperty("lSo")]
        public int levelToUnlockSpecialOffers;

        [JsonProperty("sOEn")]
        public bool specialOfferEnable;

        /// <summary>
        /// Unlike the other fields this is a reference to a nested object, so it is the only member
        /// Clone has to copy explicitly.
        /// </summary>
        [JsonProperty("sC")]
        public ScoreConfigData scoreConfig;

        [JsonProperty("aD")]
        public float aimDelay;


        /// <summary>
        /// These values stay in place for any key missing from the JSON. Examples: goalsPopUpTime
        /// defaults to 2, boardMoveOffset and tilesDestroyDelayOffset to 0.03, tileReboundRange to
        /// 4, and most switches to true, while specialOfferEnable defaults to false.
        /// </summary>
        public GameConfigData()
        {
            id = string.Empty;
            shooterTileVelocity = 0.0f;
            shooterDetectorRadious = 0.0f;
            shooterMaxAimCollisions = 0;
            showGoalsPopUp = true;
            goalsPopUpTime = 2;
            gravity = Vector3.zero;
            cameraOffset = Vector3.zero;
            cameraRotation = Vector3.zero;
            cameraOffset = Vector3.zero;
            cameraRotation = Vector3.zero;
            boardMoveVelocity = 0.0f;
            boardMoveAcceleration = 0.0f;
            boardMoveOffset = 0.03f;
            boardMaxVelocity = 0.0f;
            boardEmptyLines = 0;
            boardPopulatingEffectDelayPerRow = 0.1f;
            boardPopulatingEffectMaxRows = 25;
            rechargablePowerUpEnable = true;
            deadZone = 0.0f;
            aiDeadZone = 0.0f;
            deadZoneOffset = Vector3.zero;
            helperEnable = true;
            characterEnable = true;
            // partyTimeEffectId starts as null, unlike id, which starts as an empty string, so
            // code reading it must allow for null.
            partyTimeEffectId = null;
            partyTimeEnable = true;
            tilesDestroyDelay = 0.0f;
            tilesDestroyDelayOffset = 0.03f;
            tileReboundAmplitudeFactor = 0.3f;
            tileReboundRange = 4;
            tileReboundTime = 0.4f;
            tileStageForceMagnitude = 0.0f;
            tileStageForceThreshold = 0.0f;
            ballCheckPositionOffset = 0.0f;
            aimRayDistance = 0.0f;
            partyTimeShootForce = 0.0f;
            partyTimeShootTimeFactor = 0.0f;
            partyTimeShooterAngle = 0;
            tileLifeTime = 0;
            bigMatchMinAmount = 0;
            tileRadiousDetector = 0.0f;
            detachByMatchEnabled = true;
            detachByIslandEnabled = true;
            missionsEnabled = true;
            levelToUnlockSpecialOffers = 0;
            specialOfferEnable = false;

            // A non-null score config is created here because Clone calls scoreConfig.Clone(). If
            // JSON sets "sC" to null, a later Clone would throw a NullReferenceException.
            scoreConfig = new ScoreConfigData();
            aimDelay = 0.0f;
        }

        /// <summary>
        /// The constructor runs first and the object initializer then overwrites each listed field.
        /// Value fields and immutable strings are copied as they are. scoreConfig is cloned through
        /// its own Clone instead of sharing the reference, so changing the copy's score settings
        /// leaves the original alone.
        /// </summary>
        public object Clone()
        {
            return new GameConfigData()
            {
                id = id,
                shooterTileVelocity = shooterTileVelocity,
                shooterMaxAimCollisions=shooterMaxAimCollisions,
                shooterDetectorRadious=shooterDetectorRadious,
                showGoalsPopUp = showGoalsPopUp,
                goalsPopUpTime = goalsPopUpTime,
                gravity = gravity,
                cameraOffset = cameraOffset,
                cameraRotation = cameraRotation,
                iPhoneXcameraOffset = iPhoneXcameraOffset,
                iPhoneXcameraRotation = iPhoneXcameraRotation,
                boardMoveVelocity = boardMoveVelocity,
                boardTravelVelocity = boardTravelVelocity,
                boardMoveAcceleration = boardMoveAcceleration,
                boardMoveOffset = boardMoveOffset,
                boardMaxVelocity = boardMaxVelocity,
                boardEmptyLines = boardEmptyLines,
                boardPopulatingEffectDelayPerRow = boardPopulatingEffectDelayPerRow,
                boardPopulatingEffectMaxRows = boardPopulatingEffectMaxRows,
                rechargablePowerUpEnable = rechargablePowerUpEnable,
                deadZone = deadZone,
                aiDeadZone = aiDeadZone,
                deadZoneOffset = deadZoneOffset,
                helperEnable = helperEnable,
                characterEnable = characterEnable,
                partyTimeEffectId = partyTimeEffectId,
                partyTimeEnable = partyTimeEnable,
                ballCheckPositionOffset =ballCheckPositionOffset,
                aimRayDistance = aimRayDistance,
                tilesDestroyDelay = tilesDestroyDelay,
                tilesDestroyDelayOffset = tilesDestroyDelayOffset,
                tileReboundAmplitudeFactor = tileReboundAmplitudeFactor,
                tileReboundRange = tileReboundRange,
                tileReboundTime = tileReboundTime,
                tileStageForceMagnitude = tileStageForceMagnitude,
                tileStageForceThreshold = tileStageForceThreshold,
                partyTimeShootForce = partyTimeShootForce,
                partyTimeShootTimeFactor = partyTimeShootTimeFactor,
                partyTimeShooterAngle = partyTimeShooterAngle,
                tileLifeTime = tileLifeTime,
                bigMatchMinAmount = bigMatchMinAmount,
                tileRadiousDetector = tileRadiousDetector,
                detachByMatchEnabled = detachByMatchEnabled,
                detachByIslandEnabled = detachByIslandEnabled,
                missionsEnabled = missionsEnabled,
                levelToUnlockSpecialOffers = levelToUnlockSpecialOffers,
                specialOfferEnable = specialOfferEnable,
                scoreConfig = (ScoreConfigData)scoreConfig.Clone(),
                aimDelay=aimDelay
            };
        }

        /// <summary>
        /// Returns whatever EditorHelper.getGameConfigIds gives. This instance's fields play no
        /// part in the result.
        /// </summary>
        public string[] getItemIds()
        {
            return EditorHelper.getGameConfigIds();
        }
    }
}
