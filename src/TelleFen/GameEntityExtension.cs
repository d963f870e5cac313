using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Helpers that add a component when missing and replace it when present, and keep the
    /// tile-cell links in step on both sides.
    /// </summary>
    public static class GameEntityExtension
    {
        /// <summary>
        /// A null parent clears the parent. A parent with no live view leaves the entity's parent
        /// unchanged.
        /// </summary>
        public static void SetParentEntity(this GameEntity entity, GameEntity parentEntity)
        {
            IViewController viewController = null;
            if (parentEntity != null)
            {
                if (!parentEntity.hasView || parentEntity.view.instance == null)
                {
                    return;
                }
                viewController = parentEntity.view.instance;
            }

            if (entity.hasParent)
            {
                entity.ReplaceParent(viewController);
            }
            else
            {
                entity.AddParent(viewController);
            }
        }

        /// <summary>
        /// Does nothing when either entity is null.
        /// </summary>
        public static void AttachTo(this GameEntity entity, GameEntity docker)
        {
            if (entity != null && docker != null)
            {
                if (entity.hasAttached)
                {
                    entity.ReplaceAttached(docker);
                }
                else
                {
                    entity.AddAttached(docker);
                }
            }
        }

        /// <summary>
        /// Links tile and cell both ways and puts the tile on the board at the cell's board position
        /// and place; the tile stops being a shooter tile.
        /// </summary>
        public static void AttachTileTo(this GameEntity tile, GameEntity cell, bool detachPreviousTile)
        {
            if (cell == null)
            {
                return;
            }

            if (detachPreviousTile && cell.hasAttached && cell.attached.entity != null && cell.attached.entity != tile)
            {
                cell.attached.entity.Detach();
            }

            tile.AttachTo(cell);
            cell.AttachTo(tile);
            tile.ReplaceBoardPosition(cell.boardPosition.value);
            if (cell.hasPosition)
            {
                tile.ChangePosition(cell.position.value);
            }
            cell.isEmpty = false;
            tile.isShooterTile = false;
            tile.isBoardElement = true;
        }

        /// <summary>
        /// Unlinks the entity from what it is attached to; a cell left without its tile becomes
        /// empty, and a tile leaves the board (no board position).
        /// </summary>
        public static void Detach(this GameEntity entity)
        {
            if (entity.hasAttached)
            {
                GameEntity docker = entity.attached.entity;
                if (docker != null && docker.isEnabled && docker.hasAttached && docker.attached.entity == entity)
                {
                    docker.RemoveAttached();
                    if (docker.isCell)
                    {
                        docker.isEmpty = true;
                    }
                }
                entity.RemoveAttached();
            }
            if (entity.hasTile && entity.hasBoardPosition)
            {
                entity.RemoveBoardPosition();
            }
            entity.isBoardElement = false;
        }

        /// <summary>
        /// Health goes down by the damage and the damaged flag is set, so the damaged systems
        /// decide whether the tile breaks.
        /// </summary>
        public static void ApplyDamage(this GameEntity entity, int damage)
        {
            if (entity.hasHealth)
            {
                entity.ReplaceHealth(entity.health.value - damage);
            }
            entity.isDamaged = true;
        }

        /// <summary>
        /// A new target replaces the one the entity is heading for: a shot's next waypoint is given
        /// by both the shooter's path check and the tile's path following.
        /// </summary>
        public static void AddTargetPosition(this GameEntity entity, Vector3 targetPosition, float detectorOffset)
        {
            entity.ReplaceTarget(targetPosition, detectorOffset);
        }

        /// <summary>
        /// The direction is stored normalized, so velocity alone sets the speed.
        /// </summary>
        public static void ChangeDirection(this GameEntity entity, Vector3 direction)
        {
            if (entity.hasDirection)
            {
                entity.ReplaceDirection(direction.normalized);
            }
            else
            {
                entity.AddDirection(direction.normalized);
            }
        }

        public static void ChangePosition(this GameEntity entity, Vector3 position)
        {
            if (entity.hasPosition)
            {
                entity.ReplacePosition(position);
            }
            else
            {
                entity.AddPosition(position);
            }
        }

        /// <summary>
        /// Makes the given tile the shooter's selected one; null clears the selection.
        /// </summary>
        public static void Select(this GameEntity entity, GameEntity tile)
        {
            entity.ReplaceSelectedEntity(tile);
        }
    }
}
