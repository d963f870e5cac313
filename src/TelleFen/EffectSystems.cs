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
            return entity.hasEffect && !entity.isActivated && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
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

    /// <summary>
    /// An active, non-looping effect finishes when its lifetime runs out.
    /// </summary>
    public sealed class UpdateEffectSystem : ReactiveSystem<GameEntity>
    {
        public UpdateEffectSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.LifeTime.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasEffect && entity.isActivated && !entity.effect.loop && !entity.isFinished;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isFinished = true;
            }
        }
    }

    /// <summary>
    /// A finished effect is destroyed with its view.
    /// </summary>
    public sealed class FinishEffectSystem : ReactiveSystem<GameEntity>
    {
        public FinishEffectSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Finished.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasEffect && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isDestroyed = true;
            }
        }
    }
}
