/*
 * Reacts to TileCollect commands. For each collected tile, it posts -1 to every active, unfinished
 * collect-tiles goal whose type list and colour list both accept that tile's type and colour.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Counts down the "collect tiles" goals for each collected tile of their types and colours.
    /// </summary>
    public sealed class CollectTilesWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public CollectTilesWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.CollectTilesWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileCollect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands with no tile, or with a tile lacking a Tile component, are dropped before
            // Execute.
            return entity.tileCollect.tileEntity != null && entity.tileCollect.tileEntity.hasTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.tileCollect.tileEntity.tile;
                foreach (var condition in _winConditions.GetEntities())
                {
                    var goal = condition.collectTilesWinCondition;
                    // The tile must pass both lists; a goal that names types but leaves colours
                    // empty counts any colour of those types.
                    if (!condition.isCompleted && accepts(goal.tileTypes, tile.type) && accepts(goal.tileColors, tile.color))
                    {
                        _context.CreateEntity().AddWinConditionUpdate(condition, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts any value when the list is null or empty, when it contains the value, or when
        /// any entry's ToString is "Any". For example, a list holding only an Any entry accepts
        /// everything.
        /// </summary>
        static bool accepts<T>(List<T> values, T value)
        {
            return values == null || values.Count == 0 || values.Contains(value) || values.Exists(v => v.ToString() == "Any");
        }
    }
}
