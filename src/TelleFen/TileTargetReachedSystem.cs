/*
 * When a tile gains TargetReached, issues a TileMoveFinish command for it. TileMoveFinishSystem
 * then uses that command to continue or end the tile's shooter path. Consumed entities and
 * non-tiles are filtered out.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TileTargetReachedSystem: ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileTargetReachedSystem(Contexts contexts): base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TargetReached.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed && entity.hasTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                if (e != null && e.hasTile)
                {
                    _context.CreateTileMoveFinishCommand(e);
                }
            }
        }
    }
}
