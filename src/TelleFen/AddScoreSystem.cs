/*
 * Adds each new Score entity's amount to the running total through the game context's score
 * service. Entities already marked consumed are skipped.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class AddScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public AddScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Score.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddScore(e.score.amount);
                // Marking the entity consumed makes Filter skip it if Score is re-added, and it is
                // also marked destroyed, so each amount counts once.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
