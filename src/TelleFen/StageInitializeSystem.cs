/*
 * When a StageInitialize flag is set, this asks for the level's stage to be built by creating a
 * StageCreate command that carries the level's stage id. The command is picked up by
 * StageCreateSystem.
 */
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
            // Only entities that still have the flag pass, since Execute clears it.
            return entity.isStageInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var level = _context.levelEntity;
            // With no level, no config, or an empty stage id, no command is created, but the flags
            // below are still cleared.
            if (level != null && level.hasLevelConfig && !string.IsNullOrEmpty(level.levelConfig.stageId))
            {
                var command = _context.CreateEntity();
                command.AddStageCreate(level.levelConfig.stageId);
                command.isCommand = true;
            }
            foreach (var e in entities)
            {
                // Clearing the flag means setting it again adds it afresh and triggers this system
                // once more.
                e.isStageInitialize = false;
            }
        }
    }
}
