/*
 * Reacts to Delay being removed and hands each entity that still has an Effect, is not activated
 * and is not destroyed to the effect service's ActivateEffect.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Activates a delayed effect when its delay runs out.
    /// </summary>
    public sealed class ActivateEffectSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public ActivateEffectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // hasDelay is checked again because an entity collected on removal may have received a
            // new Delay before Execute runs.
            return entity.hasEffect && !entity.hasDelay && !entity.isActivated && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                _context.effectService.instance.ActivateEffect(e);
            }
        }
    }
}
