using UnityEngine;
using System;
using Entitas;
using UnityEngine.SceneManagement;
using Priravex.Common;
using Priravex.Common.UI;
using Debug = Priravex.Debug;
using TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Hosts the Entitas systems of the main-menu scene and drives them from the Unity update loop.
    /// It runs once per scene: after FinishGame, StartGame does nothing, so a new run needs a scene
    /// reload.
    /// </summary>
    public class MetaGameController : MonoBehaviour
    {
        public const string DEFAULT_METAGAME_GAMEMODE = "MetaGameDefault";

        public bool isInitialized { get; protected set; }
        public bool isStarted { get; protected set; }
        public bool isFinished { get; protected set; }

        protected Systems _systems;

        protected Systems _fixedSystems;
        // The services registry
        protected Services _services;
        /// <summary>
        /// Set just before a scene switch is requested; the next pop-up shown (the loading screen)
        /// uses it to finish and clean this scene exactly once.
        /// </summary>
        protected bool isLoading = false;
        
        /// <summary>
        /// Subscribed in OnEnable but removed only in OnDestroy, so disabling and re-enabling the
        /// component adds the handler a second time.
        /// </summary>
        private void OnEnable()
        {
            UIPopUpController.OnShowed += LoadingUIPopUpController_OnShowed;
        }

        #region UnityMethos
        protected void Update()
        {
            // _systems and _fixedSystems only exist after startActions, so ticking must wait for
            // isStarted.
            if (isStarted)
            {
                _systems.Execute();
                _systems.Cleanup();
            }
        }
        protected void FixedUpdate()
        {
            if (isStarted)
            {
                _fixedSystems.Execute();
                _fixedSystems.Cleanup();
            }
        }

        /// <summary>
        /// Tears the systems down when the object dies without a scene switch; FinishGame is a
        /// no-op if the loading handler already finished the game.
        /// </summary>
        protected void OnDestroy()
        {
            UIPopUpController.OnShowed -= LoadingUIPopUpController_OnShowed;
            
            FinishGame();
        }
        #endregion

        #region Manager methods
        public void Init()
        {
        }

        /// <summary>
        /// The isFinished check makes start one-shot: a finished controller cannot be restarted in
        /// place.
        /// </summary>
        public void StartGame()
        {
            if (!isStarted && !isFinished)
            {
                // Set before startActions so a re-entrant call during setup cannot build the
                // services and systems twice.
                isStarted = true;
                startActions();
            }
        }

        /// <summary>
        /// Only a started, unfinished game is torn down, so repeated calls (loading pop-up, then
        /// OnDestroy) run finishActions once.
        /// </summary>
        public void FinishGame()
        {
            if (isStarted && !isFinished)
            {
                isStarted = false;
                isFinished = true;
                finishActions();
            }
        }

        /// <summary>
        /// Reloads the active scene with a forced switch; cleanup happens later in
        /// LoadingUIPopUpController_OnShowed.
        /// </summary>
        public void RestartGame()
        {
            isLoading = true;
            Singleton<LoadingManagerImpl>.instance.SwitchScene(SceneManager.GetActiveScene().buildIndex, true);
        }

        public void SwitchScene(int sceneToGo, bool forceSwitch = false)
        {
            isLoading = true;
            Singleton<LoadingManagerImpl>.instance.SwitchScene(sceneToGo, forceSwitch);
        }
        #endregion

        /// <summary>
        /// Actions to perform when the game is going to start
        /// </summary>
        protected void startActions()
        {
            var contexts = Contexts.sharedInstance;

            // Register Services
            _services = new Services(new UnityViewService(), null,
                                     GetComponent<UnityTimeService>(), null,
                                     new UnityCameraService(), new UnityPhysicsService(), new UnitySoundService(),  new UnityBoardService(contexts),
                                     new UnityEffectService(contexts),  new UnityScoreService(),   new UnityTurnService(contexts),  new UnityLevelService(contexts),
                                     new UnityPhaseService(contexts), new UnityPowerUpService(contexts), new UnityShooterService(contexts), new UnityAnalyticsService(contexts), 
                                     new UnityCharacterService(contexts), new UnityMatchesFinderService(contexts));

            // Services must exist before the systems are built, because the registration feature
            // reads _services.
            setupGame(contexts);
            setupSystems(contexts);
            setupFixedSystems(contexts);

            // Initialize runs after both system lists are built, so initialize systems can see
            // every registered service.
            initSystems(contexts);

            // Scene objects marked to activate themselves are skipped; the rest are linked only
            // after the systems are running.
            var gameObjEntities = FindObjectsOfType<GameObjecEntity>();
            if (gameObjEntities != null && gameObjEntities.Length > 0)
            {
                foreach (var g in gameObjEntities)
                {
                    if (!g.autoActivate)
                        g.Activate();
                }
            }

            // Issued last, as a command entity, so MetaGameModeStartSystem handles it on the next
            // Execute with everything already set up.
            startGameMode(DEFAULT_METAGAME_GAMEMODE);
        }

        /// <summary>
        /// Actions to perform when the game is going to finish
        /// </summary>
        protected void finishActions()
        {
            if (_systems != null)
            {
                _systems.TearDown();
            }
            if (_fixedSystems != null)
            {
                _fixedSystems.TearDown();
            }
        }

        /// <summary>
        /// Setup the globals entities
        /// </summary>
        /// <param name="contexts"></param>
        protected void setupGame(Contexts contexts)
        {

        }

        /// <summary>
        /// Setup the feature of services registration
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getServicesRegistrationFeature(Contexts contexts)
        {
            var servicesRegistration = new ServicesRegistrationFeature(contexts, _services, "ServicesSystems");
            // The analytics service is registered in the first feature so later features in the
            // same frame can use it.
            servicesRegistration.Add(new RegisterAnalyticsServiceSystem(contexts, _services.Analytics));
            return servicesRegistration;
        }
        /// <summary>
        /// Setup the feature for the tick
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getTickFeature(Contexts contexts)
        {
            var feature = new Feature("TickSystems");
            feature.Add(new TickUpdateSystem(contexts));
            return feature;
        }

        /// <summary>
        /// Setup the feature for the main game controller like score metrics, win condition and fail condition
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getMetaGameModeFeature(Contexts contexts)
        {
            return new MetaGameModeFeature(contexts, "MetaGameModeSystems");
        }

        /// <summary>
        /// Setup the feature for match the turn flow
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getTurnFeature(Contexts contexts)
        {
            return new TurnFeature(contexts, "TurnSystems");
        }

        /// <summary>
        /// Setup the feature for match the phase flow
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getPhaseFeature(Contexts contexts)
        {
            var phaseFeature = new PhaseFeature(contexts, "PhaseSystems");
            phaseFeature.Add(getSetupPhasesFeature(contexts));
            return phaseFeature;
        }

        /// <summary>
        /// Setup the feature for match tiles setup turn
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getSetupPhasesFeature(Contexts contexts)
        {
            return new SetupPhaseFeature(contexts, "SetupPhaseSystems");
        }

        /// <summary>
        /// Setup the feature for reacting to the creation of view entities
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getViewFeature(Contexts contexts)
        {
            return new ViewFeature(contexts, "ViewSystems");
        }

        /// <summary>
        /// Setup the feature for react to the animation changes of the entities
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getAnimationFeature(Contexts contexts)
        {
            return new AnimationFeature(contexts, "AnimationSystems");
        }

        /// <summary>
        /// Setup the feature for manager the changes of state in the entities
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getStateFeature(Contexts contexts)
        {
            var feature = new Feature("StateFeature");
            feature.Add(new DelaySystem(contexts));
            return feature;
        }


        /// <summary>
        /// Setup the feature for manager the positions of the visible entities
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getPositionFeature(Contexts contexts)
        {
            var feature = new Feature("PositionSystems");
            feature.Add(new MoveSystem(contexts));
            feature.Add(new UpdatePositionSystem(contexts));
            return feature;
        }

        /// <summary>
        /// Setup the feature for manager destruction of the entities
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getDestroyFeature(Contexts contexts)
        {
            var feature = new Feature("DestroySystems");
            feature.Add(new DestroySystem(contexts));

            return feature;
        }

        /// <summary>
        /// Setup the feature for creation of the ball-board stage
        /// </summary>
        /// <param name="contexts"></param>
        /// <returns></returns>
        protected virtual Feature getPlaceFeature(Contexts contexts)
        {
            var feature = new Feature("PlaceSystems");
            feature.Add(new PlaceInitializeSystem(contexts));
            feature.Add(new PlaceInitializationSystem(contexts));
            return feature;
        }


        /// <summary>
        /// Setup all the systems for update/nextframe/fixedupdate actions
        /// </summary>
        /// <param name="contexts"></param>
        protected void setupSystems(Contexts contexts)
        {
            // Features execute in the order added: services, tick, game-mode commands, turn and
            // phase flow, then view, animation, placement, delays, movement and finally
            // destruction, so entities destroyed this frame have already been drawn and moved.
            _systems = new Systems();

            _systems.Add(getServicesRegistrationFeature(contexts));
            _systems.Add(getTickFeature(contexts));
            _systems.Add(getMetaGameModeFeature(contexts));
            _systems.Add(getTurnFeature(contexts));
            _systems.Add(getPhaseFeature(contexts));
            _systems.Add(getViewFeature(contexts));
            _systems.Add(getAnimationFeature(contexts));
            _systems.Add(getPlaceFeature(contexts));           
            _systems.Add(getStateFeature(contexts));
            _systems.Add(getPositionFeature(contexts));
            _systems.Add(getDestroyFeature(contexts));
        }

        /// <summary>
        /// Setup all the systems for fixedupdate actions
        /// </summary>
        /// <param name="contexts"></param>
        protected void setupFixedSystems(Contexts contexts)
        {
            // Runs from FixedUpdate, apart from the per-frame systems, so fixed ticks follow the
            // physics step rate.
            _fixedSystems = new Systems();
            var fixedTick = new Feature("FIxedTick");
            fixedTick.Add(new FixedTickUpdateSystem(contexts));
            _fixedSystems.Add(fixedTick);
        }

        /// <summary>
        /// Init all the systems created
        /// </summary>
        /// <param name="contexts"></param>
        protected void initSystems(Contexts contexts)
        {
            if (_systems != null)
            {
                _systems.Initialize();
            }
            if (_fixedSystems != null)
            {
                _fixedSystems.Initialize();
            }
        }

        /// <summary>
        /// Start the game mode of the meta game
        /// </summary>
        /// <param name="gameModeId"></param>
        protected void startGameMode(string gameModeId)
        {
            Contexts.sharedInstance.gameState.CreateMetaGameModeStartCommand(gameModeId);
        }

        /// <summary>
        /// Resets the shared Contexts for the next scene. Reactive systems are deactivated and
        /// cleared first so destroying entities below does not queue work for them.
        /// </summary>
        public virtual void Clean()
        {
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

            var metaGameEntities = Contexts.sharedInstance.metaGame.GetEntities();
            if (metaGameEntities != null)
            {
                foreach (var entity in metaGameEntities)
                {
                    // The view is unlinked before being destroyed so the entity no longer points
                    // to a GameObject that is going away.
                    if (entity.hasView && entity.view.instance != null)
                    {
                        try
                        {
                            entity.view.instance.Unlink();
                        }
                        catch(Exception e)
                        {
                            Debug.LogWarning("[" + GetType().Name + "] " + e.Message+ ". It probably had more than one 'GameObjectEntity' behaviour associated: "+entity);
                        }
                        

                        entity.view.instance.DestroyView();
                    }
                    // Released-handlers are removed before Destroy so no listener from this scene
                    // runs while the entities are retired.
                    entity.RemoveAllOnEntityReleasedHandlers();
                    entity.Destroy();
                }
            }

            var gameStateEntities = Contexts.sharedInstance.gameState.GetEntities();
            if (gameStateEntities != null)
            {
                foreach (var g in gameStateEntities)
                {
                    g.RemoveAllOnEntityReleasedHandlers();
                    g.Destroy();
                }
            }

            var inputEntities = Contexts.sharedInstance.input.GetEntities();
            if (inputEntities != null)
            {
                foreach (var g in inputEntities)
                {
                    g.RemoveAllOnEntityReleasedHandlers();
                    g.Destroy();
                }
            }

            // Component pools are emptied after all entities are destroyed, so the next scene
            // starts with no reused components from this one.
            Contexts.sharedInstance.gameState.ClearComponentPools();
            Contexts.sharedInstance.input.ClearComponentPools();
            Contexts.sharedInstance.metaGame.ClearComponentPools();
        }

        /// <summary>
        /// Reacts to any pop-up being shown; while a switch is pending this is taken to be the
        /// loading screen, so the scene is finished and cleaned behind it.
        /// </summary>
        protected void LoadingUIPopUpController_OnShowed(Common.UI.UIPopUpController popUp)
        {
            if (isLoading)
            {
                isLoading = false;
                FinishGame();
                Clean();
            }
        }
    }
}
