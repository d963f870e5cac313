/*
 * Reactive system that scores each tile entity that gains Matched. Tiles also flagged
 * IsolatedMatched get the isolated-match score, and all others get the normal match score. With
 * ScoreManagerImpl behind the service, both values go into the tile's TileScore rather than
 * straight into the total.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class TileMatchedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public TileMatchedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Matched.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if(e.isIsolatedMatched)
                {
                    this._context.scoreService.instance.AddTileIsolatedMatchedScore(e);
                }
                else
                {
                    this._context.scoreService.instance.AddTileMatchedScore(e);
                }
            }
        }
    }
}
