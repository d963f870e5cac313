/*
 * On each tick, this counts down delay components in the game, gameState and input contexts. It
 * subtracts the frame's delta time from each entity's delay and removes the component once the
 * value reaches zero or below. The three groups are built once in the constructor, and the delta
 * is read from the first collected tick entity. Removing the component is the only change made
 * besides the decrement.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class DelaySystem : ReactiveSystem<GameStateEntity>
	{
        private readonly IGroup<GameEntity> _delayGame;
        private readonly IGroup<GameStateEntity> _delayGameState;
        private readonly IGroup<InputEntity> _delayInput;

        public DelaySystem(Contexts contexts) : base(contexts.gameState)
        {
            _delayGame = contexts.game.GetGroup(GameMatcher.Delay);
            _delayGameState = contexts.gameState.GetGroup(GameStateMatcher.Delay);
            _delayInput = contexts.input.GetGroup(InputMatcher.Delay);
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
            // Entitas calls Execute only with a non-empty collected list, so index 0 exists; only
            // this entity's tick deltaTime is used for all three contexts.
            GameStateEntity stateEntity = entities[0];

            if (_delayGame != null && _delayGame.count > 0)
            {
                float deltaTime = stateEntity.tick.deltaTime;

                // GetEntities returns an array snapshot, so RemoveDelay, which drops the entity
                // from the group, does not disturb the loop.
                foreach (GameEntity gameEntity in _delayGame.GetEntities())
                {
                    if (gameEntity.hasDelay)
                    {
                        // The field is written directly, so no replace event fires and only the
                        // removal is visible to reactive systems. For example, delay 0.5 with
                        // deltaTime 0.2 gives 0.3, then 0.1, then -0.1 on the third tick, when it
                        // is removed and the remainder is discarded.
                        gameEntity.delay.value -= deltaTime;
                        if (gameEntity.delay.value <= 0)
                        {
                            gameEntity.RemoveDelay();
                        }
                    }
                }
            }

            // The same countdown runs for gameState entities with the same delta.
            if (_delayGameState != null && _delayGameState.count > 0)
            {
                float deltaTime = stateEntity.tick.deltaTime;

                foreach (GameStateEntity stateEntityEntity in _delayGameState.GetEntities())
                {
                    if (stateEntityEntity.hasDelay)
                    {
                        stateEntityEntity.delay.value -= deltaTime;
                        if (stateEntityEntity.delay.value <= 0)
                        {
                            stateEntityEntity.RemoveDelay();
                        }
                    }
                }
            }

            // The same countdown runs for input entities with the same delta.
            if (_delayInput != null && _delayInput.count > 0)
            {
                float deltaTime = stateEntity.tick.deltaTime;

                foreach (InputEntity inputEntity in _delayInput.GetEntities())
                {
                    if (inputEntity.hasDelay)
                    {
                        inputEntity.delay.value -= deltaTime;
                        if (inputEntity.delay.value <= 0)
                        {
                            inputEntity.RemoveDelay();
                        }
                    }
                }
            }
        }
	}
}
