/*
 * Reactive system that runs when an entity gains the Completed component and also has a Level
 * component. It passes each such entity to the registered score service's AddLevelCompletedScore,
 * which creates a Score entity worth the configured level-completed amount.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LevelCompletedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public LevelCompletedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Completed.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasLevel;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddLevelCompletedScore(e);
            }
        }
    }
}
