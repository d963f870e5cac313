/*
 * Reacts to TileDestroy commands and ignores those with no tile or a shooter tile. Each active,
 * unfinished clean-board goal then gets one new WinConditionUpdate entity carrying the negated
 * batch size.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Counts down the "clean the board" goals for each board tile destroyed.
    /// </summary>
    public sealed class CleanBoardWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public CleanBoardWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.CleanBoardWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDestroy.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.tileDestroy.tileEntity;
            // Commands whose tile is null or a shooter tile never reach Execute and so are not
            // counted.
            return tile != null && !tile.isShooterTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var condition in _winConditions.GetEntities())
            {
                if (!condition.isCompleted)
                {
                    // One update is made per goal per batch: three destroyed tiles give a single
                    // update of -3, not three updates of -1.
                    _context.CreateEntity().AddWinConditionUpdate(condition, -entities.Count);
                }
            }
        }
    }
}
