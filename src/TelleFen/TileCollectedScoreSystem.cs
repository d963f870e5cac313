/*
 * Reactive system triggered when an entity gains TileCollect. For each one whose referenced tile
 * exists and has a Tile component, it passes that tile and the perfectCollect flag to the score
 * service. The service uses the flag as its double-points switch. The collect entity is then
 * marked consumed.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class TileCollectedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public TileCollectedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileCollect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.tileCollect.tileEntity != null && entity.tileCollect.tileEntity.hasTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddTileCollectedScore(e.tileCollect.tileEntity, e.tileCollect.perfectCollect);
                e.isConsumed = true;
            }
        }
    }
}
