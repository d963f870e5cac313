using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Handles the mission checker the mission-check phase raises: asks for the tiles mission check
    /// (MissionCheckSystem reports the level's destroyed tiles and layers to the mission progressions)
    /// and clears the checker flag, whose removal finishes the phase (MissionCheckFinishPhaseLogicSystem).
    /// </summary>
    public sealed class MissionCheckerSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameContext _gameContext;

        public MissionCheckerSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.MissionChecker.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return entity.isMissionChecker;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var e in entities)
            {
                _gameContext.CreateEntity().isMissionCheck = true;
                e.isMissionChecker = false;
                e.isDestroyed = true;
            }
        }
    }
}
