/*
 * Reactive system that runs when an entity gains the Consumed component and also has a Match
 * component. It hands each one to the score service's AddMatchConsumedScore, which pays out only
 * when every matched cell holds a matched entity.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class MatchConsumedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public MatchConsumedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Consumed.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasMatch;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddMatchConsumedScore(e);
            }
        }
    }
}
