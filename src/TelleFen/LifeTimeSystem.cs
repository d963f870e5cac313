/*
 * On each tick, this counts down lifetime components on game and gameState entities. It subtracts
 * the frame's delta time from each and removes the component once the value reaches zero or below.
 * It mirrors the delay countdown but covers two contexts, and removing the component is its only
 * outcome besides the decrement.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class LifeTimeSystem : ReactiveSystem<GameStateEntity>
	{
        private readonly IGroup<GameEntity> _lifesTimeGame;
        private readonly IGroup<GameStateEntity> _lifesTimeGameState;

        public LifeTimeSystem(Contexts contexts) : base(contexts.gameState)
        {
            _lifesTimeGame = contexts.game.GetGroup(GameMatcher.LifeTime);
            _lifesTimeGameState = contexts.gameState.GetGroup(GameStateMatcher.LifeTime);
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
			// Execute runs only with at least one collected entity, and the delta is read from the
			// first.
			GameStateEntity stateEntity = entities[0];

            if (_lifesTimeGame != null && _lifesTimeGame.count > 0)
            {
                float deltaTime = stateEntity.tick.deltaTime;

                // GetEntities gives an array snapshot, so RemoveLifeTime, which drops the entity
                // from the group, does not break the loop.
                foreach (GameEntity gameEntity in _lifesTimeGame.GetEntities())
                {
                    if (gameEntity.hasLifeTime)
                    {
                        // The direct write raises no replace event, so only the final removal is
                        // visible to reactive systems. For example, 1.0 with deltaTime 0.4 gives
                        // 0.6, then 0.2, then -0.2, with removal on the third tick.
                        gameEntity.lifeTime.value -= deltaTime;
                        if (gameEntity.lifeTime.value <= 0)
                        {
                            gameEntity.RemoveLifeTime();
                        }
                    }
                }
            }

            if (_lifesTimeGameState != null && _lifesTimeGameState.count > 0)
            {
                float deltaTime = stateEntity.tick.deltaTime;

                // The same countdown runs for gameState entities with the same delta.
                foreach (GameStateEntity stateEntityEntity in _lifesTimeGameState.GetEntities())
                {
                    if (stateEntityEntity.hasLifeTime)
                    {
                        stateEntityEntity.lifeTime.value -= deltaTime;
                        if (stateEntityEntity.lifeTime.value <= 0)
                        {
                            stateEntityEntity.RemoveLifeTime();
                        }
                    }
                }
            }
		}
	}
}
