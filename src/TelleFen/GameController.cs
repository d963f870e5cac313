/*
 * Drives an Entitas game loop from a Unity MonoBehaviour over the shared Contexts.sharedInstance.
 * StartGame, RestartGame and NextLevel all go through startActions, which creates the services,
 * writes the game config into the gameState context, builds (or reactivates) a per-frame system
 * tree and a fixed-step tree, initializes both, activates scene GameObjecEntity objects and
 * finally posts a game mode start command. While the isStarted/isFinished flags say the game is
 * running, Update and FixedUpdate execute and clean up the two trees. FinishGame tears the trees
 * down. Clean destroys the game entities that canBeRestarted allows and keeps the rest, while
 * CleanAll destroys every entity and resets the contexts. SwtichScene arms isLoading, so the next
 * popup shown by the loading UI finishes the game and runs CleanAll.
 */
using UnityEngine;
using Entitas;
using System;
using Priravex.Common;

namespace TelleFen
{
    /// <summary>
    /// Nearly every step is a protected virtual hook, so a subclass can swap or extend one feature.
    /// The order in which setupSystems adds the features stays fixed, and that order is the
    /// per-frame execution order.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        /// <summary>
        /// Game mode ids returned by getGameModeName and handed to startGameMode as the id of the
        /// start command.
        /// </summary>
        public const string DEFAULT_GAMEPLAY_GAMEMODE = "GameplayDefault";
        public const string MULTIBOARD_GAMEPLAY_GAMEMODE = "MultiBoard";

        public static Action OnRestarted;

        public static Action OnChangeLevel;
        
        public bool isInitialized { get; protected set; }

        /// <summary>
        /// With isFinished below, the two flags give three states: idle (false, false), running
        /// (true, false) and finished (false, true). StartGame only leaves idle, FinishGame only
        /// leaves running, and RestartGame and NextLevel force running from any state.
        /// </summary>
        public bool isStarted { get; protected set; }

        public bool isFinished { get; protected set; }

        /// <summary>
        /// Per-frame Entitas tree, ticked from Update. It is built on the first start and reused
        /// afterwards, so the get*Feature hooks are only consulted once per controller.
        /// </summary>
        protected Systems _systems;
        /// <summary>
        /// Fixed-step tree ticked from FixedUpdate. Like _systems, it is built once and reused.
        /// </summary>
        protected Systems _fixedSystems;
        /// <summary>
        /// Created lazily by initializeServices and kept for the controller's lifetime. The
        /// services registration feature is built from this instance.
        /// </summary>
        protected Services _services;

        /// <summary>
        /// Set by SwtichScene and consumed by the popup handler, which finishes and fully cleans
        /// the game only while this flag is set.
        /// </summary>
        protected bool isLoading;

        /// <summary>
        /// Picks the game mode id that getGameModeName returns on every start.
        /// </summary>
        public bool isMultiBoardGameMode = false;

        /// <summary>
        /// When true, the _gameConfigData assigned in the inspector is kept even if the config
        /// manager finds a config under gameConfigId.
        /// </summary>
        public bool useManualConfig = false;
        /// <summary>
        /// Passed to CreateGameConfig on every start. setupGame overwrites it with the manager's
        /// config unless useManualConfig is set. If the manager returns null and nothing is
        /// assigned here, null is passed on.
        /// </summary>
        public GameConfigData _gameConfigData = null;
        public string gameConfigId = "default";
        /// <summary>
        /// Subscribes the loading-popup handler. The matching unsubscribe is in OnDestroy.
        /// </summary>
        protected virtual void OnEnable()
        {
            Priravex.Common.UI.UIPopUpController.OnShowed += LoadingUIPopUpController_OnShowed;
        }

        protected virtual void Update()
        {
            // The guard keeps Update away from _systems before the first start, when the tree is
            // still null, and after FinishGame. Execute runs before Cleanup, so cleanup systems
            // see this frame's results.
            if (isStarted && !isFinished)
            {
                _systems.Execute();
                _systems.Cleanup();
            }
        }

        protected virtual void FixedUpdate()
        {
            // Same gating as Update, but on Unity's fixed physics step, driving the collision and
            // physics tree.
            if (isStarted && !isFinished)
            {
                _fixedSystems.Execute();
                _fixedSystems.Cleanup();
            }
        }

        protected virtual void OnDestroy()
        {
            // Unsubscribes from the popup event and finishes a running game so both trees get
            // TearDown. Entities are not cleaned here.
            Priravex.Common.UI.UIPopUpController.OnShowed -= LoadingUIPopUpController_OnShowed;
            FinishGame();
        }

        /*
		 *  GAME CONTROL
		 */
        
        public virtual void Init()
        {
            // Only resets the flags to idle, which lets StartGame run again after a FinishGame.
            // Systems, services and entities are left untouched.
            isStarted = false;
            isFinished = false;
        }

        public virtual void StartGame()
        {
            // Runs only from the idle state. Example: after FinishGame the flags are (false,
            // true), so StartGame does nothing until Init, RestartGame or NextLevel changes them.
            if (!isStarted && !isFinished)
            {
                isFinished = false;
                isStarted = true;
                startActions();
            }
        }

