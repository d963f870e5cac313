/*
 * Starts each newly added effect. An effect with a positive start delay gets a Delay component
 * holding that delay. Any other effect is handed straight to the effect service's ActivateEffect.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// A new effect waits its start delay, or is activated at once.
    /// </summary>
    public sealed class StartEffectSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public StartEffectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Effect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Effects already activated or destroyed are skipped, so re-adding Effect does not
            // start them a second time.
            return entity.hasEffect && !entity.isActivated && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // For example, a startDelay of 0.5 sets Delay to 0.5, while 0 or -1 activates the
                // effect at once. Replace is used rather than Add, because Entitas throws when Add
                // meets an existing Delay.
                if (e.effect.startDelay > 0)
                {
                    e.ReplaceDelay(e.effect.startDelay);
                }
                else
                {
                    _context.effectService.instance.ActivateEffect(e);
                }
            }
        }
    }
}
