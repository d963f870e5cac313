/*
 * Moves metagame entities on each tick. Every entity with movable, position, velocity and
 * direction components gets a new position: the old position plus the normalized direction times
 * velocity times the tick's deltaTime.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MoveSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly MetaGameContext _context;
        private readonly GameStateContext _tickContext;

        private IGroup<MetaGameEntity> _movables;
        
        public MoveSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.metaGame;
            _tickContext = contexts.gameState;
            
            _movables = _context.GetGroup(MetaGameMatcher.AllOf(MetaGameMatcher.Movable, MetaGameMatcher.Position, MetaGameMatcher.Velocity, MetaGameMatcher.Direction));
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
            if(entities != null && entities.Count > 0 && _movables != null && _movables.count > 0)
            {
                // deltaTime is read from the unique tick in the gameState context, not from the
                // collected entity.
                float deltaTime = _tickContext.tick.deltaTime;
                foreach(var entity in _movables){
                    // Example: position (0,0,0), direction (3,0,4), velocity 2 and deltaTime 0.5
                    // give (0.6,0,0.8). Replacing the component instead of editing it notifies
                    // groups and collectors that watch Position.
                    entity.ReplacePosition(entity.position.value + entity.direction.value.normalized * entity.velocity.value  * deltaTime);
                }
            }
            
        }
    }
}