        public virtual void FinishGame()
        {
            // Acts only while running, so a second call, or a call before any start, does nothing.
            // It is called from OnDestroy and from the popup handler.
            if (isStarted && !isFinished)
            {
                isStarted = false;
                isFinished = true;

                finishActions();
            }
        }

        public virtual void RestartGame()
        {
            // No state check here: the game is marked running first, then rebuilt through
            // restartAcions. Neither Clean nor FinishGame is called, so any entity cleanup has to
            // happen before this.
            isFinished = false;
            isStarted = true;

            restartAcions();
        }

        public virtual void NextLevel()
        {

            // Like RestartGame, but it rebuilds through nextLevelActions, which does not set the
            // gameState restart flags.
            isFinished = false;
            isStarted = true;

            nextLevelActions();
        }

        public virtual void SwtichScene(int sceneToGo){
            // The flag is set before the loading manager is asked to switch. The popup shown
            // during loading then triggers FinishGame and CleanAll through
            // LoadingUIPopUpController_OnShowed. The false argument is passed through as is.
            isLoading = true;
            LoadingManagerImpl.instance.SwitchScene(sceneToGo, false);
        }        

        protected virtual void startActions()
        {
            // The order matters. Services come first because the registration feature is built
            // from _services. The config entity is created before Initialize, so initialize
            // systems run with it already present. Both trees exist before initSystems. The game
            // mode start command is created last, so it is waiting for the next Execute.
            Contexts contexts = Contexts.sharedInstance;
            initializeServices(contexts);
            setupGame(contexts);
            setupSystems(contexts);
            setupFixedSystems(contexts);
            initSystems(contexts);
            activateGameObjectEntities();
            startGameMode(getGameModeName());
        }

        protected virtual void restartAcions()
        {
            Contexts contexts = Contexts.sharedInstance;
            
            // Both gameState changes are made before startActions, so the systems that get
            // initialized and executed afterwards see a restart in progress. Nothing in this class
            // clears isRestarting again.
            contexts.gameState.isRestarting = true;
            // False is passed to ChangeInputState on the shared gameState context before the
            // rebuild.
            contexts.gameState.ChangeInputState(false);

            startActions();

        }

        protected virtual void nextLevelActions()
        {
            // Identical to a fresh start: the trees are reactivated, initialized again and a new
            // game mode command is posted.
            startActions();
        }

        protected virtual void finishActions()
        {

            // The trees are torn down but kept, so a later start only reactivates them in
            // setupSystems and setupFixedSystems. The null checks cover a tree that was never
            // built.
            if (_systems != null)
            {
                _systems.TearDown();
            }
            if (_fixedSystems != null)
            {
                _fixedSystems.TearDown();
            }

        }

        protected virtual void setupGame(Contexts contexts)
        {
            
            // The manager is queried even when useManualConfig is set. Example: with gameConfigId
            // "default" and a config found, useManualConfig false replaces _gameConfigData with
            // the found config, while useManualConfig true keeps the inspector value.
            GameConfigData gameConfigData = GameConfigManagerImpl.instance.GetGameConfigData(gameConfigId);
            if (gameConfigData != null && !useManualConfig)
            {
                _gameConfigData = gameConfigData;
            }

            contexts.gameState.CreateGameConfig(_gameConfigData);
        }

        protected virtual Feature getServicesRegistrationFeature(Contexts contexts)
        {
            // Requires _services to be non-null, which initializeServices guarantees earlier in
            // startActions. Analytics registration uses the analytics service taken from that same
            // instance.
            ServicesRegistrationFeature servicesRegistrationFeature = new ServicesRegistrationFeature(contexts, _services, "ServicesSystems");
            servicesRegistrationFeature.Add(new Priravex.BSM.RegisterAnalyticsServiceSystem(contexts, _services.Analytics));
            return servicesRegistrationFeature;
        }

        protected virtual Feature getTickFeature(Contexts contexts)
        {
            // First feature after service registration, so time is updated before any game logic
            // runs in the frame.
            Feature tickFeature = new Feature("TickSystems");
            tickFeature.Add(new TickUpdateSystem(contexts));
            return tickFeature;
        }

        protected virtual Feature getGameModeFeature(Contexts contexts)
        {
            return new GameModeFeature(contexts, "GameModeSystems");
        }

        protected virtual Feature getTurnFeature(Contexts contexts)
        {
            return new TurnFeature(contexts, "TurnSystems");
        }

        protected virtual Feature getPhaseFeature(Contexts contexts)
        {
            // Child phase features run in this order: setup, core, multi-board. The multi-board
            // phases are added whatever isMultiBoardGameMode says.
            Feature phaseFeature = new PhaseFeature(contexts, "PhaseSystems");
            phaseFeature.Add(getSetupPhasesFeature(contexts));
            phaseFeature.Add(getCorePhasesFeature(contexts));
            phaseFeature.Add(getMultiBoardPhasesFeature(contexts));
            return phaseFeature;
        }

        protected virtual Feature getSetupPhasesFeature(Contexts contexts)
        {
            return new SetupPhaseFeature(contexts, "SetupPhaseSystems");
        }

        protected virtual Feature getCorePhasesFeature(Contexts contexts)
        {
            return new CorePhaseFeature(contexts, "CorePhaseSystems");
        }

        protected virtual Feature getMultiBoardPhasesFeature(Contexts contexts)
        {
            return new MultiBoardPhaseFeature(contexts, "MultiBoardSystems");
        }

