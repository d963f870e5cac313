/*
 * Once per tick, this adds acceleration times the frame's delta time to the velocity of every game
 * entity that is movable and has position, velocity and acceleration. The result is clamped to a
 * maximum velocity where one is set. A tick added in the gameState context triggers it, but the
 * delta comes from the context's unique tick, and the group is built once in the constructor.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class AccelerateSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;
		private readonly GameStateContext _tickContext;

		private IGroup<GameEntity> _accelerables;

		public AccelerateSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;
			_tickContext = contexts.gameState;
			_accelerables = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Movable, GameMatcher.Position, GameMatcher.Velocity, GameMatcher.Acceleration));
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
			if (entities != null && entities.Count > 0)
			{
				if (_accelerables != null && _accelerables.count > 0)
				{
                    float dt = _tickContext.tick.deltaTime;

					foreach (GameEntity movable in _accelerables)
					{
                        // Velocity here is a scalar float. For example, velocity 2, acceleration
                        // 10 and dt 0.1 give 3.
                        float _nextVelocity = (movable.velocity.value + (movable.acceleration.value * dt));
                        // Only an upper bound applies: with a max of 2.5, the 3 above becomes 2.5,
                        // while a negative result is kept.
                        if (movable.hasMaxVelocity && movable.maxVelocity.value < _nextVelocity)
                        {
                            _nextVelocity = movable.maxVelocity.value;
                        }
                        movable.ReplaceVelocity(_nextVelocity);
					}
				}
			}
		}
	}
}
