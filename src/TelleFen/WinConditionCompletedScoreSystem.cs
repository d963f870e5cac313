/*
 * Reactive system that runs when an entity gains the Completed component and also has a
 * WinCondition component. It passes each such entity to the score service's
 * AddWinConditionCompletedScore, which creates a Score entity worth the configured win-condition
 * amount.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class WinConditionCompletedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public WinConditionCompletedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Completed.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasWinCondition;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddWinConditionCompletedScore(e);
            }
        }
    }
}