        protected virtual Feature getInputFeature(Contexts contexts)
        {
            return new InputFeature(contexts, "InputSystems");
        }

        protected virtual Feature getViewFeature(Contexts contexts)
        {
            return new ViewFeature(contexts, "ViewSystems");
        }

        protected virtual Feature getPhysicsFeature(Contexts contexts)
        {
            return new PhysicsFeature(contexts, "PhysicsSystems");
        }

        protected virtual Feature getAnimationFeature(Contexts contexts)
        {
            return new AnimationFeature(contexts, "AnimationSystems");
        }

        protected virtual Feature getEffectFeature(Contexts contexts)
        {
            // Entitas runs a feature's children in the order they are added, so within one frame
            // an effect can be started, activated, updated and finished in sequence.
            Feature feature = new Feature("EffectSystems");
            feature.Add(new StartEffectSystem(contexts));
            feature.Add(new ActivateEffectSystem(contexts));
            feature.Add(new UpdateEffectSystem(contexts));
            feature.Add(new FinishEffectSystem(contexts));
            return feature;
        }

        protected virtual Feature getLevelFeature(Contexts contexts)
        {
            return new LevelFeature(contexts, "LevelSystems");
        }

        protected virtual Feature getGameInitFeature(Contexts contexts)
        {
            return new GameInitFeature(contexts, "GameInitSystems");
        }

        protected virtual Feature getSpawnFeature(Contexts contexts)
        {
            Feature spawnFeature = new Feature("SpawnSystems");
            spawnFeature.Add(new GroupSpawnSystem(contexts));

            return spawnFeature;
        }

        protected virtual Feature getMatchFeature(Contexts contexts)
        {
            // Special and mimetic tile match actions and delayed match starts come first. Then
            // come the matches finder and match rules, then the tile match, then the
            // per-special-tile match systems. Cleaning of matches, detection and consumption of
            // isolated islands, and party time follow. Later systems can pick up entities changed
            // by earlier ones in the same frame.
            Feature matchFeature = new Feature("MatchSystems");
            matchFeature.Add(new SpecialTilesMatchActionsSystem(contexts));
            matchFeature.Add(new MimeticTileMatchActionsSystem(contexts));
            matchFeature.Add(new MimeticV2TileNearbyMatchedSystem(contexts));
            matchFeature.Add(new MimeticV2TileMatchActionsSystem(contexts));
            matchFeature.Add(new StartDelayedMatchSystem(contexts));

            // The finder and the island, special and nearby rules run before TileMatchSystem, so
            // matching acts on this frame's found matches.
            matchFeature.Add(new MatchesFinderSystem(contexts));
            matchFeature.Add(new IslandMatchRuleSystem(contexts));
            matchFeature.Add(new SpecialMatchRuleSystem(contexts));
            matchFeature.Add(new NearbyMatchesFinderSystem(contexts));
            matchFeature.Add(new TileIsolatedMatchedSystem(contexts));

            matchFeature.Add(new TileMatchSystem(contexts));
            matchFeature.Add(new TileMatchActionsSystem(contexts));
            matchFeature.Add(new TileNearbyMatchDamageSystem(contexts));

            matchFeature.Add(new ExplosiveTileMatchSystem(contexts));
            matchFeature.Add(new ButterflyTileMatchSystem(contexts));

            matchFeature.Add(new MoreLessTileMatchSystem(contexts));
            matchFeature.Add(new DestroySameColorTileMatchSystem(contexts));
            matchFeature.Add(new DestroyVerticalLineTileMatchSystem(contexts));
            matchFeature.Add(new DestroyDirectionalLineTileMatchSystem(contexts));
            matchFeature.Add(new DestroyLineTileMatchSystem(contexts));

            matchFeature.Add(new AddMovesTileMatchSystem(contexts));
            matchFeature.Add(new AddMovesSystem(contexts));

            matchFeature.Add(new MulticolorTileMatchSystem(contexts));
            matchFeature.Add(new ChangeTileMatchSystem(contexts));

            // The matches finder is cleaned after all match consumers above have run.
            matchFeature.Add(new CleanMatchesFinderSystem(contexts));

            // Detection comes before consumption, so islands found this frame are consumed in the
            // same frame.
            matchFeature.Add(new IsolatedIslandFinderSystem(contexts));
            matchFeature.Add(new ConsumeIsolatedIslandSystem(contexts));

            matchFeature.Add(new CleanNonAttachableCellsSystem(contexts));
            matchFeature.Add(new PartyTimeMatchAllTilesSystem(contexts));

            return matchFeature;
        }

