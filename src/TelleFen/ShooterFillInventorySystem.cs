/*
 * Tops up or trims the shooter's normal tiles against the remaining moves whenever a
 * ShooterFillInventory command appears, and can also ask the shooter to change colors. Any change
 * needs the normal tile count to be below the shooter's minBalls. Below the move count, it spawns
 * tiles up to minBalls, or up to the moves if fewer, using the first spawn rule with occurrences
 * left, narrowed to board colors. Above the move count, it removes surplus normal tiles from the
 * end, skipping power-ups. At an equal count, it only selects the last inventory entry. The
 * command entity is then consumed and destroyed.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// This System fills the shooter inventory.
    /// </summary>
    public sealed class ShooterFillInventorySystem : ReactiveSystem<GameEntity>
    {
        #region Properties
        /// <summary>
        /// The context.
        /// </summary>
        private readonly GameContext _gameContext;
        /// <summary>
        /// The game-state context supplies the remaining move count.
        /// </summary>
        private readonly GameStateContext _gameStateContext;
        #endregion

        #region Constructor
        public ShooterFillInventorySystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }
        #endregion

        #region Collector and filter
        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShooterFillInventory.Added());
        }
        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }
        #endregion

        #region Execute
        protected override void Execute(List<GameEntity> entities)
        {
            //Check for the applicable commands created

            foreach (GameEntity entity in entities)
            {
                GameEntity shooter = _gameContext.shooterEntity;
                // Without all three shooter components, nothing happens, not even the color
                // change, and the command is just consumed and destroyed.
                if (shooter.hasShooter && shooter.hasShooterInventory && shooter.hasShooterSpawn)
                {
                    if (canSpawn(shooter))
                    {
                        // Tiles are created through commands, so the count here ignores tiles
                        // requested earlier in the same run.
                        int tilesSpawnedCount = getInventoryNormalTilesCount(shooter);
                        int boardMoves = _gameStateContext.moves.count;

                        if (tilesSpawnedCount < boardMoves)
                        {
                            int minDesiredTiles = shooter.shooter.minBalls;
                            int tilesRemaining = minDesiredTiles - tilesSpawnedCount;

                            // For example, with minBalls 3 and 1 normal tile: 2 moves left gives 2
                            // - 1 = 1 tile, and 10 moves left gives 3 - 1 = 2 tiles. The inventory
                            // never exceeds the moves still available.
                            int spawnTiles = boardMoves <= minDesiredTiles ? boardMoves - tilesSpawnedCount : tilesRemaining;
                            for (int i = 0; i < spawnTiles; i++)
                            {
                                // A rule is fetched for every tile, so color narrowing in
                                // getSpawnRule is applied again on each spawn.
                                SpawnRuleData rule = getSpawnRule(shooter.shooterSpawn.rules);
                                if (rule.maxOccurrences > 0 || rule.maxOccurrences == -1)
                                    addSingleTile(shooter, rule);
                            }
                        }
                        else if (tilesSpawnedCount > boardMoves)
                        {
                            // For example, 4 normal tiles with 3 moves left gives 1 tile to
                            // remove, taken from the end of the inventory.
                            int tilesToRemove = tilesSpawnedCount - boardMoves;
                            removeInventoryTiles(shooter, tilesToRemove);
                        }
                        else if (shooter.hasShooterInventory && shooter.shooterInventory.inventory != null && shooter.shooterInventory.inventory.Count >= 1)
                        {
                            // With counts equal, the last inventory entry becomes the selected
                            // tile.
                            shooter.Select(shooter.shooterInventory.inventory[shooter.shooterInventory.inventory.Count - 1]);
                        }
                    }
                    // The color change runs whether or not tiles were spawned, as long as the
                    // shooter components checked above exist.
                    if (entity.shooterFillInventory.isChangingColors)
                    {
                        if (shooter.hasShooter && shooter.shooter.instance != null)
                        {
                            shooter.shooter.instance.ChangeColors();
                        }
                    }
                }

                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        /// <summary>
        /// Gets how many tiles are spawned.
        /// </summary>
        /// <returns>How many tiles are spawned.</returns>
        /// <param name="shooterEntity">Shooter entity.</param>
        private int getInventoryNormalTilesCount(GameEntity shooterEntity)
        {
            // Counts only entries whose tile type is Normal; null entries, entities without a tile
            // and power-ups are not counted.
            int returnValue = 0;
            List<GameEntity> tiles = shooterEntity.shooterInventory.inventory;
            foreach (GameEntity tile in tiles)
            {
                if (tile != null && tile.hasTile && tile.tile.type == TileType.Normal)
                {
                    returnValue++;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Adds a verified tile to the shooter.
        /// </summary>
        /// <param name="shooterEntity">Shooter to add tiles.</param>
        /// <param name="rule">Rule to test tile colors.</param>
        private TileData addSingleTile(GameEntity shooterEntity, SpawnRuleData rule)
        {
            // Picks a tile for the rule from the board's available tile ids, passing false as the
            // service flag and the shooter's tile probabilities. A creation command is queued only
            // for a non-null result; the tile itself is returned, and the caller here does not use
            // it.
            GameEntity boardEntity = _gameContext.level.activeBoardEntity;
            TileData tile = _gameContext.boardService.instance.GetSpawnRuleTileData(rule, boardEntity.board.boardId, _gameContext.boardService.instance.GetBoardAvailableTilesIds(boardEntity.board.boardId, false), _gameContext.shooterEntity.shooter.tilesProbability);
            if (tile != null)
            {
                TileGameContextExtension.CreateTileCreateByShooterCommand(_gameContext, tile.id, shooterEntity);
            }

            return tile;
        }

        /// <summary>
        /// Removes the shooter NORMAL inventory tiles.
        /// </summary>
        /// <param name="shooterEntity">Shooter.</param>
        /// <param name="tilesToRemoveCount">Tiles to remove count.</param>
        private void removeInventoryTiles(GameEntity shooterEntity, int tilesToRemoveCount)
        {
            // Removes normal tiles from the end of the inventory. Power-ups are skipped and do not
            // reduce the count. Nothing is removed if the inventory holds fewer entries than
            // requested. For example, [N1, P, N2] with 2 to remove takes N2, skips P, then takes
            // N1.
            if (shooterEntity != null && shooterEntity.hasShooterInventory && shooterEntity.shooterInventory.inventory != null && shooterEntity.shooterInventory.inventory.Count >= tilesToRemoveCount)
            {
                for (int i = 0, j = shooterEntity.shooterInventory.inventory.Count; i < j && tilesToRemoveCount > 0; i++)
                {
                    GameEntity entityToRemove = shooterEntity.shooterInventory.inventory[shooterEntity.shooterInventory.inventory.Count - (1 + i)];
                    if (entityToRemove != null && !entityToRemove.isPowerUpTile)
                    {
                        tilesToRemoveCount--;
                        _gameContext.shooterService.instance.RemoveShooterTile(entityToRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether this instance is can refill the shooter.
        /// </summary>
        /// <returns><c>true</c> if this instance can spawn the specified shooterEntity; otherwise, <c>false</c>.</returns>
        /// <param name="shooterEntity">Shooter entity.</param>
        private bool canSpawn(GameEntity shooterEntity)
        {
            // True only when the shooter has fewer Normal tiles than its minBalls; a null or
            // shooterless entity returns false.
            bool returnValue = false;
            if (shooterEntity != null && shooterEntity.hasShooter)
            {
                int normalTilesCount = getInventoryNormalTilesCount(shooterEntity);
                returnValue = normalTilesCount < shooterEntity.shooter.minBalls;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the spawn rule valid for the spawn.
        /// </summary>
        /// <returns>The spawn rule.</returns>
        /// <param name="rules">The rules to evaluate.</param>
        private SpawnRuleData getSpawnRule(List<SpawnRuleData> rules)
        {
            // Takes the first rule with occurrences left (> 0) or unlimited (-1). Its colors are
            // narrowed to those on the board. Without a usable rule or color list, or when the
            // rule allows TileColor.Any, a fresh unlimited Normal-type rule is made with all board
            // colors instead.
            SpawnRuleData rule = null;
            if (rules != null && rules.Count > 0)
            {
                foreach (SpawnRuleData item in rules)
                {
                    if (item != null && (item.maxOccurrences > 0 || item.maxOccurrences == -1))
                    {
                        rule = item;
                        break;
                    }
                }
            }

            List<TileColor> boardAvailabeColors = _gameContext.boardService.instance.GetBoardAvailableColors();
            if (rule == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] The rule you are trying to get is null");
            }
            // The narrowed list is written back to the rule from the shooter's spawn list, so the
            // narrowing persists for later calls.
            if (rule != null && rule.tileColors != null && boardAvailabeColors.Count > 0 && rule.tileColors.Count > 0 && !rule.tileColors.Contains(TileColor.Any))
            {
                //Keep only the rule colors that are available on the board.
                List<TileColor> appliedColors = new List<TileColor>();
                foreach (TileColor color in rule.tileColors)
                {
                    if (boardAvailabeColors.Contains(color))
                        appliedColors.Add(color);
                }
                // If none of the rule's colors are on the board, the rule is left with an empty
                // color list.
                rule.tileColors = appliedColors;
            }
            else
            {
                Debug.Log("[" + GetType().Name + "] The rule you are trying to get is null or it has 'TileColor.Any' -- Creating new one with ALL available colors");
                rule = new SpawnRuleData();
                // A board reporting only TileColor.None gives the new rule TileColor.Any instead.
                if (boardAvailabeColors.Count == 1 && boardAvailabeColors.Contains(TileColor.None))
                {
                    Debug.LogWarning("No available color on board, we add random color");
                    rule.tileColors = new List<TileColor> { TileColor.Any };
                }
                else
                {
                    // The rule shares the service's returned list rather than copying it.
                    rule.tileColors = boardAvailabeColors;
                }
                rule.tileTypes = new List<TileType>() { TileType.Normal };
                // -1 marks the rule as unlimited, which the spawn loop accepts as usable.
                rule.maxOccurrences = -1;
            }

            return rule;
        }
        #endregion
    }
}
