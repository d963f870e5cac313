/*
 * Builds the level's shooter when a ShooterInitialize flag is added. The shooter is created from
 * the current level's shooter config at the level's shooter position plus a small x offset, with
 * the level's total moves. Its view is hidden, it is parented to the level and an inventory fill
 * command is requested. An aim entity is then created, parented to and attached to the shooter,
 * and given pre-made sections. Finally, every Normal tile type on the active board gets an equal
 * spawn weight. Only the first collected entity is handled, and its flag is cleared whether or not
 * creation succeeded.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// This System initialize the shooter.
    /// </summary>
    public sealed class ShooterInitializeSystem : ReactiveSystem<GameEntity>
    {
        #region Variables
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _context;
        #endregion

        #region Constructors
        public ShooterInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterInitialize.Added());
        }
        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        #endregion

        #region Execution
        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first entity is used; others in the same batch keep their flag.
            GameEntity shooterEntity = entities[0];
            GameEntity levelEntity = _context.levelEntity;
            ShooterConfig config = Singleton<ShooterManagerImpl>.instance.GetCurrentLevelShooterConfig();
            if (levelEntity != null && levelEntity.hasLevelConfig && config != null)
            {
                // The shooter sits 0.03 units right of the configured level position.
                Vector3 shooterPositionOffset = new Vector3(0.03f, 0f, 0f);
                GameEntity newShooterEntity = Singleton<ShooterManagerImpl>.instance.GetNewGameShooterEntity(config, levelEntity.levelConfig.shooterPosition + shooterPositionOffset, levelEntity.levelConfig.totalMoves);
                if (newShooterEntity != null)
                {
                    // The shooter view starts inactive; showing it is left to other code.
                    newShooterEntity.view.instance.Active = false;
                    newShooterEntity.SetParentEntity(levelEntity);
                    /**Initialize shooter ball inventory**/
                    initializeShooterInventory();

                    GameEntity newShooterAimEntity = Singleton<ShooterManagerImpl>.instance.GetNewGameAimEntity(newShooterEntity.shooter.aimId);
                    newShooterAimEntity.SetParentEntity(newShooterEntity);
                    // Attaching the aim entity is what lets ShooterAimSystem find it through the
                    // shooter's attached component.
                    newShooterEntity.AttachTo(newShooterAimEntity);
                    // The sections are created once here and reused by ShooterAimSystem on every
                    // aim update.
                    newShooterAimEntity.ReplaceAimSections(FillAimSections());
                    // Tile ids come from the active board, with true passed as the service flag.
                    List<string> boardTiles = Contexts.sharedInstance.game.boardService.instance.GetBoardAvailableTilesIds(Contexts.sharedInstance.game.level.activeBoardEntity.board.boardId, true);
                    List<SpawnTileProbability> list = new List<SpawnTileProbability>();
                    if (boardTiles != null && boardTiles.Count > 0)
                    {
                        foreach (var tileId in boardTiles)
                        {
                            TileData item = Singleton<DataManagerImpl>.instance.GetTileData(tileId);
                            if (item != null && item.type == TileType.Normal)
                            {
                                SpawnTileProbability spawnTile = new SpawnTileProbability();
                                spawnTile.tileId = tileId;
                                // Every Normal board tile gets weight 1, so each is equally likely
                                // to spawn until something else changes the weights.
                                spawnTile.tileWeight = 1;
                                list.Add(spawnTile);
                            }
                        }
                    }
                    // Assigned directly to the component field, without Replace.
                    newShooterEntity.shooter.tilesProbability = list;
                }
                else
                {
                    Debug.LogError("[" + GetType().Name + "] Unable to create an Aim Entity: NULL Shooter entity.");
                }
            }
            else
            {
                Debug.LogError("[" + GetType().Name + "] Unable to initialize shooter: NULL Level entity or level data.");
            }

            // Cleared on the trigger entity rather than the new shooter, so a later re-add can
            // rebuild the shooter.
            shooterEntity.isShooterInitialize = false;
        }

        /// <summary>
        /// Initializes the shooter inventory balls.
        /// </summary>
        private void initializeShooterInventory()
        {
            _context.shooterService.instance.CreateShooterFillInventoryCommand(false);
        }

        /// <summary>
        /// Creates and fills the aim sections.
        /// </summary>
        /// <returns>The aim sections.</returns>
        private List<GameEntity> FillAimSections()
        {
            // Creates drawableSectionsNum + 1 sections, matching the loop bound in
            // ShooterAimSystem.CreateSegments, which indexes up to that count inclusive.
            List<GameEntity> returnValue = new List<GameEntity>();
            int drawableSectionsNum = GetMaxDrawableSections();
            for (int a = 0; a <= drawableSectionsNum; a++)
            {
                // Each section starts at the origin with unit scale and Blue color, with no target
                // cell, and false passed as the last argument.
                GameEntity segment = _context.shooterService.instance.CreateAimSection(null, Vector3.zero, Vector3.zero, Vector3.one, TileColor.Blue, false);
                returnValue.Add(segment);
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the maximum number of sections to instance.
        /// </summary>
        /// <returns>The maximum of sections drawn.</returns>
        private int GetMaxDrawableSections()
        {
            int returnValue = Contexts.sharedInstance.gameState.gameConfig.data.shooterMaxAimCollisions;

            return returnValue;
        }
        #endregion
    }
}
