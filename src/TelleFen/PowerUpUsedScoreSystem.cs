/*
 * Reactive system that runs when an entity gains the Attached component and carries the
 * PowerUpTile flag. It passes each such entity to the score service's AddPowerUpUsedScore, which
 * creates a Score entity worth the configured power-up amount.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class PowerUpUsedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public PowerUpUsedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Attached.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isPowerUpTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddPowerUpUsedScore(e);
            }
        }
    }
}
