/*
 * Starts the mission-check phase: when a phase with the mission-check key is activated, it creates
 * a meta game entity flagged MissionChecker. The phase ends once that flag is removed, which
 * MissionCheckFinishPhaseLogicSystem watches for. This system does not finish the phase itself.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class MissionCheckPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;
        public MissionCheckPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyMissionCheck);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            GameStateEntity entity = entities[0];
            // A new checker entity is created on each execution. The activated phase entity is
            // read but not used.
            createMissionCheckCommand();
        }

        private void createMissionCheckCommand()
        {
            MetaGameEntity entity = _metaGameContext.CreateEntity();
            entity.isMissionChecker = true;
        }
    }
}
