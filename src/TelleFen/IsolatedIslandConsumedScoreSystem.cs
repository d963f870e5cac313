/*
 * Reactive system that runs when an entity gains the Consumed component and also has an
 * IsolatedIsland component. It passes each such entity to the registered score service's
 * AddIsolatedIslandConsumedScore, which turns it into a Score entity worth the configured
 * isolated-island amount.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class IsolatedIslandConsumedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public IsolatedIslandConsumedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Consumed.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasIsolatedIsland;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddIsolatedIslandConsumedScore(e);
            }
        }
    }
}
