/*
 * Ends the add-stars phase. When an AddStarsPhaseFinish component is added to a meta game entity,
 * the first unconsumed such entity is marked consumed and destroyed, and a finish command is
 * issued for the game state's current phase.
 */
using Entitas;
using System.Collections.Generic;
using ZalvaNexLogic;
using Priravex.Common;
using Priravex.Common.UI;
using UnityEngine;
using TelleFen;


namespace Priravex.BSM
{
	public sealed class AddStarsFinishedPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public AddStarsFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.AddStarsPhaseFinish.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            MetaGameEntity entity = entities[0];
            entity.isConsumed = true;
            entity.isDestroyed = true;

            // The command targets whatever phase is current, so the add-stars phase must still be
            // current when this runs.
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
