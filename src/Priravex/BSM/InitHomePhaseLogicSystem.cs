/*
 * Runs the init-home phase. When its phase entity is activated and unfinished, the current meta
 * game mode shows the home screen, and a finish command for the current phase is issued in the
 * same Execute, so this phase never waits on a separate finish component.
 */
using Entitas;
using ZalvaNexLogic;
using System.Collections.Generic;
using Priravex.Common.UI;
using Priravex.Common;
using TelleFen;

namespace Priravex.BSM
{
	public sealed class InitHomePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public InitHomePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyInitHome);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
			GameStateEntity entity = entities[0];
			
            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowHome();
			
			// It finishes currentPhase rather than the collected entity, which assumes the two are
			// the same.
			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
	}
}