        protected virtual Feature getShooterFeature(Contexts contexts)
        {
            // Inventory is checked and filled, tiles are added, changed and removed, aiming and
            // aim helpers are handled, and the path is created and checked. Shooting comes last,
            // after pending tiles are prepared and the impulse is applied.
            Feature shooterFeature = new Feature("ShooterFeature");
            shooterFeature.Add(new CheckShooterInventorySystem(contexts));
            shooterFeature.Add(new ShooterFillInventorySystem(contexts));
            shooterFeature.Add(new ShooterAddTileSystem(contexts));
            shooterFeature.Add(new ShooterChangeTileSystem(contexts));
            shooterFeature.Add(new ShooterRemoveTileSystem(contexts));
            shooterFeature.Add(new ShooterAimSystem(contexts));
            shooterFeature.Add(new ShooterAimCancelSystem(contexts));
            shooterFeature.Add(new AimHelperCreateSystem(contexts));
            shooterFeature.Add(new AimHelperUpdateSystem(contexts));
            shooterFeature.Add(new ShooterCreatePathSystem(contexts));
            shooterFeature.Add(new ShooterCheckPathSystem(contexts));
            shooterFeature.Add(new ShooterPreparePendingShooterTilesSystem(contexts));
            shooterFeature.Add(new ShootPartyTimeTilesDelaySystem(contexts));
            shooterFeature.Add(new ApplyImpulseSystem(contexts));
            shooterFeature.Add(new ShooterShootSystem(contexts));

            return shooterFeature;
        }

        protected virtual Feature getTileFeature(Contexts contexts)
        {
            // Groups in order: tile state changes, path following and arrival, damage, collection,
            // collision and create/attach/detach, destruction with stage initialization, and
            // finally lifetime-based destruction.
            Feature tileFeature = new Feature("TileFeature");
            tileFeature.Add(new ChangeDirectionalTileDirectionSystem(contexts));
            tileFeature.Add(new ChangeTileMoreLessAmountSystem(contexts));
            tileFeature.Add(new TileChangeColorSpecialActionSystem(contexts));

            tileFeature.Add(new TileFollowPathSystem(contexts));
            tileFeature.Add(new TileTargetReachedSystem(contexts));
            tileFeature.Add(new TileMoveFinishSystem(contexts));
            tileFeature.Add(new TileFollowPathFinishSystem(contexts));

            //DAMAGE
            tileFeature.Add(new TileMatchDamageSystem(contexts));
            tileFeature.Add(new TileNearbyMatchDamageSystem(contexts));
            tileFeature.Add(new TileButterflyMatchDamageSystem(contexts));


            //COLLECT
            tileFeature.Add(new TileCollectorSystem(contexts));
            tileFeature.Add(new TileCollectSystem(contexts));

            tileFeature.Add(new TileCollisionSystem(contexts));
            tileFeature.Add(new TileCreateSystem(contexts));
            tileFeature.Add(new TileAttachSystem(contexts));
            tileFeature.Add(new TileShowPopulatingEffectSystem(contexts));
            tileFeature.Add(new TileDetachSystem(contexts));

            //Destroy
            tileFeature.Add(new TileDestroySystem(contexts));
            tileFeature.Add(new TileStageInitializeSystem(contexts));

            //Lifetime
            tileFeature.Add(new DestroyLifeTimeTileSystem(contexts));


            return tileFeature;
        }

        protected virtual Feature getLayerFeature(Contexts contexts)
        {
            // Layers are created and activated before their counters and states change. The
            // per-type layer match reactions follow, and DestroyLayerSystem comes last so it runs
            // after every reaction this frame.
            Feature layerFeature = new Feature("LayerFeature");
            layerFeature.Add(new LayerCreateSystem(contexts));
            layerFeature.Add(new LayerActivateSystem(contexts));
            layerFeature.Add(new ChangeLayerCountDownAmountSystem(contexts));
            layerFeature.Add(new ChangeLayerGolemStateSystem(contexts));

            layerFeature.Add(new HiddenLayerMatchSystem(contexts));
            layerFeature.Add(new GolemLayerMatchSystem(contexts));
            layerFeature.Add(new HookLayerMatchSystem(contexts));
            layerFeature.Add(new BlockerLayerMatchSystem(contexts));
            layerFeature.Add(new MovesCountDownLayerMatchSystem(contexts));

            layerFeature.Add(new DestroyLayerSystem(contexts));

            return layerFeature;
        }

        protected virtual Feature getBoosterFeature(Contexts contexts)
        {
            // Each booster type adds a show system followed by its apply-actions system.
            Feature boosterFeature = new Feature("BoosterFeature");
            boosterFeature.Add(new ShowButterflyBoosterSystem(contexts));
            boosterFeature.Add(new ApplyButterflyBoosterActionsSystem(contexts));

            boosterFeature.Add(new ShowExplosiveBoosterSystem(contexts));
            boosterFeature.Add(new ApplyExplosiveBoosterActionsSystem(contexts));


            boosterFeature.Add(new ShowMovesBoosterSystem(contexts));
            boosterFeature.Add(new ApplyMovesBoosterActionsSystem(contexts));

            return boosterFeature;
        }

        protected virtual Feature getPowerUpFeature(Contexts contexts)
        {
            // Activation, cancellation and collection come before the aim helper generate, show
            // and clean-up steps, with attachment last.
            Feature powerUpFeature = new Feature("PowerUpFeature");
            powerUpFeature.Add(new ActivatePowerUpSystem(contexts));
            powerUpFeature.Add(new CancelPowerUpSystem(contexts));
            powerUpFeature.Add(new CollectPowerUpSystem(contexts));
            powerUpFeature.Add(new GeneratePowerUpAimHelperSystem(contexts));
            powerUpFeature.Add(new ShowPowerUpAimHelperSystem(contexts));
            powerUpFeature.Add(new CleanUpPowerUpAimHelperSystem(contexts));
            powerUpFeature.Add(new PowerUpAttachedSystem(contexts));


            return powerUpFeature;
        }

