/*
 * Uses the stage id of only the first collected StageCreate command. If a Stage entity already
 * exists, it is reused. Otherwise StageManagerImpl builds one, but only when the level entity has
 * a config. A StageActivate command is then created for the activation system, and every collected
 * command is consumed and destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Creates the stage at the level's stage position (or reuses the one there is) and asks for
    /// it to be activated.
    /// </summary>
    public sealed class StageCreateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _stageGroup;

        public StageCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            // Entitas' GetSingleEntity returns null for an empty group and throws when it holds
            // more than one entity.
            _stageGroup = _context.GetGroup(GameMatcher.Stage);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageCreate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // ReactiveSystem calls Execute only with at least one entity, so index 0 exists. If
            // two commands arrive in the same frame, the second one's stage id is ignored.
            var entity = entities[0];
            var levelEntity = _context.levelEntity;
            GameEntity stageEntity = _stageGroup.GetSingleEntity();
            // With no level entity, or a level without a config, no new stage is built and the
            // error below is logged.
            if (stageEntity == null && levelEntity != null && levelEntity.hasLevelConfig)
            {
                stageEntity = Singleton<StageManagerImpl>.instance.GetNewGameStageEntity(entity.stageCreate.stageId, levelEntity.levelConfig.stagePosition);
            }
            if (stageEntity != null)
            {
                _context.CreateEntity().AddStageActivate(stageEntity);
            }
            else
            {
                Debug.LogError("[" + GetType().Name + "] Unable to create stage: NULL entity.");
            }
            // Every collected command, used or not, is consumed and destroyed, so Filter rejects
            // it if it is collected again.
            foreach (var e in entities)
            {
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
