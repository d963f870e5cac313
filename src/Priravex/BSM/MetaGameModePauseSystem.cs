/*
 * Applies pause commands. The game mode entity's paused flag is set to the command's value, and
 * every game-context entity with a physics component is paused or resumed to match. Each command
 * is flagged destroyed afterwards.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MetaGameModePauseSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
        private readonly IGroup<GameEntity> _physics;
	
        public MetaGameModePauseSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
            // The group stays live, so physics entities created after construction are included
            // too.
            _physics = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Physics));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModePause.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (GameStateEntity e in entities)
            {
                GameStateEntity metaGameModeEntity = getMetaGameModeEntity();
                pauseGameMode(metaGameModeEntity, e.gameModePause.pause);
                
                e.isDestroyed = true;
            }
        }

        private GameStateEntity getMetaGameModeEntity()
        {
            return _context.metagameGameModeEntity;
        }
        
        private void pauseGameMode(GameStateEntity gameModeEntity, bool pause)
        {
            if (gameModeEntity != null && gameModeEntity.hasMetagameGameMode)
            {
                gameModeEntity.isPaused = pause;
            }

            // Physics is paused or resumed even when no game mode entity exists.
            if (_physics != null && _physics.count > 0)
            {
                foreach (GameEntity entity in _physics)
                {
                    entity.physics.instance.Pause(pause);
                }
            }
            
        }
    }
}