        protected virtual Feature getDamageFeature(Contexts contexts)
        {
            // TileDamageSystem runs before DamageSystem, which runs before TileDamagedSystem, so
            // damage passes through these three stages in that order within a frame.
            Feature damageFeature = new Feature("DamageFeature");
            damageFeature.Add(new TileDamageSystem(contexts));
            damageFeature.Add(new DamageSystem(contexts));
            damageFeature.Add(new TileDamagedSystem(contexts));
            damageFeature.Add(new MulticolorTileMatchDamageSystem(contexts));

            return damageFeature;
        }

        protected virtual Feature getConditionFeature(Contexts contexts)
        {
            // Conditions are created and activated, then updated per win condition type. Lose
            // updates follow, then win complete/finish/deactivate and lose finish.
            // RemoveMovesSystem is last in this feature.
            Feature conditionsFeature = new Feature("ConditionFeature");
            conditionsFeature.Add(new WinConditionCreateSystem(contexts));
            conditionsFeature.Add(new WinConditionActivateSystem(contexts));

            conditionsFeature.Add(new LoseConditionCreateSystem(contexts));
            conditionsFeature.Add(new LoseConditionActivateSystem(contexts));

            conditionsFeature.Add(new DestroyTilesWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new CollectTilesWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new MatchTilesWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new ClearTopColumnsWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new ClearTopColumnWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new ListenTriggerWinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new CleanBoardWinConditionUpdateSystem(contexts));

            conditionsFeature.Add(new LoseConditionUpdateSystem(contexts));
            conditionsFeature.Add(new MovesLoseConditionUpdateSystem(contexts));

            conditionsFeature.Add(new LoseConditionCompleteSystem(contexts));

            conditionsFeature.Add(new WinConditionUpdateSystem(contexts));
            conditionsFeature.Add(new WinConditionCompleteSystem(contexts));
            conditionsFeature.Add(new WinConditionFinishSystem(contexts));
            conditionsFeature.Add(new WinConditionDeactivateSystem(contexts));

            conditionsFeature.Add(new LoseConditionCompleteSystem(contexts));
            conditionsFeature.Add(new LoseConditionFinishSystem(contexts));

            conditionsFeature.Add(new RemoveMovesSystem(contexts));

            return conditionsFeature;
        }

        protected virtual Feature getConditionEffectFeature(Contexts contexts)
        {
            Feature conditionEffectsFeature = new Feature("ConditionEffectFeature");
            conditionEffectsFeature.Add(new ConditionCompletedEffectSystem(contexts));
            return conditionEffectsFeature;
        }

        protected virtual Feature getStateFeature(Contexts contexts)
        {
            // Collider, collidable, delay and lifetime state systems. This feature runs after
            // conditions and before positions in the frame tree.
            Feature stateFeature = new Feature("StateFeature");
            stateFeature.Add(new AddColliderSystem(contexts));
            stateFeature.Add(new CollidableSystem(contexts));
            stateFeature.Add(new DelaySystem(contexts));
            stateFeature.Add(new LifeTimeSystem(contexts));

            return stateFeature;
        }

        protected virtual Feature getPositionFeature(Contexts contexts)
        {
            // Movement and acceleration run first, then board and entity position updates and
            // target arrival. Look-at and scale values are set last.
            var positionFeature = new Feature("PositionSystems");
            positionFeature.Add(new TileMoveToBoardPositionSystem(contexts));
            positionFeature.Add(new TileMoveToPositionSystem(contexts));
            positionFeature.Add(new MoveSystem(contexts));
            positionFeature.Add(new AccelerateSystem(contexts));
            positionFeature.Add(new BoardPositionSystem(contexts));
            positionFeature.Add(new UpdatePositionSystem(contexts));
            positionFeature.Add(new EntityPositionUpdateSystem(contexts));
            positionFeature.Add(new ReachTargetSystem(contexts));

            //SET VALUES
            positionFeature.Add(new LookAtUpdateSystem(contexts));
            positionFeature.Add(new ScaleUpdateSystem(contexts));

            return positionFeature;
        }

        protected virtual Feature getCameraFeature(Contexts contexts)
        {
            // Camera movement, then arrival, then move finish, then shake.
            Feature cameraFeature = new Feature("CameraSystem");
            cameraFeature.Add(new CameraMoveSystem(contexts));
            cameraFeature.Add(new CameraTargetReachedSystem(contexts));
            cameraFeature.Add(new CameraMoveFinishSystem(contexts));
            cameraFeature.Add(new CameraShakeSystem(contexts));
            return cameraFeature;
        }

        protected virtual Feature getScoreFeature(Contexts contexts)
        {
            // Each per-event score system runs before AddScoreSystem, which is added last.
            Feature scoreFeature = new Feature("ScoreSystem");
            scoreFeature.Add(new TileMatchedScoreSystem(contexts));
            scoreFeature.Add(new TileCollectedScoreSystem(contexts));
            scoreFeature.Add(new TileDestroyedScoreSystem(contexts));
            scoreFeature.Add(new PowerUpUsedScoreSystem(contexts));
            scoreFeature.Add(new MatchConsumedScoreSystem(contexts));
            scoreFeature.Add(new IsolatedIslandConsumedScoreSystem(contexts));
            scoreFeature.Add(new WinConditionCompletedScoreSystem(contexts));
            scoreFeature.Add(new LevelCompletedScoreSystem(contexts));
            scoreFeature.Add(new AddScoreSystem(contexts));
            return scoreFeature;
        }

