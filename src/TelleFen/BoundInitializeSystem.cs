/*
 * Reacts when an entity gains BoundsInitialize by moving every left and right bound entity one
 * cell outside the active board's first or last column, then clears the flag. One pass positions
 * all bounds no matter which entity triggered it. Only the first triggering entity is read and
 * cleared. If the board, grid or bounds are missing, it logs an error and still clears the flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    [DontGenerateAttribute(true)]
    public sealed class BoundInitializeSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        readonly IGroup<GameEntity> _bounds;

        public BoundInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _bounds = _context.GetGroup(GameMatcher.AnyOf(GameMatcher.LeftBound, GameMatcher.RightBound));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoundsInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            GameEntity entity = entities[0];
            GameEntity level = _context.level.activeBoardEntity;

            if (level != null && level.hasGrid && level.hasBoard && level.board.instance != null && _bounds != null && _bounds.count > 0)
            {
                foreach (GameEntity bound in _bounds)
                {
                    // Left bounds shift by minus one cell width from column 0; right bounds shift
                    // by plus one from the last column.
                    float factor = bound.isLeftBound ? -level.board.config.cellWidth : (level.board.config.cellWidth);

                    // Example: with realColumns 8 and cellWidth 1, a right bound goes to the x of
                    // cell (7, 0) plus 1. Its y stays at the view's current y, and z becomes 0.
                    var columns = level.grid.realColumns - 1;
                    Vector2 index = bound.isLeftBound ? Vector2.zero : new Vector2(columns, 0);

                    Vector3 pos = level.board.instance.GetCellPosition(index);

                    Vector3 newPosition = new Vector3(
                        pos.x + factor,
                        bound.view.instance.Position.y,
                        0);

                    bound.ChangePosition(newPosition);
                }
            }
            else
            {
                Debug.LogError("NO BOARD !!!!");
            }

            entity.isBoundsInitialize = false;
        }
    }
}
