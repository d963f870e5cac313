/*
 * Factory methods for command entities in the game context. Each one creates a fresh entity, adds
 * a single command component built from its arguments, sets isCommand and returns the entity so
 * the caller can add more. The two special-action commands carry only a flag component instead.
 * Reactive systems such as TileMatchSystem, TileMoveToPositionSystem,
 * TileMoveToBoardPositionSystem and TileMoveFinishSystem pick these components up when they are
 * added. The tile and cell entities passed in are not changed here; they are only handed into the
 * command component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public static class TileGameContextExtension
    {
        /// <summary>
        /// Bundles the tile id with the cell, layer config and board it is created for, plus the
        /// multicolorData list. The booster variant below takes the same arguments without that
        /// list.
        /// </summary>
        public static GameEntity CreateTileCreateByCellCommand(this GameContext context, String tileId, GameEntity cell, String layerConfigId, string boardId, List<TileColor> multicolorData)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileCreateByCell(tileId, cell, layerConfigId, boardId, multicolorData);
            entity.isCommand = true;
            return entity;
        }
        
        public static GameEntity CreateTileCreateByBoosterCommand(this GameContext context, String tileId, GameEntity cell, String layerConfigId, string boardId)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileCreateByBooster(tileId, cell, layerConfigId, boardId);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// Ties the new tile to the shooter entity instead of a cell. The party-time variant below
        /// uses a world position and a delay instead.
        /// </summary>
        public static GameEntity CreateTileCreateByShooterCommand(this GameContext context, String tileId, GameEntity shooterEntity)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileCreateByShooter(tileId, shooterEntity);
            entity.isCommand = true;
            return entity;
        }
        
        public static GameEntity CreateTileCreateByPartyTimeCommand(this GameContext context, String tileId, Vector3 position, float delay)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileCreateByPartyTime(tileId, position, delay);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateTileMatchCommand(this GameContext context, GameEntity tile, GameEntity source, string sourceTileId, Vector3 sourcePosition, int damage, float tileDestroyDelay, bool applyDelayByDistance, bool removeDetachable = false)
        {
            GameEntity entity = context.CreateEntity();
            // Arguments reach AddTileMatch in a different order than they arrive: damage and
            // tileDestroyDelay come first, then removeDetachable, sourceTileId, sourcePosition and
            // applyDelayByDistance. Keep that order when changing either signature. The two bools
            // would still compile if swapped.
            entity.AddTileMatch(tile, source, damage, tileDestroyDelay, removeDetachable, sourceTileId, sourcePosition, applyDelayByDistance);
            entity.isCommand = true;
            return entity;
        }

        public static GameEntity CreateTileDelayedMatchedCommand(this GameContext context, GameEntity tile, GameEntity source, string sourceTileId, Vector3 sourcePosition, int damage, float tileDestroyDelay, bool applyDelayByDistance, bool removeDetachable)
        {
            GameEntity entity = context.CreateEntity();
            // The wait moves into a Delay component. For example, a tileDestroyDelay of 0.5
            // becomes Delay(0.5) while the TileMatch itself carries 0, and the entity is tagged
            // isWaitingForDelayedMatch.
            entity.AddDelay(tileDestroyDelay);
            entity.AddTileMatch(tile, source, damage, 0, removeDetachable, sourceTileId, sourcePosition, applyDelayByDistance);
            entity.isWaitingForDelayedMatch = true;
            entity.isCommand = true;
            return entity;
        }
        
        /// <summary>
        /// Unlike the match commands above, takes no source entity and no flags, only the source
        /// tile id and position.
        /// </summary>
        public static GameEntity CreateTileIsolatedMatchedCommand(this GameContext context, GameEntity tile, string sourceTileId, Vector3 sourcePosition, int damage, float tileDestroyDelay)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileIsolatedMatched(tile, sourceTileId, sourcePosition, damage, tileDestroyDelay);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// TileMatchDamageSystem issues this command with the matched damage once a matched tile's
        /// Delay is removed.
        /// </summary>
        public static GameEntity CreateTileDamageCommand(this GameContext context, GameEntity tile, int damage)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileDamage(tile, damage);
            entity.isCommand = true;
            return entity;
        }
        
        public static GameEntity CreateTileAttachCommand(this GameContext context, GameEntity tileEntity, GameEntity cellEntity)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileAttach(tileEntity, cellEntity);
            entity.isCommand = true;
            return entity;
        }
        
        public static GameEntity CreateTileDetachCommand(this GameContext context, GameEntity entity)
        {
            GameEntity commandEntity = context.CreateEntity();

            commandEntity.AddTileDetach(entity);
            
            commandEntity.isCommand = true;

            return commandEntity;
        }

        public static GameEntity CreateTileCollectCommand(this GameContext context, GameEntity tileEntity, GameEntity collectorEntity, bool isPerfect)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileCollect(tileEntity, collectorEntity, isPerfect);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// withEffect defaults to true, so leaving it out requests the effect.
        /// </summary>
        public static GameEntity CreateTileDestroyCommand(this GameContext context, GameEntity entity, bool withEffect = true)
        {
            GameEntity destroyEntity = context.CreateEntity();
            destroyEntity.AddTileDestroy(entity, withEffect);
            destroyEntity.isCommand = true;
            return destroyEntity;
        }

        /// <summary>
        /// TileMoveToPositionSystem turns this into a target position and direction on the tile.
        /// The board-position variant below is handled by TileMoveToBoardPositionSystem, which also
        /// sets isMovingToBoardPosition.
        /// </summary>
        public static GameEntity CreateTileMoveToPositionCommand(this GameContext context, GameEntity tile, Vector3 targetPosition, Vector3 direction, float offset)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileMoveToPosition(tile, targetPosition, direction, offset);
            entity.isCommand = true;
            return entity;
        }
        
        public static GameEntity CreateTileMoveToBoardPositionCommand(this GameContext context, GameEntity tile, Vector3 targetPosition, Vector3 direction, float offset)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileMoveToBoardPosition(tile, targetPosition, direction, offset);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// The path data is stored as handed in; TileMoveFinishSystem passes a fresh copy of the
        /// remaining waypoints each time.
        /// </summary>
        public static GameEntity CreateTileFollowPathCommand(this GameContext contex, GameEntity tile, FollowPathData pathData)
        {
            GameEntity entity = contex.CreateEntity();
            entity.AddTileFollowPath(tile, pathData);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// TileMoveFinishSystem issues this when a shooter path has one waypoint or fewer left.
        /// </summary>
        public static GameEntity CreateTileFollowPathFinishCommand(this GameContext context, GameEntity tile)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileFollowPathFinish(tile);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// TileTargetReachedSystem issues this when a tile gains TargetReached, and
        /// TileMoveFinishSystem consumes it.
        /// </summary>
        public static GameEntity CreateTileMoveFinishCommand(this GameContext context, GameEntity tile)
        {
            GameEntity entity = context.CreateEntity();
            entity.AddTileMoveFinish(tile);
            entity.isCommand = true;
            return entity;
        }

        /// <summary>
        /// Carries no data: the command is only the isTileDirectionalSpecialActions flag on a fresh
        /// entity. The more-less command below follows the same pattern.
        /// </summary>
        public static GameEntity CreateDirectionalTilesSpecialActionsCommand(this GameContext context)
        {
            GameEntity commandEntity = context.CreateEntity();

            commandEntity.isTileDirectionalSpecialActions = true;

            commandEntity.isCommand = true;

            return commandEntity;
        }

        public static GameEntity CreateMoreLessTilesSpecialActionsCommand(this GameContext context)
        {
            GameEntity commandEntity = context.CreateEntity();

            commandEntity.isTileMoreLessSpecialActions = true;

            commandEntity.isCommand = true;

            return commandEntity;
        }
    }
}
