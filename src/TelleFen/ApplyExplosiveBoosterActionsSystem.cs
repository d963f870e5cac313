/*
 * Explosive booster actions: passes the cells in the BoosterExplosiveCell group,
 * TileType.Explosive and a callback that clears each cell's explosive mark to the base class's
 * switchCells.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ApplyExplosiveBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        private readonly IGroup<GameEntity> _cells;

        public ApplyExplosiveBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Explosive)
        {
            _cells = contexts.game.GetGroup(GameMatcher.BoosterExplosiveCell);
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyExplosiveBooster; }

        protected override void apply(BoosterData data)
        {
            switchCells(_cells, TileType.Explosive, c => c.isBoosterExplosiveCell = false);
        }
    }
}
