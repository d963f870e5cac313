/*
 * Consumes game mode stop commands. Each one looks up the gameplay game mode entity; if it carries
 * a metagame game mode component, a warning is logged and no state is changed. The command entity
 * is then flagged destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MetaGameModeStopSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
	
        public MetaGameModeStopSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeStop.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                GameStateEntity gameModeEntity = getGameModeEntity();
                stopGameMode(gameModeEntity);
                
                // Flagged destroyed so DestroySystem removes the command.
                e.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity()
        {
            // Reads the gameplay game mode entity, not the metagame one that the other game mode
            // systems here read.
            return _context.gameplayGameModeEntity;
        }
 
        private void stopGameMode(GameStateEntity gameModeEntity)
        {
            if (gameModeEntity != null && gameModeEntity.hasMetagameGameMode)
            {
                Debug.LogWarning("["+GetType().Name+"] This logic is not implemented.");
            }
        }
    }
}
