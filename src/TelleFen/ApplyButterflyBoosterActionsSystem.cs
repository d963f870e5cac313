/*
 * Butterfly booster actions: passes the cells in the BoosterButterflyCell group,
 * TileType.Butterfly and a callback that clears each cell's butterfly mark to the base class's
 * switchCells.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ApplyButterflyBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        private readonly IGroup<GameEntity> _cells;

        public ApplyButterflyBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Butterfly)
        {
            _cells = contexts.game.GetGroup(GameMatcher.BoosterButterflyCell);
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyButterflyBooster; }

        protected override void apply(BoosterData data)
        {
            switchCells(_cells, TileType.Butterfly, c => c.isBoosterButterflyCell = false);
        }
    }
}