        protected virtual Feature getTileEffectFeature(Contexts contexts)
        {

            // Visual effects for attach, collect, damage, detach, destroy and match events on
            // tiles.
            Feature tileEffectFeature = new Feature("TileEffectFeature");
            tileEffectFeature.Add(new TileAttachedEffectSystem(contexts));
            tileEffectFeature.Add(new TileCollectedEffectSystem(contexts));
            tileEffectFeature.Add(new TileDamagedEffectSystem(contexts));
            tileEffectFeature.Add(new TileDetachedEffectSystem(contexts));
            tileEffectFeature.Add(new TileDestroyedEffectSystem(contexts));
            tileEffectFeature.Add(new TileMatchedEffectSystem(contexts));
            return tileEffectFeature;
        }

        protected virtual Feature getBoardFeature(Contexts contexts)
        {
            // Board systems run after the match and shooter features in the frame tree.
            return new BoardFeature(contexts, "BoardFeature");
        }

        protected virtual Feature getBoardSwitchFeature(Contexts contexts)
        {
            // Runs directly after the board feature.
            return new BoardSwitchFeature(contexts, "BoardSwitchFeature");
        }

        protected virtual Feature getCellFeature(Contexts contexts)
        {
            // Runs after spawning and before the tile feature.
            return new CellFeature(contexts, "CellFeature");
        }

        protected virtual Feature getAIFeature(Contexts contexts)
        {
            // Holds a single AI system, for cleaning cells.
            Feature aIFeature = new Feature("AISystems");

            //AI
            aIFeature.Add(new AICleanCellsSystem(contexts));

            return aIFeature;
        }

        protected virtual Feature getMatchEffectFeature(Contexts contexts)
        {
            // Runs after power-ups and before the damage feature.
            Feature matchEffectFeature = new Feature("MatchEffectSystems");

            matchEffectFeature.Add(new MatchEffectsSystem(contexts));

            return matchEffectFeature;
        }

        protected virtual Feature getSoundFeature(Contexts contexts)
        {
            // Sounds for effect play and finish, then power-up, shooter, tile and stage obstacle
            // events.
            Feature soundFeature = new Feature("SoundFeature");
            soundFeature.Add(new EffectPlayedSoundSystem(contexts));
            soundFeature.Add(new EffectFinishedSoundSystem(contexts));


            // SOUNDS
            soundFeature.Add(new PowerUpActivatedSoundSystem(contexts));
            soundFeature.Add(new PowerUpCancelledSoundSystem(contexts));

            soundFeature.Add(new ShooterShootSoundSystem(contexts));
            soundFeature.Add(new ShooterSwapTileSoundSystem(contexts));

            soundFeature.Add(new TileCollisionSoundSystem(contexts));
            soundFeature.Add(new TileAttachedSoundSystem(contexts));
            soundFeature.Add(new TileMatchedSoundSystem(contexts));
            soundFeature.Add(new TileDamagedSoundSystem(contexts));
            soundFeature.Add(new TileDetachedSoundSystem(contexts));
            soundFeature.Add(new StageObstacleHitSoundSystem(contexts));
            soundFeature.Add(new TileDestroyedSoundSystem(contexts));

            return soundFeature;
        }

        protected virtual Feature getEventsFeature(Contexts contexts)
        {
            // Input, gameState and game event systems. They are placed just before destruction, so
            // listeners see the changes made earlier in the same frame.
            Feature eventsFeature = new Feature("EventsFeature");

            eventsFeature.Add(new InputEventSystems(contexts));
            eventsFeature.Add(new GameStateEventSystems(contexts));

            eventsFeature.Add(new GameEventSystems(contexts));

            return eventsFeature;
        }

        protected virtual Feature getDestroyFeature(Contexts contexts)
        {
            Feature destroyFeature = new Feature("DestroySystems");

            // Last feature of the frame tree. Views are removed before entities are destroyed, and
            // consumed commands are handled after both.
            destroyFeature.Add(new RemoveViewSystem(contexts));
            destroyFeature.Add(new DestroySystem(contexts));
            destroyFeature.Add(new CommandConsumedSystem(contexts));

            return destroyFeature;
        }

