/*
 * Runs the change-level phase on activation. After a completed level it clears the completed flag
 * and asks the current meta game mode to change level. In every case it then creates a
 * ChangeLevelPhaseFinish command for ChangeLevelFinishedPhaseLogicSystem.
 */
using System.Collections.Generic;
using Entitas;
using Priravex.Common;
using ZalvaNexLogic;

namespace Priravex.BSM
{
	public sealed class ChangeLevelPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;

        public ChangeLevelPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyChangeLevel);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            GameStateEntity entity = entities[0];

			if(Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted)
			{
                // Because the flag is cleared here, only phases that run earlier, such as
                // add-stars, still see the level as completed.
                Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted = false;
				Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ChangeLevel();
			}
			
			_metaGameContext.CreateChangeLevelPhaseFinishCommand();
        }
    }
}
