/*
 * Applies change-turn commands in the gameState context. For each command, the current turn id of
 * the unique metagame game mode is set. The turn service then starts that turn, numbered one above
 * the current turn entity's count, or 0 when no turn entity exists. Each command entity is flagged
 * destroyed afterwards, whether or not a game mode existed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MetaGameModeChangeTurnSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
	
        public MetaGameModeChangeTurnSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeChangeTurn.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // Commands already flagged destroyed are ignored.
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                GameStateEntity metaGameModeEntity = getGameModeEntity();
                changeTurnTo(metaGameModeEntity, e.gameModeChangeTurn.turnId);
                
                // The command is consumed so DestroySystem removes it.
                e.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity()
        {
            return _context.metagameGameModeEntity;
        }

        private void changeTurnTo(GameStateEntity metaGameModeEntity, string turnId)
        {
            // Without a game mode entity the command is dropped and no turn starts.
            if (metaGameModeEntity != null && metaGameModeEntity.hasMetagameGameMode)
            {
                // Cambio el turno del GameMode
                metaGameModeEntity.metagameGameMode.currentTurnId = turnId;
                
                // Arranco el nuevo turno
                // Para obtener el number tengo que ver si ya existe un current turn
                startTurn(turnId);
            }
        }
        
        private void startTurn(string turnId)
        {
            GameStateEntity currentTurn = _context.turnEntity;
            
            // Example: if the current turn entity has count 2, the new turn starts as number 3;
            // with no turn entity it starts at 0.
            if(currentTurn != null)
                _context.turnService.instance.StartTurn(_context, turnId, currentTurn.turn.count+1);
            else
                _context.turnService.instance.StartTurn(_context, turnId, 0);
        }
        
    }
}
