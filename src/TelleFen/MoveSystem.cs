/*
 * Moves every movable entity forward each time a Tick component is added to the game-state
 * context. Entities that have Movable, Position, Velocity and Direction are collected into a group
 * once, when the system is built. On each tick, each of them is stepped along its direction by its
 * velocity times the tick's deltaTime.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MoveSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameContext _context                = null;
        private readonly GameStateContext _tickContext       = null;
        
        private IGroup<GameEntity> _movables                 = null;

        public MoveSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.game;
            _tickContext = contexts.gameState;

            // Entitas keeps this group up to date, so entities that gain or lose any of these
            // components are tracked without rebuilding it.
            _movables = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Movable, GameMatcher.Position, GameMatcher.Velocity, GameMatcher.Direction));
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
            // The collected tick entities are never read; their arrival only signals that a frame
            // has passed.
            if (entities != null && entities.Count > 0 && _movables != null && _movables.count > 0)
            {
                float dt = _tickContext.tick.deltaTime;

                foreach (GameEntity movable in _movables)
                {
                    // The direction is normalized so that only velocity sets the speed. For
                    // example, direction (3,4,0), velocity 2 and dt 0.5 move the entity by
                    // (0.6,0.8,0). Replacing the position lets collectors watching Position.Added,
                    // such as ReachTargetSystem, pick up the move.
                    movable.ReplacePosition(movable.position.value + movable.direction.value.normalized * movable.velocity.value * dt);
                }
            }
        }
    }
}
