/*
 * Handles GameModeChangeTurn command entities. Each command writes its turn id into the gameplay
 * game mode entity, then asks the context's turn service to start that turn with a count one
 * higher than the current turn entity's count. The command entity is then flagged destroyed.
 * Start, next-turn and loop restarts all send their turn switches through this system.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class GameModeChangeTurnSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public GameModeChangeTurnSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeChangeTurn.Added());
        }

        /// <summary>
        /// Commands already flagged destroyed are skipped, so a command collected twice is not
        /// applied again.
        /// </summary>
        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (GameStateEntity entity in entities)
            {
                // The same mode entity is read for every command, so when several commands queue
                // in one pass, the last one's id is the one left in currentTurnId.
                GameStateEntity gameModeEntity = getGameModeEntity();

                changeTurnTo(gameModeEntity, entity.gameModeChangeTurn.turnId);

                //Once the action has been done, destroy current entity.
                entity.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity()
        {
            return _context.gameplayGameModeEntity;
        }

        private void changeTurnTo(GameStateEntity gameModeEntity, string turnId)
        {
            // Without a gameplay mode the command does nothing, but Execute still flags it
            // destroyed, so the request is dropped, not retried.
            if (gameModeEntity != null && gameModeEntity.hasGameplayGameMode)
            {
                gameModeEntity.gameplayGameMode.currentTurnId = turnId;
                startTurn(turnId);
            }
        }

        /// <summary>
        /// The count carries on across turn switches. For example, if the current turn entity has
        /// count 3, the next turn starts with 4. Restarting a looping turn also raises the count.
        /// Only when no turn entity exists does the count start at 0.
        /// </summary>
        private void startTurn(string turnId)
        {
            GameStateEntity turnEntity = _context.turnEntity;
            if (turnEntity != null)
            {
                _context.turnService.instance.StartTurn(_context,turnId, turnEntity.turn.count + 1);
            }
            else
            {
                _context.turnService.instance.StartTurn(_context, turnId, 0);
            }
        }
    }
}
