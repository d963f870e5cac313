/*
 * Builds the runtime state of a level when a LevelInitialize component is added. It resolves the
 * level data through the level service, creates the level entity and its first board, then
 * power-ups, moves, fresh stats and a match counter, and finally records the level start in
 * PlayerPrefs and analytics. The order matters: the level entity is created first because
 * power-ups and moves read its config, and the board exists before rechargeable power-ups ask the
 * board service for tile ids. The resolved level is kept in a field so createMoves can look up
 * remote lose conditions by its id.
 */
using Entitas;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class LevelInitializeSystem : ReactiveSystem<GameEntity>
    {

        #region Fields
        private readonly GameContext _context;
        /// <summary>
        /// Level data resolved by Initialize; it stays set between runs and createMoves reads its
        /// id.
        /// </summary>
        private LevelJson level;
        #endregion

        #region Constructor
        public LevelInitializeSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
        }
        #endregion

        #region Initialize
        public void Initialize()
        {
            // The cached current level is used unless it is null, has no id or has no config; then
            // it is reloaded by the current level id and, if found, stored back as the current
            // level.
            level = _context.levelService.instance.GetCurrentLevelJson();
            if( level == null || string.IsNullOrEmpty(level.id) || level.levelConfig == null )
            {
                string levelId = _context.levelService.instance.GetCurrentLevelId();
                level = _context.levelService.instance.GetLevelJson( levelId );
                if( level != null )
                {
                    _context.levelService.instance.SetCurrentLevelJson( level );
                }
            }

            var levelEntity = _context.levelService.instance.GetNewLevelEntity( level );

            // Precondition: the level needs at least one board entry, since only the first entry's
            // board is created.
            _context.levelService.instance.CreateCurrentLevelBoard( level.boardDataList[0].boardId );

            initializePowerUps( levelEntity );

            createMoves( levelEntity );

            createStats();

            _context.createMatchCountEntity();


            // Progress marker written to PlayerPrefs: scene build index 5 gives 2, index 7 gives
            // -1, any other scene gives 1.
            int level_status = 0;
            if( SceneManager.GetActiveScene().buildIndex == 5 )
            {
                level_status = 2;
            }
            else if( SceneManager.GetActiveScene().buildIndex == 7 )
            {
                level_status = -1;
            }
            else
            {
                level_status = 1;
            }
            PlayerPrefs.SetInt( "LEVEL_IN_PROGRESS", level_status );
            // The start time is saved as a UTC Windows file time, a count of 100-nanosecond ticks,
            // written as a decimal string.
            PlayerPrefs.SetString( "START_LEVEL_TIME", DateTime.UtcNow.ToFileTimeUtc().ToString() );
            Singleton<AnalyticsManagerImpl>.instance.UpdateGameState();
            Singleton<AnalyticsManagerImpl>.instance.TrackLevelStart();
        }
        #endregion


        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LevelInitialize.Added() );
        }


        protected override bool Filter( GameEntity entity )
        {
            return !entity.isDestroyed;
        }


        protected override void Execute( List<GameEntity> entities )
        {
            // Only the first entity of the batch is used, so one initialization runs per batch.
            var item = entities[0];

            Initialize();

            // Removing the flag lets a later addition of LevelInitialize trigger the system again.
            item.isLevelInitialize = false;
        }
        #endregion


        #region PRIVATE
        /// <summary>
        /// Creates the level's fixed power-ups first; when the game config enables rechargeable
        /// power-ups, it adds the player's active ones with the capacity and charge from the
        /// service data, then the ones listed in the level config.
        /// </summary>
        private void initializePowerUps( GameEntity levelEntity )
        {
            createPowerUps( levelEntity );
            if( Contexts.sharedInstance.gameState.gameConfig.data.rechargablePowerUpEnable )
            {
                var powerUpIds = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode
                                                                   .GetCurrentPlayerActivePowerUps();
                if( powerUpIds != null && powerUpIds.Count > 0 )
                {
                    // An id with no rechargeable data is logged and skipped, and the loop goes on
                    // with the next id.
                    foreach( string powerUpId in powerUpIds )
                    {
                        var powerUpData = _context.powerUpService.instance.GetRechargablePowerUpData( powerUpId );
                        if( powerUpData != null )
                        {
                            var tilesIds = _context.boardService.instance.GetTilesIds(
                                powerUpData.tileTypeRule,
                                powerUpData.colorRule );
                            _context.CreateRechargablePowerUp(
                                powerUpData.id,
                                powerUpData.type,
                                powerUpData.capacity,
                                powerUpData.chargeAmount,
                                tilesIds );
                        }
                        else
                        {
                            Debug.LogWarning( "[" + GetType().Name + "] Unable to get rechargable power up" );
                        }
                    }
                }

                // Runs even when the player has no active power-ups, so level-defined rechargeable
                // power-ups are still created while the feature is on.
                createRechargablePowerUps( levelEntity );
            }
        }

        /// <summary>
        /// Each power-up id in the level config is turned into data through the power-up service
        /// and then into a power-up entity; a level with no power-up list only logs a warning.
        /// </summary>
        private void createPowerUps( GameEntity levelEntity )
        {
            if( levelEntity != null &&
                levelEntity.hasLevelConfig &&
                levelEntity.levelConfig.powerUps != null &&
                levelEntity.levelConfig.powerUps.Count > 0 )
            {
                foreach( var item in levelEntity.levelConfig.powerUps )
                {
                    var data = _context.powerUpService.instance.GetPowerUpData( item );
                    _context.CreatePowerUp( data );
                }
            }
            else
            {
                Debug.LogWarning( "[" + GetType().Name + "] Unable to get power ups from level: " + levelEntity.level.levelId );
            }
        }

        /// <summary>
        /// Unlike the player's active power-ups, these take capacity and charge amount from the
        /// level entry; the service data supplies only id, type and the tile rules used to pick
        /// tile ids.
        /// </summary>
        private void createRechargablePowerUps( GameEntity levelEntity )
        {
            if( levelEntity != null &&
                levelEntity.hasLevelConfig &&
                levelEntity.levelConfig.rechargeablePowerUps != null &&
                levelEntity.levelConfig.rechargeablePowerUps.Count > 0 )
            {
                foreach( var levelRechargablePowerUpData in levelEntity.levelConfig.rechargeablePowerUps )
                {
                    var data = _context.powerUpService.instance.GetRechargablePowerUpData(
                        levelRechargablePowerUpData.id );
                    if( data != null )
                    {
                        var tilesIds = _context.boardService.instance.GetTilesIds( data.tileTypeRule, data.colorRule );
                        _context.CreateRechargablePowerUp(
                            data.id,
                            data.type,
                            levelRechargablePowerUpData.capacity,
                            levelRechargablePowerUpData.chargeAmount,
                            tilesIds );
                    }
                    else
                    {
                        Debug.LogWarning(
                            "[" + GetType().Name + "] Unable to get rechargable power up. " + levelRechargablePowerUpData.id );
                    }
                }
            }
            else
            {
                Debug.LogWarning( "[" + GetType().Name + "] Unable to get rechargable power ups from level: " + levelEntity.level.levelId );
            }
        }

        /// <summary>
        /// Resets the game-state stats to zeros, empty strings and empty tile and layer lists;
        /// Replace overwrites any stats left from a previous level.
        /// </summary>
        private void createStats()
        {
            Contexts
                .sharedInstance
                .gameState
                .ReplaceStats( 0f, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, 0, new List<TileDestroyedData>(),
                               new List<LayerDestroyedData>(), false, 0);
        }

        /// <summary>
        /// Only lose conditions of type Moves create counters, and the current and maximum moves
        /// both start at the entry's amount. Example: an entry with amount 25 gives moves 25 and
        /// max moves 25.
        /// </summary>
        private void createMoves( GameEntity levelEntity )
        {
            if( levelEntity != null &&
                levelEntity.hasLevelConfig &&
                levelEntity.levelConfig.loseConditions != null &&
                levelEntity.levelConfig.loseConditions.Count > 0 )
            {
                var loseConditionsData = levelEntity.levelConfig.loseConditions;

                // A nonempty remote list for this level id replaces the whole level list, not
                // single entries; remote values are consulted only when the level itself defines
                // lose conditions.
                if( Singleton<RemoteConfigManagerImpl>.instance != null )
                {
                    var loseConditions = Singleton<RemoteConfigManagerImpl>.instance.GetRemoteLoseConditionLevelsConfig( level.id );
                    if( loseConditions != null && loseConditions.Count > 0 )
                    {
                        loseConditionsData = loseConditions;
                    }
                }

                foreach( var loseConditionData in loseConditionsData )
                {
                    var data = _context.levelService.instance.GetLoseConditionData( loseConditionData.id );

                    if( data.type == LoseConditionType.Moves )
                    {
                        Contexts.sharedInstance.gameState.CreateMoves( loseConditionData.amount );
                        Contexts.sharedInstance.gameState.CreateMaxMoves( loseConditionData.amount );
                    }
                }
            }
        }
        #endregion
    }
}
