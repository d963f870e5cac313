/*
 * Loads two JSON-backed databases, a logic database and a game database, from text assets and
 * offers typed lookups over them. Init leads to InitActions, which imports each database when it
 * is missing or a reload is forced. Each database's loaded callback builds that database's data
 * controllers and only then raises the matching static event. Every public getter goes through a
 * small set of generic helpers. These check the relevant database and controller before asking the
 * controller for one row by id or for all rows, and log an error and return null or an empty list
 * when either is absent.
 */
using Priravex.Common;
using Priravex.Common.UI;
using ZalvaNexLogic;
using Priravex.BSM;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Owns both databases and one controller per data table. Until a database reports loading, its
    /// controllers are null, so getters for that side log errors and return null or empty lists.
    /// </summary>
    public class DataManagerImpl : Manager
    {
        /// <summary>
        /// Delegates to Singleton&lt;DataManagerImpl&gt;.instance, so all callers share whatever
        /// object that helper hands back.
        /// </summary>
        public static DataManagerImpl instance { get { return Singleton<DataManagerImpl>.instance; } }
        #region Events
        /// <summary>
        /// Static, so handlers can be attached before any instance exists. It is raised with the
        /// logic database after its controllers are rebuilt, and again on a non-forced InitActions
        /// when the database is already loaded, so a handler can run more than once.
        /// </summary>
        public static System.Action<ZalvaNexLogic.GameDB> OnLogicDBLoaded;
        /// <summary>
        /// Game-side twin of OnLogicDBLoaded, raised from GameDBLoadedActions or from the
        /// already-loaded branch of InitActions.
        /// </summary>
        public static System.Action<ZalvaNex.GameDB> OnGameDBLoaded;
        #endregion

        #region Properties
        /// <summary>
        /// JSON text for the game database. A null asset or empty text makes InitActions skip the
        /// game import and log a warning.
        /// </summary>
        public TextAsset GameDBJson;
        /// <summary>
        /// JSON text for the logic database, checked the same way as GameDBJson before import.
        /// </summary>
        public TextAsset LogicDBJson;
        #endregion

        #region Variables
        /// <summary>
        /// Assigned just before Import runs, so a non-null value does not by itself mean the game
        /// controllers exist. The helpers therefore check both the database and the controller.
        /// </summary>
        public ZalvaNex.GameDB gameDB;
        /// <summary>
        /// Assigned just before Import runs, like gameDB. The logic helpers treat null here as not
        /// loaded and log an error.
        /// </summary>
        public ZalvaNexLogic.GameDB logicDB;

        /// <summary>
        /// Each game controller from here to the logic group is created and bound to gameDB only in
        /// initGameDataControllers. A forced reload swaps in new instances bound to the new
        /// database.
        /// </summary>
        protected AimDataController aimDataController;
        protected BoosterDataController boosterDataController;
        protected CameraConfigDataController cameraConfigDataController;
        protected CellDataController cellDataController;
        protected CharacterDataController characterDataController;
        protected CharacterAnimationDataController characterAnimationDataController;
        protected ContinueSetsDataController continueSetsDataController;
        protected EffectDataController effectDataController;
        protected CameraShakeConfigDataController cameraShakeConfigDataController;
        protected LayerDataController layerDataController;
        protected CellLayerConfigDataController cellLayerConfigDataController;
        protected LevelDataController levelDataController;
        protected LevelTutorialDataController levelTutorialDataController;
        protected PlayerJsonDataController playerJsonDataController;
        protected MatchConfigDataController matchConfigDataController;
        protected MatchRuleDataController matchRuleDataController;
        protected PowerUpDataController powerUpDataController;
        protected RechargablePowerUpDataController rechargablePowerUpDataController;
        protected ShapeDataController shapeDataController;
        protected ShooterDataController shooterDataController;
        protected ShooterConfigDataController shooterConfigDataController;
        protected StageDataController stageDataController;
        protected StageElementDataController stageElementDataController;
        protected TileCollectorZoneDataController tileCollectorZoneDataController;
        protected TileDataController tileDataController;
        protected TileSoundConfigDataController tileSoundConfigDataController;
        protected ShooterSoundConfigDataController shooterSoundConfigDataController;
        protected EffectSoundConfigDataController effectSoundConfigDataController;
        protected StageObstacleSoundConfigDataController stageObstacleSoundConfigDataController;
        protected PowerUpSoundConfigDataController powerUpSoundConfigDataController;
        protected WinConditionDataController winConditionDataController;
        protected LoseConditionDataController loseConditionDataController;
        protected DirectionDataController directionDataController;
        protected MissionLevelDataController missionLevelDataController;
        protected MissionStarDataController missionStarDataController;
        protected PopUpDataController popUpDataController;
        protected AtlasDataController atlasDataController;
        protected ThumbnailDataController thumbnailDataController;
        protected MatchEffectDataController matchEffectDataController;
        /// <summary>
        /// Typed TileMulticolorDataController; read by both multicolor tile getters.
        /// </summary>
        protected TileMulticolorDataController multicolorTileDataController;
        protected TileColorPriorityDataController tileColorPriorityDataController;
        protected TileColorVisualConfigDataController tileColorVisualConfigDataController;

        /// <summary>
        /// The logic controllers from here on are created in initLogicDataControllers and bound to
        /// logicDB, and they stay null until the logic database reports loading.
        /// </summary>
        protected GameModeDataController gameModeDataController;
        protected PhaseDataController phaseDataController;
        protected TurnDataController turnDataController;
        protected GameConfigDataController gameConfigDataController;
        protected MissionConfigDataController missionConfigDataController;
        /// <summary>
        /// The special offer getter reads this field as spelled, with a lowercase c.
        /// </summary>
        protected SpecialOfferConfigDataController specialOfferConfigDatacontroller;
        protected RemoteEventConfigDataController remoteEventConfigDataController;
        protected ThreeStarsEventConfigDataController threeStarsEventConfigDataController;
        #endregion
        /// <summary>
        /// Adds nothing to the base Init; the loading work is in the InitActions override.
        /// </summary>
        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
        }

        #region External  
        /// <summary>
        /// Handles the logic database first and then the game database, each with the same
        /// three-way choice: import when the database is null or forceInit is set and the JSON has
        /// text, warn when the text is missing, or re-raise the loaded event for an already loaded
        /// database. The two blocks are independent, so a missing logic JSON does not stop the game
        /// database. For example, a second call with forceInit false and both databases loaded runs
        /// no Import and fires OnLogicDBLoaded, then OnGameDBLoaded, once each with the existing
        /// instances.
        /// </summary>
        protected override void InitActions(bool forceInit)
        {
            // Base actions run before either database is touched.
            base.InitActions(forceInit);

            //Load LogicDB
            if (logicDB == null || forceInit)
            {
                // With forceInit set and no usable text, the existing logicDB is kept, no
                // controllers are rebuilt and no event fires; only the warning is logged.
                if (LogicDBJson != null && !string.IsNullOrEmpty(LogicDBJson.text))
                {
                    // A fresh database replaces any previous one on a forced reload; the string is
                    // the name given to the new database.
                    logicDB = new ZalvaNexLogic.GameDB("logicDB");
                    // Attached before Import so it is already registered if Import raises
                    // OnDBLoaded. Each new database object gets exactly one subscription from
                    // here.
                    logicDB.OnDBLoaded += () => 
                    {
                        LogicDBLoadedActions();
                    };
                    // Controllers are built from the OnDBLoaded handler, not after this call
                    // returns, so nothing after this line assumes the import has finished.
                    logicDB.Import(LogicDBJson.text, true);
                }
                else
                {
                    // Only a warning, but while logicDB stays null every logic getter logs "Unable
                    // to find logicDB." and returns null.
                    Debug.LogWarning("[" + this.GetType().Name + "] Unable to load logic db");
                }
            }
            else
            {
                // Already loaded and not forced: notifies the current subscribers with the
                // existing database without reimporting or rebuilding controllers. The null check
                // avoids invoking an event that has no subscribers.
                if (OnLogicDBLoaded != null)
                    OnLogicDBLoaded(this.logicDB);
            }

            //Load GameDB
            if (gameDB == null || forceInit)
            {
                // Same checks as the logic block; the outcome here does not depend on whether the
                // logic database loaded.
                if (GameDBJson != null && !string.IsNullOrEmpty(GameDBJson.text))
                {
                    // Assigned before Import, so during the import gameDB is non-null while the
                    // game controllers are still null or still bound to an earlier database.
                    gameDB = new ZalvaNex.GameDB("gameDB");
                    gameDB.OnDBLoaded += () =>
                    {
                        // Dispatches to the virtual GameDBLoadedActions, so a subclass override
                        // changes what happens on every game database load.
                        GameDBLoadedActions();
                    };
                    gameDB.Import(GameDBJson.text, true);
                }
                else
                {
                    // gameDB keeps its previous value. If that value is null, every game getter
                    // logs "Unable to find gameDB." and returns null or an empty list.
                    Debug.LogWarning("[" + this.GetType().Name + "] Unable to load game db");
                }
            }
            else
            {
                // Same re-notify path as for the logic database, with the existing gameDB
                // instance.
                if (OnGameDBLoaded != null)
                    OnGameDBLoaded(this.gameDB);
            }
        }

        #endregion

        #region Internal

        /// <summary>
        /// Builds the eight logic controllers, each bound to the current logicDB. In this class it
        /// is called from LogicDBLoadedActions, so logicDB is the instance that has just reported
        /// loading.
        /// </summary>
        protected void initLogicDataControllers()
        {
            // Each controller is stored in its field before its Init call runs. If an Init throws,
            // the fields after it keep their earlier values.
            gameModeDataController = new GameModeDataController();
            gameModeDataController.Init(logicDB);

            phaseDataController = new PhaseDataController();
            phaseDataController.Init(logicDB);

            turnDataController = new TurnDataController();
            turnDataController.Init(logicDB);

            gameConfigDataController = new GameConfigDataController();
            gameConfigDataController.Init(logicDB);

            missionConfigDataController = new MissionConfigDataController();
            missionConfigDataController.Init(logicDB);

            specialOfferConfigDatacontroller = new SpecialOfferConfigDataController();
            specialOfferConfigDatacontroller.Init(logicDB);

            remoteEventConfigDataController = new RemoteEventConfigDataController();
            remoteEventConfigDataController.Init(logicDB);

            threeStarsEventConfigDataController = new ThreeStarsEventConfigDataController();
            threeStarsEventConfigDataController.Init(logicDB);
        }

        /// <summary>
        /// Builds one controller per game table in a fixed order and binds each to the current
        /// gameDB. In this class it is called from GameDBLoadedActions.
        /// </summary>
        protected void initGameDataControllers()
        {
            aimDataController = new AimDataController();
            aimDataController.Init(gameDB);

            boosterDataController = new BoosterDataController();
            boosterDataController.Init(gameDB);

            cameraConfigDataController = new CameraConfigDataController();
            cameraConfigDataController.Init(gameDB);

            cameraShakeConfigDataController = new CameraShakeConfigDataController();
            cameraShakeConfigDataController.Init(gameDB);

            cellDataController = new CellDataController();
            cellDataController.Init(gameDB);

            characterDataController = new CharacterDataController();
            characterDataController.Init(gameDB);

            characterAnimationDataController = new CharacterAnimationDataController();
            characterAnimationDataController.Init(gameDB);

            continueSetsDataController = new ContinueSetsDataController();
            continueSetsDataController.Init(gameDB);

            effectDataController = new EffectDataController();
            effectDataController.Init(gameDB);

            cellLayerConfigDataController = new CellLayerConfigDataController();
            cellLayerConfigDataController.Init(gameDB);

            // GetAllLevelsIds reads this controller directly instead of going through a generic
            // helper.
            levelDataController = new LevelDataController();
            levelDataController.Init(gameDB);
            
            levelTutorialDataController = new LevelTutorialDataController();
            levelTutorialDataController.Init(gameDB);

            playerJsonDataController = new PlayerJsonDataController();
            playerJsonDataController.Init(gameDB);

            layerDataController = new LayerDataController();
            layerDataController.Init(gameDB);

            matchConfigDataController = new MatchConfigDataController();
            matchConfigDataController.Init(gameDB);

            matchRuleDataController = new MatchRuleDataController();
            matchRuleDataController.Init(gameDB);

            powerUpDataController = new PowerUpDataController();
            powerUpDataController.Init(gameDB);

            rechargablePowerUpDataController = new RechargablePowerUpDataController();
            rechargablePowerUpDataController.Init(gameDB);

            shapeDataController = new ShapeDataController();
            shapeDataController.Init(gameDB);

            shooterDataController = new ShooterDataController();
            shooterDataController.Init(gameDB);

            shooterConfigDataController = new ShooterConfigDataController();
            shooterConfigDataController.Init(gameDB);

            stageDataController = new StageDataController();
            stageDataController.Init(gameDB);

            stageElementDataController = new StageElementDataController();
            stageElementDataController.Init(gameDB);

            tileCollectorZoneDataController = new TileCollectorZoneDataController();
            tileCollectorZoneDataController.Init(gameDB);

            tileDataController = new TileDataController();
            tileDataController.Init(gameDB);

            tileSoundConfigDataController = new TileSoundConfigDataController();
            tileSoundConfigDataController.Init(gameDB);

            shooterSoundConfigDataController = new ShooterSoundConfigDataController();
            shooterSoundConfigDataController.Init(gameDB);

            effectSoundConfigDataController = new EffectSoundConfigDataController();
            effectSoundConfigDataController.Init(gameDB);

            stageObstacleSoundConfigDataController = new StageObstacleSoundConfigDataController();
            stageObstacleSoundConfigDataController.Init(gameDB);

            powerUpSoundConfigDataController = new PowerUpSoundConfigDataController();
            powerUpSoundConfigDataController.Init(gameDB);

            winConditionDataController = new WinConditionDataController();
            winConditionDataController.Init(gameDB);

            loseConditionDataController = new LoseConditionDataController();
            loseConditionDataController.Init(gameDB);

            directionDataController = new DirectionDataController();
            directionDataController.Init(gameDB);            

            missionLevelDataController = new MissionLevelDataController();
            missionLevelDataController.Init(gameDB);

            missionStarDataController = new MissionStarDataController();
            missionStarDataController.Init(gameDB);

            popUpDataController = new PopUpDataController();
            popUpDataController.Init(gameDB);

            atlasDataController = new AtlasDataController();
            atlasDataController.Init(gameDB);

            thumbnailDataController = new ThumbnailDataController();
            thumbnailDataController.Init(gameDB);

            matchEffectDataController = new MatchEffectDataController();
            matchEffectDataController.Init(gameDB);

            multicolorTileDataController = new TileMulticolorDataController();
            multicolorTileDataController.Init(gameDB);

            tileColorPriorityDataController = new TileColorPriorityDataController();
            tileColorPriorityDataController.Init(gameDB);

            tileColorVisualConfigDataController = new TileColorVisualConfigDataController();
            tileColorVisualConfigDataController.Init(gameDB);
        }

        /// <summary>
        /// Order matters: controllers are rebuilt before OnLogicDBLoaded fires, so a subscriber
        /// that calls a logic getter inside its handler finds controllers bound to the new
        /// database.
        /// </summary>
        protected void LogicDBLoadedActions()
        {
            Debug.Log("[" + this.GetType().Name + "] Logic DB loaded.");
            initLogicDataControllers();
            
            if (OnLogicDBLoaded != null)
                OnLogicDBLoaded(this.logicDB);
        }

        /// <summary>
        /// Virtual so subclasses can extend the game load step. An override that skips the base
        /// call leaves the game controllers unbuilt and OnGameDBLoaded unraised.
        /// </summary>
        protected virtual void GameDBLoadedActions()
        {
            Debug.Log("[" + this.GetType().Name + "] Game DB loaded.");
            initGameDataControllers();
            
            // Raised only after initGameDataControllers has returned, so game getters called from
            // a handler can reach their controllers.
            if (OnGameDBLoaded != null)
                OnGameDBLoaded(this.gameDB);
        }

        #endregion

        #region Get Data Methods

        #region GAME DB FATCORY

        //Aim
        public List<AimData> GetAims()
        {
            // Returns the controller's GetValues result. When gameDB or the controller is missing,
            // it returns a new empty list and logs an error.
            return GetGameDBValues<AimData, ZalvaNex.Aim>(aimDataController);
        }

        public AimData GetAimData(string id)
        {
            // Returns the controller's result for id. When gameDB or the controller is missing, it
            // returns null and logs an error; an unknown id is not logged here.
            return GetGameData<AimData, ZalvaNex.Aim>(id, aimDataController);
        }

        //Booster
        public List<BoosterData> GetBoosters()
        {
            return this.GetGameDBValues<BoosterData, ZalvaNex.Booster>(boosterDataController);
        }

        public BoosterData GetBoosterData(string id)
        {
            return this.GetGameData<BoosterData, ZalvaNex.Booster>(id, boosterDataController);
        }
        //CameraConfig
        public List<CameraConfigData> GetCameraConfigs()
        {
            return this.GetGameDBValues<CameraConfigData, ZalvaNex.CameraConfig>(cameraConfigDataController);
        }

        public CameraConfigData GetCameraConfigData(string id)
        {
            return this.GetGameData<CameraConfigData, ZalvaNex.CameraConfig>(id, cameraConfigDataController);
        }

        //CellData
        public List<CellData> GetCellsData()
        {
            return this.GetGameDBValues<CellData, ZalvaNex.Cell>(cellDataController);
        }

        public CellData GetCellData(string id)
        {
            return this.GetGameData<CellData, ZalvaNex.Cell>(id, cellDataController);
        }

        //CharacterData
        public List<CharacterData> GetCharactersData()
        {
            return this.GetGameDBValues<CharacterData, ZalvaNex.Character>(characterDataController);
        }

        public CharacterData GetCharacterData(string id)
        {
            return this.GetGameData<CharacterData, ZalvaNex.Character>(id, characterDataController);
        }
        public List<CharacterAnimationData> GetCharactersAnimationData()
        {
            return this.GetGameDBValues<CharacterAnimationData, ZalvaNex.CharacterAnimation>(characterAnimationDataController);
        }

        public List<ContinueSetData> GetContinueSetsData()
        {
            // Row type is ZalvaNex.ContinueSets; this class has no single-item getter for continue
            // sets.
            return this.GetGameDBValues<ContinueSetData, ZalvaNex.ContinueSets>(continueSetsDataController);
        }

        public CharacterAnimationData GetCharacterAnimationData(string characterId)
        {
            // The characterId argument is passed unchanged as the row key for the animation table.
            return this.GetGameData<CharacterAnimationData, ZalvaNex.CharacterAnimation>(characterId, characterAnimationDataController);
        }

        //EffectData
        public List<EffectData> GetEffectsData()
        {
            return this.GetGameDBValues<EffectData, ZalvaNex.Effect>(effectDataController);
        }

        public EffectData GetEffectData(string id)
        {
            return this.GetGameData<EffectData, ZalvaNex.Effect>(id, effectDataController);
        }
        //CameraShakeConfig
        public CameraShakeConfigData GetCameraShakeConfigData(string id)
        {
            // This class offers only a single-item getter for camera shake configs, no list
            // getter.
            return this.GetGameData<CameraShakeConfigData, ZalvaNex.CameraShakeConfig>(id, cameraShakeConfigDataController);
        }
        //Direction
        public List<DirectionData> GetDirections()
        {
            return this.GetGameDBValues<DirectionData, ZalvaNex.Direction>(directionDataController);
        }

        public DirectionData GetDirection(string id)
        {
            // Unlike the other single getters, the method name has no Data suffix, but it uses the
            // same game helper.
            return this.GetGameData<DirectionData, ZalvaNex.Direction>(id, directionDataController);
        }

        //CellLayerConfigData
        public List<CellLayerConfigData> GetCellLayerDataConfigs()
        {
            return this.GetGameDBValues<CellLayerConfigData, ZalvaNex.CellLayerConfig>(cellLayerConfigDataController);
        }

        public CellLayerConfigData GetCellLayerConfigData(string id)
        {
            return this.GetGameData<CellLayerConfigData, ZalvaNex.CellLayerConfig>(id, cellLayerConfigDataController);
        }
        //LayerData
        public List<LayerData> GetLayersData()
        {
            return this.GetGameDBValues<LayerData, ZalvaNex.Layer>(layerDataController);
        }

        public LayerData GetLayerData(string id)
        {
            return this.GetGameData<LayerData, ZalvaNex.Layer>(id, layerDataController);
        }
        //LevelData
        public List<LevelData> GetLevelsData()
        {
            return this.GetGameDBValues<LevelData, ZalvaNex.Level>(levelDataController);
        }

        public List<LevelTutorialData> GetLevelTutoriaslData()
        {
            // Returns all level tutorial rows through the game list helper; an empty list means
            // either no rows or a missing database or controller.
            return this.GetGameDBValues<LevelTutorialData, ZalvaNex.LevelTutorial>(levelTutorialDataController);
        }

        public List<PlayerJsonData> GetPlayerJsonsData()
        {
            return this.GetGameDBValues<PlayerJsonData, ZalvaNex.PlayerJson>(playerJsonDataController);
        }

        public PlayerJsonData GetPlayerJsonData(string id)
        {
            return this.GetGameData<PlayerJsonData, ZalvaNex.PlayerJson>(id, playerJsonDataController);
        }

        public LevelTutorialData GetLevelTutorialData(string id)
        {
            return this.GetGameData<LevelTutorialData, ZalvaNex.LevelTutorial>(id, levelTutorialDataController);
        }

        public LevelData GetLevelData(string id)
        {
            return this.GetGameData<LevelData, ZalvaNex.Level>(id, levelDataController);
        }

        public List<string> GetAllLevelsIds()
        {
            // Bypasses GetDBIds. It returns null rather than an empty list when the controller is
            // missing, does not check gameDB and logs nothing.
            return levelDataController == null ? null : levelDataController.GetIds();
        }

        //MatchConfigData
        public List<MatchConfigData> GetMatchConfigs()
        {
            return this.GetGameDBValues<MatchConfigData, ZalvaNex.MatchConfig>(matchConfigDataController);
        }

        public MatchConfigData GetMatchConfigData(string id)
        {
            return this.GetGameData<MatchConfigData, ZalvaNex.MatchConfig>(id, matchConfigDataController);
        }
        //MatchRuleData
        public List<MatchRuleData> GetMatchRules()
        {
            return this.GetGameDBValues<MatchRuleData, ZalvaNex.MatchRule>(matchRuleDataController);
        }

        public MatchRuleData GetMatchRuleData(string id)
        {
            return this.GetGameData<MatchRuleData, ZalvaNex.MatchRule>(id, matchRuleDataController);
        }
        //PowerUp
        public List<PowerUpData> GetPowerUps()
        {
            return this.GetGameDBValues<PowerUpData, ZalvaNex.PowerUp>(powerUpDataController);
        }

        public PowerUpData GetPowerUpData(string id)
        {
            return this.GetGameData<PowerUpData, ZalvaNex.PowerUp>(id, powerUpDataController);
        }

        public RechargablePowerUpData GetRechargablePowerUpData(string id)
        {
            // Row type is ZalvaNex.PowerUpRechargable; this class has no list getter for
            // rechargeable power-ups.
            return this.GetGameData<RechargablePowerUpData, ZalvaNex.PowerUpRechargable>(id, rechargablePowerUpDataController);
        }
        //ShapeData
        public List<ShapeData> GetShapes()
        {
            return this.GetGameDBValues<ShapeData, ZalvaNex.Shape>(shapeDataController);
        }

        public ShapeData GetShapeData(string id)
        {
            return this.GetGameData<ShapeData, ZalvaNex.Shape>(id, shapeDataController);
        }
        //ShooterData
        public List<ShooterData> GetShooters()
        {
            return this.GetGameDBValues<ShooterData, ZalvaNex.Shooter>(shooterDataController);
        }
        public ShooterData GetShooterData(string id)
        {
            return this.GetGameData<ShooterData, ZalvaNex.Shooter>(id, shooterDataController);
        }
        //ShooterConfigData
        public List<ShooterConfig> GetShootersConfig()
        {
            // Returns ShooterConfig objects rather than a type with a Data suffix, through the
            // same list helper.
            return this.GetGameDBValues<ShooterConfig, ZalvaNex.ShooterConfig>(shooterConfigDataController);
        }

        public ShooterConfig GetShooterConfigData(string shooterId)
        {
            // The shooterId argument is used unchanged as the row id in the shooter config table.
            return this.GetGameData<ShooterConfig, ZalvaNex.ShooterConfig>(shooterId, shooterConfigDataController);
        }

        //StageData
        public List<StageData> GetStages()
        {
            return this.GetGameDBValues<StageData, ZalvaNex.Stage>(stageDataController);
        }

        public StageData GetStageData(string id)
        {
            return this.GetGameData<StageData, ZalvaNex.Stage>(id, stageDataController);
        }
        //StageElementData
        public StageElementData GetStageElementData(string id)
        {
            return this.GetGameData<StageElementData, ZalvaNex.StageElement>(id, stageElementDataController);
        }
        //TileColletorZoneData
        public TileCollectorZoneData GetTileCollectorZoneData(string id)
        {
            // Row type is ZalvaNex.StageTileCollectorZone; there is no list getter for collector
            // zones.
            return this.GetGameData<TileCollectorZoneData, ZalvaNex.StageTileCollectorZone>(id, tileCollectorZoneDataController);
        }
        //TileData
        public List<TileData> GetTiles()
        {
            return this.GetGameDBValues<TileData, ZalvaNex.Tile>(tileDataController);
        }

        public TileData GetTileData(string id)
        {
            return this.GetGameData<TileData, ZalvaNex.Tile>(id, tileDataController);
        }
        //SoundData
        public TileSoundConfigData GetTileSoundConfigData(string tileId)
        {
            // Each sound getter passes the id it receives straight through as the row key of its
            // own sound config table.
            return this.GetGameData<TileSoundConfigData, ZalvaNex.TileSoundConfig>(tileId, tileSoundConfigDataController);
        }

        public ShooterSoundConfigData GetShooterSoundConfigData(string shooterId)
        {
            return this.GetGameData<ShooterSoundConfigData, ZalvaNex.ShooterSoundConfig>(shooterId, shooterSoundConfigDataController);
        }

        public EffectSoundConfigData GetEffectSoundConfigData(string effectId)
        {
            return this.GetGameData<EffectSoundConfigData, ZalvaNex.EffectSoundConfig>(effectId, effectSoundConfigDataController);
        }

        public StageObstacleSoundConfigData GetObstacleSoundConfigData(string obstacleId)
        {
            // The obstacleId argument is the row key in the stage obstacle sound config table.
            return this.GetGameData<StageObstacleSoundConfigData, ZalvaNex.StageObstacleSoundConfig>(obstacleId, stageObstacleSoundConfigDataController);
        }

        public PowerUpSoundConfigData GetPowerUpSoundConfigData(string id)
        {
            return this.GetGameData<PowerUpSoundConfigData, ZalvaNex.PowerUpSoundConfig>(id, powerUpSoundConfigDataController);
        }

        //Win Condition
        public WinConditionData GetWinConditionData(string id)
        {
            return this.GetGameData<WinConditionData, ZalvaNex.WinCondition>(id, winConditionDataController);
        }
        //Lose Condition
        public LoseConditionData GetLoseConditionData(string id)
        {
            return this.GetGameData<LoseConditionData, ZalvaNex.LoseCondition>(id, loseConditionDataController);
        }
        //Mission
        public List<MissionLevelData> GetLevelMissionsData()
        {
            return this.GetGameDBValues<MissionLevelData, ZalvaNex.MissionLevel>(missionLevelDataController);
        }

        public MissionLevelData GetLevelMissionData(string levelId)
        {
            // The levelId argument is the row key in the mission level table.
            return this.GetGameData<MissionLevelData, ZalvaNex.MissionLevel>(levelId, missionLevelDataController);
        }

        public List<MissionStarData> GetStarMissionsData()
        {
            return this.GetGameDBValues<MissionStarData, ZalvaNex.MissionStar>(missionStarDataController);
        }

        public MissionStarData GetStarMissionData(string id)
        {
            return this.GetGameData<MissionStarData, ZalvaNex.MissionStar>(id, missionStarDataController);
        }

        public List<PopUpData> GetPopUpsData()
        {
            return this.GetGameDBValues<PopUpData, ZalvaNex.PopUp>(popUpDataController);
        }

        //PopUp
        public PopUpData GetPopUpData(string popUpId)
        {
            return this.GetGameData<PopUpData, ZalvaNex.PopUp>(popUpId, popUpDataController);
        }

        // Atlas
        public AtlasData GetAtlasData(string id)
        {
            // Atlas rows use the row type ZalvaNex.ThumbnailAtlas.
            return this.GetGameData<AtlasData, ZalvaNex.ThumbnailAtlas>(id, atlasDataController);
        }

        // Thumbnail
        public ThumbnailData GetThumbnailData(string id)
        {
            return this.GetGameData<ThumbnailData, ZalvaNex.Thumbnail>(id, thumbnailDataController);
        }

        // Match Effect
        public MatchEffectData GetMatchEffectData(string id)
        {
            return this.GetGameData<MatchEffectData, ZalvaNex.MatchEffect>(id, matchEffectDataController);
        }
        public List<MatchEffectData> GetMatchEffectsData()
        {
            return this.GetGameDBValues<MatchEffectData, ZalvaNex.MatchEffect>(matchEffectDataController);
        }

        //Multicolor 
        public List<TileMulticolorData> GetMulticolorTilesData()
        {
            return this.GetGameDBValues<TileMulticolorData, ZalvaNex.TileMulticolor>(multicolorTileDataController);
        }
        public TileMulticolorData GetMulticolorTileData(string id)
        {
            return this.GetGameData<TileMulticolorData, ZalvaNex.TileMulticolor>(id, multicolorTileDataController);
        }

        //Tile Color Priority
        public List<TileColorPriorityData> GetTileColorsPriorityData()
        {
            return this.GetGameDBValues<TileColorPriorityData, ZalvaNex.TileColorPriority>(tileColorPriorityDataController);
        }
        public TileColorPriorityData GetTileColorPriorityData(TileColor colorId)
        {
            // The text produced by colorId.ToString() is the row key, so a row is found only if
            // its id matches that text exactly.
            return this.GetGameData<TileColorPriorityData, ZalvaNex.TileColorPriority>(colorId.ToString(), tileColorPriorityDataController);
        }

        //Tile Color Visual Config
        public List<TileColorVisualConfigData> GetTileColorsVisualConfigData()
        {
            return this.GetGameDBValues<TileColorVisualConfigData, ZalvaNex.TileColorVisualConfig>(tileColorVisualConfigDataController);
        }
        public TileColorVisualConfigData GetTileColorVisualConfigData(TileColor colorId)
        {
            // Keyed by colorId.ToString() the same way as the priority lookup.
            return this.GetGameData<TileColorVisualConfigData, ZalvaNex.TileColorVisualConfig>(colorId.ToString(), tileColorVisualConfigDataController);
        }

        #endregion

        #region LOGIC DB FACTORY
        
        #region GameMode
        public GameModeData GetGameModeData(string id)
        {
            // Logic getters go through GetLogicData, which checks logicDB instead of gameDB.
            return GetLogicData<GameModeData, ZalvaNexLogic.GameMode>(id, gameModeDataController);
        }
        #endregion
        #region Phase
        public PhaseData GetPhaseData(string id)
        {
            return GetLogicData<PhaseData, ZalvaNexLogic.Phase>(id, phaseDataController);
        }
        #endregion
        #region Turn
        public TurnData GetTurnData(string id)
        {
            return GetLogicData<TurnData, ZalvaNexLogic.Turn>(id, turnDataController);
        }
        #endregion
        #region GameConfig
        public GameConfigData GetGameConfigData(string id)
        {
            return GetLogicData<GameConfigData, ZalvaNexLogic.GameConfig>(id, gameConfigDataController);
        }
        #endregion
        #region Mission
        public MissionConfigData GetMissionConfigData(string id)
        {
            return GetLogicData<MissionConfigData, ZalvaNexLogic.MissionConfig>(id, missionConfigDataController);
        }
        #endregion

        #region SpecialOffer
        public SpecialOfferConfigData GetSpecialOfferConfigData(string id)
        {
            // Row type is ZalvaNexLogic.specialOfferConfig, read through the
            // specialOfferConfigDatacontroller field.
            return GetLogicData<SpecialOfferConfigData, ZalvaNexLogic.specialOfferConfig>(id, specialOfferConfigDatacontroller);
        }
        #endregion

        #region RemoteEvent
        public RemoteEventConfigData GetRemoteEventConfigData(string id)
        {
            return GetLogicData<RemoteEventConfigData, ZalvaNexLogic.RemoteEventConfig>(id, remoteEventConfigDataController);
        }
        #endregion

        #region ThreeStarsEvent
        public ThreeStarsEventConfigData GetThreeStarsEventConfigData(string id)
        {
            // Row type is ZalvaNexLogic.ThreeStarEventConfig, while the data and controller types
            // use ThreeStars.
            return GetLogicData<ThreeStarsEventConfigData, ZalvaNexLogic.ThreeStarEventConfig>(id, threeStarsEventConfigDataController);
        }
        #endregion
        #endregion
        #endregion

        #region Generic Methods
        /// <summary>
        /// Shared single-row lookup for game tables: T is the returned data type and K the row
        /// type. The class constraint lets null stand for a failed lookup. gameDB is checked before
        /// the controller, so with gameDB null only the database error is logged, even if the
        /// controller is also null.
        /// </summary>
        protected virtual T GetGameData<T, K>(string id, DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase
        {
            // Stays null on every failure path.
            T data = null;
            if (gameDB != null)
            {
                if (dataController != null)
                {
                    // The controller decides what an unknown id yields; this helper passes its
                    // answer through unchanged.
                    data = dataController.GetData(id);
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to find dataController for " + typeof(T));
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find gameDB.");
            }
            
            return data;
        }

        /// <summary>
        /// Same flow as GetGameData but gated on logicDB; every logic getter in this class goes
        /// through here.
        /// </summary>
        protected virtual T GetLogicData<T, K>(string id, DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase
        {
            T data = null;
            if (logicDB != null)
            {
                if (dataController != null)
                {
                    data = dataController.GetData(id);
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to find dataController for " + typeof(T));
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find logicDB.");
            }

            return data;
        }

        /// <summary>
        /// List counterpart of GetGameData. The result starts as a new empty list, so a missing
        /// database or controller gives an empty list rather than null.
        /// </summary>
        protected virtual List<T> GetGameDBValues<T, K>(DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase
        {
            List<T> values = new List<T>();
            if (gameDB != null)
            {
                if (dataController != null)
                {
                    // Replaces the empty list with the controller's own returned list, which is
                    // handed back as is.
                    values = dataController.GetValues();
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to find dataController for " + typeof(T));
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find gameDB.");
            }

            return values;
        }

        /// <summary>
        /// Logic counterpart of GetGameDBValues, gated on logicDB and returning a new empty list on
        /// failure.
        /// </summary>
        protected virtual List<T> GetLogicDBValues<T, K>(DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase
        {
            List<T> values = new List<T>();
            if (logicDB != null)
            {
                if (dataController != null)
                {
                    values = dataController.GetValues();
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to find dataController for " + typeof(T));
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find logicDB.");
            }

            return values;
        }

        /// <summary>
        /// Works on a Priravex.Common.Data.DataBase instead of a controller and checks neither
        /// database field. Unlike the other helpers it warns rather than logs an error.
        /// </summary>
        protected virtual T GetDBData<T>(string id, Priravex.Common.Data.DataBase<T> database) where T : Priravex.Common.Data.DBData
        {
            T data = null;
            if (database != null)
            {
                data = database.GetValue(id);
            }
            // Also reached when database is null, since data is still null then, so one warning
            // covers both a missing database and a missing id.
            if (data == null)
            {
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to get DBData: " + id);
            }
            return data;
        }

        /// <summary>
        /// Id-list counterpart of GetGameDBValues. It is gated on gameDB whichever controller is
        /// passed, and returns a new empty list with an error logged on failure.
        /// </summary>
        protected virtual List<string> GetDBIds<T, K>(DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase
        {
            List<string> ids = new List<string>();
            if (gameDB != null)
            {
                if (dataController != null)
                {
                    // Returns the controller's id list as is.
                    ids = dataController.GetIds();
                }
                else
                {
                    Debug.LogError("[" + this.GetType().Name + "] Unable to find dataController for " + typeof(T));
                }
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find gameDB.");
            }

            return ids;
        }
        #endregion
    }
}
