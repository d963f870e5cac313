/*
 * Counts down delay components on each tick in both the metaGame and gameState contexts. The
 * tick's deltaTime is subtracted from every delay, and a delay component is removed as soon as it
 * reaches zero or below.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class DelaySystem : ReactiveSystem<GameStateEntity>
    {
        private readonly IGroup<MetaGameEntity> _delayMetaGame;
        private readonly IGroup<GameStateEntity> _delayGameState;
        
        public DelaySystem(Contexts contexts) : base(contexts.gameState)
        {
            _delayMetaGame = contexts.metaGame.GetGroup(MetaGameMatcher.Delay);
            _delayGameState = contexts.gameState.GetGroup(GameStateMatcher.Delay);
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Tick.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Only the first collected tick is used, so several ticks added in one run advance
            // delays once.
            GameStateEntity tick = entities[0];
            
            if (_delayMetaGame != null && _delayMetaGame.count > 0)
            {
                float deltaTime = tick.tick.deltaTime;
                
                // Loops over the array from GetEntities rather than the live group, so RemoveDelay
                // can take entities out of the group mid-loop.
                foreach(var entity in _delayMetaGame.GetEntities())
                {
                    if (entity.hasDelay) {
                        // Example: a delay of 0.5 with deltaTime 0.2 becomes 0.3, then 0.1, then
                        // -0.1, and it is removed on that third tick.
                        entity.delay.value -= deltaTime;
                        if (entity.delay.value <= 0)
                            entity.RemoveDelay();
                    }
                }
            }
            
            if (_delayGameState != null && _delayGameState.count > 0)
            {
                float deltaTime = tick.tick.deltaTime;
                
                foreach(var entity in _delayGameState.GetEntities())
                {
                    if (entity.hasDelay) {
                        entity.delay.value -= deltaTime;
                        if (entity.delay.value <= 0)
                            entity.RemoveDelay();
                    }
                }
            }
        }
    }
}
