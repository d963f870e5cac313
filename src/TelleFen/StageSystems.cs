using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Stage set-up: asks for the level's stage to be created and clears the StageInitialize flag.
    /// </summary>
    public sealed class StageInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public StageInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isStageInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var level = _context.levelEntity;
            if (level != null && level.hasLevelConfig && !string.IsNullOrEmpty(level.levelConfig.stageId))
            {
                var command = _context.CreateEntity();
                command.AddStageCreate(level.levelConfig.stageId);
                command.isCommand = true;
            }
            foreach (var e in entities)
            {
                e.isStageInitialize = false;
            }
        }
    }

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
            var entity = entities[0];
            var levelEntity = _context.levelEntity;
            GameEntity stageEntity = _stageGroup.GetSingleEntity();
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
            foreach (var e in entities)
            {
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// Activates the stage and shows its view.
    /// </summary>
    public sealed class StageActivateSystem : ReactiveSystem<GameEntity>
    {
        public StageActivateSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageActivate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasStageActivate && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var stage = e.stageActivate.stageEntity;
                if (stage != null)
                {
                    stage.isActive = true;
                    if (stage.hasView && stage.view.instance != null)
                    {
                        stage.view.instance.Active = true;
                    }
                }
                e.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// Destroys the stage named by the command.
    /// </summary>
    public sealed class StageDestroySystem : ReactiveSystem<GameEntity>
    {
        public StageDestroySystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageDestroy.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasStageDestroy && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e.stageDestroy.stageEntity != null)
                {
                    e.stageDestroy.stageEntity.isDestroyed = true;
                }
                e.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// Places the level's character (when characters are enabled) at the stage position and
    /// clears the CharacterInitialize flag.
    /// </summary>
    public sealed class CharacterInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _characterServices;

        public CharacterInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _characterServices = _context.GetGroup(GameMatcher.CharacterService);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CharacterInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCharacterInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var level = _context.levelEntity;
            var serviceEntity = _characterServices.GetSingleEntity();
            var config = Contexts.sharedInstance.gameState.hasGameConfig ? Contexts.sharedInstance.gameState.gameConfig.data : null;
            if (serviceEntity != null && config != null && config.characterEnable && level != null && level.hasLevelConfig)
            {
                var service = serviceEntity.characterService.instance;
                var character = service.GetNewGameCharacterEntity(service.GetCharacterData(level.levelConfig.chatacterId), level.levelConfig.stagePosition);
                if (character != null)
                {
                    character.SetParentEntity(level);
                }
            }
            foreach (var e in entities)
            {
                e.isCharacterInitialize = false;
            }
        }
    }

    /// <summary>
    /// A stage obstacle hit by a tile plays its "hit" animation.
    /// </summary>
    public sealed class StageObstacleHitAnimationSystem : ReactiveSystem<GameEntity>
    {
        public StageObstacleHitAnimationSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var other = entity.hasCollision ? entity.collision.other : null;
            return other != null && other.hasStageObstacleData && other.hasAnimator;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.collision.other.animator.instance.SetTrigger("hit");
            }
        }
    }
}
