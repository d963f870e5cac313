/*
 * Shows helper markers on the cells that the shooter's selected power-up would hit from the
 * current aim target. Each time an aim-helper entity gains TargetCell or View, the context's
 * single aim-helper entity is read, the affected cells are computed from the selected tile's type,
 * and one helper view is placed on each. Helpers are reused from the group first and new ones are
 * cloned from the aim helper's view when there are more cells than helpers. All helpers are hidden
 * before placement, so only those placed this time stay visible.
 */
using UnityEngine;
using Entitas;
using Priravex.Common;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class GeneratePowerUpAimHelperSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        private IGroup<GameEntity> _powerUpHelpers;

        public GeneratePowerUpAimHelperSystem(Contexts contexts) : base(contexts.game)
		{
            _context = contexts.game;
            // Every member has a View and is not destroyed, so the loops below can read
            // helper.view directly.
            _powerUpHelpers = _context.GetGroup(GameMatcher
                .AllOf(GameMatcher.PowerUpAimHelper, GameMatcher.View)
                .NoneOf(GameMatcher.Destroyed)
            );
		}

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(
                GameMatcher.TargetCell.Added(),
                GameMatcher.View.Added()
            );
		}

		protected override bool Filter(GameEntity entity)
		{
			return entity.hasAimHelper;
		}

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                // The batch only signals that the aim changed; the work always uses the context's
                // single aim-helper entity, not the collected entities.
                GameEntity entity = Contexts.sharedInstance.game.aimHelperEntity;
                List<GameEntity> neighbors = GetAffectedNeighbors(entity);

                if (neighbors != null && entity.hasView)
                {
                    // Hiding everything first keeps helpers from a previous, larger aim from
                    // staying visible.
                    HidePowerUpHelpers();

                    // Example: 5 cells and 3 helpers: helpers 0 to 2 move to cells 0 to 2, then
                    // two new helpers are made for cells 3 and 4.
                    if (neighbors.Count >= _powerUpHelpers.count)
                    {
                        int counter = 0;
                        if (_powerUpHelpers.count > 0)
                        {
                            for (int i = 0; i < _powerUpHelpers.count; i++)
                            {
                                // Pairing follows the order of the group's entity array, fetched
                                // again on each pass.
                                GameEntity helper = (GameEntity)_powerUpHelpers.GetEntities().GetValue(counter);
                                helper.view.instance.Position = neighbors[counter].position.value;
                                helper.view.instance.Active = true;
                                counter++;
                            }
                        }

                        // Creamos nuevos helper si hay más tiles
                        for (int i = counter; i < neighbors.Count; i++)
                        {
                            GameEntity neighbor = neighbors[i];
                            // The clone gets PowerUpAimHelper and View, so it joins
                            // _powerUpHelpers and is reused on later aims.
                            GameEntity newHelper = _context.CreatePowerUpAimHelper(entity.view.instance, neighbor.position.value);
                            newHelper.view.instance.Position = neighbor.position.value;
                            newHelper.view.instance.Active = true;
                        }
                    }
                    else
                    {
                        // Fewer cells than helpers: e.g. 2 cells and 4 helpers use helpers 0 and
                        // 1, and the other two stay hidden from the earlier step.
                        for (int i = 0; i < neighbors.Count; i++)
                        {
                            GameEntity helper = (GameEntity)_powerUpHelpers.GetEntities().GetValue(i);
                            helper.view.instance.Position = neighbors[i].position.value;
                            helper.view.instance.Active = true;
                        }
                    }
                }
            }
        }

        public void HidePowerUpHelpers() {
            if (_powerUpHelpers != null && _powerUpHelpers.count > 0) {
                foreach (GameEntity entity in _powerUpHelpers.GetEntities()) {
                    if (entity.hasView && !entity.isDestroyed && entity.view.instance != null) {
                        entity.view.instance.Active = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list when there is no shooter, nothing is selected, or the selected
        /// tile is none of the three handled types, which leaves all helpers hidden.
        /// </summary>
        private List<GameEntity> GetAffectedNeighbors(GameEntity entity) {
            List<GameEntity> neighbors = new List<GameEntity>();

            GameEntity shooterEntity = Contexts.sharedInstance.game.shooterEntity;
            GameEntity board = Contexts.sharedInstance.game.level.activeBoardEntity;
            if (shooterEntity != null && shooterEntity.hasSelectedEntity) {
                GameEntity powerUpEntity = shooterEntity.selectedEntity.e;
                // The selected power-up's Range, truncated to int, takes precedence over the aim
                // helper's range; 2.7 becomes 2.
                int range = powerUpEntity.hasRange ? (int)powerUpEntity.range.value : entity.aimHelper.range;

                switch (powerUpEntity.tile.type) {
                    case TileType.ExplosivePU:
                        neighbors = board.board.instance.GetCellNeighbours(entity, range, true);
                        break;
                    case TileType.DestroyLinePU:
                        neighbors = board.board.instance.GetRowNeighbours(entity, range, true);
                        break;
                    case TileType.DestroyVerticalLinePU:
                        neighbors = GetVerticalAffectedLine(entity, range);
                        break;
                }
            }

            return neighbors;
        }

        /// <summary>
        /// Casts a sphere upward from the target, over its distance to the world origin, with a
        /// radius of range tiles on the Cell layer. Around each hit point a one-tile overlap
        /// collects cell views. A cell found by several hits is added once per hit.
        /// </summary>
        private List<GameEntity> GetVerticalAffectedLine(GameEntity entity, int range) {
            List<GameEntity> affectedEntities = new List<GameEntity>();

            List<PhysicsRaycastHit> hits = _context.physicService.instance.SphereCastAll(
               entity.position.value,
               Vector3.up,
               getSphereCastDistance(entity.position.value),
               getTileRadious(range),
               LayerMask.GetMask("Cell")
            );

            if (hits != null && hits.Count > 0) {
                List<IViewController> controllerList = new List<IViewController>();
                foreach (PhysicsRaycastHit hit in hits) {
                    List<IViewController> controllers = _context.physicService.instance.OverlapSphere(
                        hit.point,
                        getTileRadious(1), // radio: Distancia minima a la que se puede colocar la tile
                        LayerMask.GetMask("Cell")
                    );

                    if (controllers != null && controllers.Count > 0) {
                        controllerList.AddRange(controllers);
                    }
                }

                if (controllerList != null && controllerList.Count > 0) {
                    foreach (IViewController controller in controllerList) {
                        if (controller.Layer == LayerMask.NameToLayer("Cell")) {
                            GameEntity target = (GameEntity)controller.Entity;

                            if (target != null && target.hasAttached && target.attached.entity != null) {
                                GameEntity attachedEntity = target.attached.entity;

                                if (attachedEntity != null && attachedEntity.hasTile) {
                                    // The attached tile must be unmatched, isolated-matched, or
                                    // not explosive, and then undamaged, damageable by specials,
                                    // and in a row y greater than the board's current visible row.
                                    if (!attachedEntity.hasMatched || attachedEntity.isIsolatedMatched || !attachedEntity.isExplosiveTile) {
                                        if (!attachedEntity.isDamaged && attachedEntity.isDamagedBySpecials && _context.level.activeBoardEntity.currentVisibleRow.value < attachedEntity.boardPosition.value.y) {
                                            affectedEntities.Add(target);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return affectedEntities;
        }

        /// <summary>
        /// Example: a detector radius of 0.5 with range 3 gives 1.5.
        /// </summary>
        private float getTileRadious(int range) {
            return Contexts.sharedInstance.gameState.gameConfig.data.tileRadiousDetector * range;
        }

        /// <summary>
        /// Example: a target at (3, 4, 0) gives a cast distance of 5.
        /// </summary>
        private float getSphereCastDistance(Vector3 entityPosition) {
            return Vector3.Distance(entityPosition, Vector3.zero);
        }
    }
}
