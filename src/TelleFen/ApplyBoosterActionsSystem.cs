/*
 * Base for one system per booster type. Each reacts to a removed Delay and lets the subclass pick
 * its command entities through isCommand. It looks up the booster's data by the type given to the
 * constructor, runs the subclass's apply once per batch, however many commands arrived, then
 * consumes and destroys those commands.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// When a booster's show delay runs out, its actions apply: the marked cells get the
    /// booster's tile (butterfly or explosive, in the replaced tile's colour), or the moves
    /// booster adds its moves.
    /// </summary>
    public abstract class ApplyBoosterActionsSystem : ReactiveSystem<GameEntity>
    {
        protected readonly GameContext _context;
        private readonly BoosterType _boosterType;

        protected ApplyBoosterActionsSystem(Contexts contexts, BoosterType boosterType) : base(contexts.game)
        {
            _context = contexts.game;
            _boosterType = boosterType;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected abstract bool isCommand(GameEntity entity);

        protected override bool Filter(GameEntity entity)
        {
            // Without a Delay the command is due. The isConsumed check keeps a command that has
            // already been applied from applying again.
            return isCommand(entity) && !entity.hasDelay && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var data = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(_boosterType);
            // With no data for the booster type the effect is skipped, but the commands are still
            // consumed and destroyed, so they do not fire later.
            if (data != null)
            {
                apply(data);
            }
            foreach (var e in entities)
            {
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }

        protected abstract void apply(BoosterData data);

        protected void switchCells(IGroup<GameEntity> cells, TileType type, System.Action<GameEntity> unmark)
        {
            // New tiles are created on the active board's id. When there is no active board entity
            // with a Board component, an empty id is used.
            string boardId = _context.level.activeBoardEntity != null && _context.level.activeBoardEntity.hasBoard ? _context.level.activeBoardEntity.board.boardId : string.Empty;
            foreach (var cell in cells.GetEntities())
            {
                // Explosive and butterfly tiles have no colour (TileExplosive, TileButterfly).
                var tileData = BoardManagerImpl.instance.GetTileData(type, TileColor.None);
                if (tileData != null)
                {
                    _context.CreateTileCreateByBoosterCommand(tileData.id, cell, string.Empty, boardId);
                }
                // Runs even when no tile data exists for the type, so a cell never stays marked
                // after the booster applies.
                unmark(cell);
            }
        }
    }
}