        protected virtual void setupSystems(Contexts contexts)
        {
            // The additions below define the per-frame execution order, so a new feature must be
            // added after whatever produces the data it reads. On later starts the tree is reused
            // and only its reactive systems are reactivated. They were deactivated by Clean or
            // CleanAll, and TearDown alone does not deactivate them.
            if (_systems == null)
            {
                _systems = new Systems();

                //SERVICE REGISTRATION
                _systems.Add(getServicesRegistrationFeature(contexts));

                //TIMING
                _systems.Add(getTickFeature(contexts));

                //GAME MODES
                _systems.Add(getGameModeFeature(contexts));

                // TURN PHASES
                _systems.Add(getTurnFeature(contexts));

                // TURN PHASES
                _systems.Add(getPhaseFeature(contexts));

                // INPUT
                _systems.Add(getInputFeature(contexts));

                // VIEW
                _systems.Add(getViewFeature(contexts));

                // ANIMATION 
                _systems.Add(getAnimationFeature(contexts));

                // EFFECTS 
                _systems.Add(getEffectFeature(contexts));

                // LEVEL
                _systems.Add(getLevelFeature(contexts));
                _systems.Add(getGameInitFeature(contexts));

                // TURN ACTIONS
                _systems.Add(getMatchFeature(contexts));
                _systems.Add(getShooterFeature(contexts));

                _systems.Add(getBoardFeature(contexts));
                _systems.Add(getBoardSwitchFeature(contexts));

                _systems.Add(getSpawnFeature(contexts));

                _systems.Add(getCellFeature(contexts));
                _systems.Add(getTileFeature(contexts));
                _systems.Add(getLayerFeature(contexts));

                _systems.Add(getBoosterFeature(contexts));
                _systems.Add(getPowerUpFeature(contexts));

                _systems.Add(getMatchEffectFeature(contexts));

                _systems.Add(getDamageFeature(contexts));

                _systems.Add(getConditionFeature(contexts));
                _systems.Add(getConditionEffectFeature(contexts));

                _systems.Add(getStateFeature(contexts));
                _systems.Add(getPositionFeature(contexts));


                _systems.Add(getCameraFeature(contexts));

                _systems.Add(getScoreFeature(contexts));

                _systems.Add(getTileEffectFeature(contexts));

                _systems.Add(getAIFeature(contexts));

                //SOUND
                _systems.Add(getSoundFeature(contexts));

                //EVENTS and DESTROY
                _systems.Add(getEventsFeature(contexts));
                _systems.Add(getDestroyFeature(contexts));
            }
            else
            {
                _systems.ActivateReactiveSystems();
            }
        }

        protected virtual void setupFixedSystems(Contexts contexts)
        {
            // Built once with fixed tick, then collisions, then physics. Later starts only
            // reactivate its reactive systems.
            if (_fixedSystems == null)
            {
                _fixedSystems = new Systems();

                //TIMING
                Feature tickFixedFeature = new Feature("FixedTick");
                tickFixedFeature.Add(new FixedTickUpdateSystem(contexts));

                //Colliders
                Feature collisionFeature = new Feature("CollisionSystems");
                collisionFeature.Add(new CollisionProcessSystem(contexts));


                _fixedSystems.Add(tickFixedFeature);

                _fixedSystems.Add(collisionFeature);

                _fixedSystems.Add(getPhysicsFeature(contexts));

            }
            else
            {
                _fixedSystems.ActivateReactiveSystems();
            }
        }

        protected virtual void initSystems(Contexts contexts)
        {
            // Called on every start, restart and next level, so initialize systems in both trees
            // run again each time.
            if (_systems != null)
            {
                _systems.Initialize();
            }

            if (_fixedSystems != null)
            {
                _fixedSystems.Initialize();
            }


        }

        protected virtual void startGameMode(string gameModeId)
        {
            // Only creates a command entity in the gameState context. The game mode is started by
            // whichever systems handle that command on a later Execute.
            Contexts.sharedInstance.gameState.CreateGameModeStartCommand(gameModeId);
        }

