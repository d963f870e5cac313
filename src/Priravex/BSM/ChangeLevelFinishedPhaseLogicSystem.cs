/*
 * Ends the change-level phase when a ChangeLevelPhaseFinish component appears on a meta game
 * entity. It turns input back on for the current meta game mode, marks the first collected entity
 * consumed and destroyed, and gives the current phase a finish command.
 */
using Entitas;
using ZalvaNex;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;
using TelleFen;

namespace Priravex.BSM
{
	public sealed class ChangeLevelFinishedPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public ChangeLevelFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.ChangeLevelPhaseFinish.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Unlike the other finish handlers, this one does not skip consumed entities.
            return true;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
			MetaGameEntity entity = entities[0];
			
			Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.EnableInput(true);

			entity.isConsumed = true;
			entity.isDestroyed = true;

			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