        public virtual void Clean()
        {
            // The fixed tree is stopped first here, the reverse of CleanAll. Deactivating and
            // clearing the reactive systems stops them from collecting the entity changes made by
            // the destruction below.
            if (_fixedSystems != null)
            {
                _fixedSystems.DeactivateReactiveSystems();
                _fixedSystems.ClearReactiveSystems();
                _fixedSystems.TearDown();
            }

            if (_systems != null)
            {
                _systems.DeactivateReactiveSystems();
                _systems.ClearReactiveSystems();
                _systems.TearDown();
            }


            // Only entities allowed by canBeRestarted are destroyed. The others stay in the game
            // context with their views, but lose their released handlers. Component pools are
            // cleared for gameState and input but not for game, and no context is reset, because
            // kept entities still live in the game context.
            var gameEntities = Contexts.sharedInstance.game.GetEntities();
            if (gameEntities != null)
            {
                foreach (var entity in gameEntities)
                {
                    if (entity != null)
                    {
                        if (canBeRestarted(entity))
                        {
                            if (entity.hasView && entity.view.instance != null)
                            {
                                // Unlink and DestroyView each sit in their own try block, so a
                                // failing Unlink still lets DestroyView run and the loop moves on
                                // to the next entity.
                                try
                                {
                                    entity.view.instance.Unlink();
                                }
                                catch (Exception e)
                                {
                                    Debug.LogWarning($"[{this.GetType().Name}] {e.Message}. It probably had more than one 'GameObjectEntity' behaviour associated: {entity}");
                                }
                                try
                                {
                                    entity.view.instance.DestroyView();
                                }
                                catch (Exception e)
                                {
                                    Debug.LogWarning($"[{this.GetType().Name}] {e.Message}");
                                }
                            }
                            // Released handlers are removed before Destroy, so none of them runs
                            // when this entity is released.
                            entity.RemoveAllOnEntityReleasedHandlers();
                            entity.Destroy();
                        }
                        else
                        {
                            // Kept entities have their released handlers removed too, even though
                            // they are not destroyed.
                            entity.RemoveAllOnEntityReleasedHandlers();
                        }
                    }
                }
            }


            var gameStateEntities = Contexts.sharedInstance.gameState.GetEntities();
            if (gameStateEntities != null)
            {
                // Every gameState entity, including the game config and commands, is destroyed,
                // and a later start creates the config again in setupGame.
                foreach (var entity in gameStateEntities)
                {
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }

            var inputEntities = Contexts.sharedInstance.input.GetEntities();
            if (inputEntities != null)
            {
                foreach (var entity in inputEntities)
                {
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }

            Contexts.sharedInstance.gameState.ClearComponentPools();
            Contexts.sharedInstance.input.ClearComponentPools();
        }

        public virtual bool canBeRestarted(GameEntity entity)
        {
            // True only for an entity with none of the listed markers. Example: a plain tile
            // entity returns true and Clean destroys it, while a camera entity (hasCamera) returns
            // false and is kept.
            return !entity.isTopBound && !entity.isBottomBound && !entity.isLeftBound && !entity.isRightBound && !entity.hasCamera && !entity.isStage && !entity.hasStageObstacleData && !entity.hasTileCollectorData;
        }

        public virtual void CleanAll()
        {
            // Same teardown as Clean, but every game entity is destroyed whatever canBeRestarted
            // says. There is no null check on entities in this loop.
            if (_systems != null)
            {
                _systems.DeactivateReactiveSystems();
                _systems.ClearReactiveSystems();
                _systems.TearDown();
            }
            if (_fixedSystems != null)
            {
                _fixedSystems.DeactivateReactiveSystems();
                _fixedSystems.ClearReactiveSystems();
                _fixedSystems.TearDown();
            }


            var gameEntities = Contexts.sharedInstance.game.GetEntities();
            if (gameEntities != null)
            {
                foreach (var entity in gameEntities)
                {
                    if (entity.hasView && entity.view.instance != null)
                    {
                        try
                        {
                            entity.view.instance.Unlink();
                        }
                        catch (Exception e)
                        {
                            Debug.LogWarning($"[{this.GetType().Name}] {e.Message}. It probably had more than one 'GameObjectEntity' behaviour associated: {entity}");
                        }
                        try
                        {
                            entity.view.instance.DestroyView();
                        }
                        catch (Exception e)
                        {
                            Debug.LogWarning($"[{this.GetType().Name}] {e.Message}");
                        }
                    }
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }


            var gameStateEntities = Contexts.sharedInstance.gameState.GetEntities();
            if (gameStateEntities != null)
            {
                foreach (var entity in gameStateEntities)
                {
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }

            var inputEntities = Contexts.sharedInstance.input.GetEntities();
            if (inputEntities != null)
            {
                foreach (var entity in inputEntities)
                {
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }

            // The component pools of all three contexts are cleared here. Reset then returns each
            // context to a fresh state, which Clean does not do.
            Contexts.sharedInstance.game.ClearComponentPools();
            Contexts.sharedInstance.gameState.ClearComponentPools();
            Contexts.sharedInstance.input.ClearComponentPools();

            Contexts.sharedInstance.game.Reset();
            Contexts.sharedInstance.gameState.Reset();
            Contexts.sharedInstance.input.Reset();
        }

        protected virtual string getGameModeName()
        {
            // Example: isMultiBoardGameMode true gives "MultiBoard", otherwise "GameplayDefault".
            return (isMultiBoardGameMode) ? MULTIBOARD_GAMEPLAY_GAMEMODE : DEFAULT_GAMEPLAY_GAMEMODE;
        }

        protected virtual void activateGameObjectEntities()
        {
            // FindObjectsOfType only returns active objects in loaded scenes. Only those with
            // autoActivate false are activated here, after the systems have been initialized.
            GameObjecEntity[] _gameObjecEntities = GameObject.FindObjectsOfType<GameObjecEntity>();
            if (_gameObjecEntities != null && _gameObjecEntities.Length > 0)
            {
                foreach (GameObjecEntity g in _gameObjecEntities)
                {
                    if (!g.autoActivate)
                    {
                        g.Activate();
                    }
                }
            }
        }

        protected virtual void initializeServices(Contexts contexts)
        {
            // Built only once. The time service is this GameObject's UnityTimeService component,
            // and two constructor slots get null. The argument order must match the Services
            // constructor.
            if (_services == null)
            {
                _services = new Services(new UnityViewService(), null, GetComponent<UnityTimeService>(), null, new UnityCameraService(), new UnityPhysicsService(), new UnitySoundService(), new UnityBoardService(contexts), new UnityEffectService(contexts), new UnityScoreService(), new UnityTurnService(contexts), new UnityLevelService(contexts), new UnityPhaseService(contexts), new UnityPowerUpService(contexts), new UnityShooterService(contexts), new Priravex.BSM.UnityAnalyticsService(contexts), new UnityCharacterService(contexts), new UnityMatchesFinderService(contexts));
            }
        }



        protected virtual void LoadingUIPopUpController_OnShowed(Priravex.Common.UI.UIPopUpController popUp)
        {
            // Runs for every popup shown, but acts only while a scene switch is pending. The flag
            // is cleared first, so later popups do nothing. FinishGame tears the trees down before
            // CleanAll destroys the entities and resets the contexts.
            if (isLoading){
                isLoading = false;
                FinishGame();
                CleanAll();
            }
        }
    }
}
