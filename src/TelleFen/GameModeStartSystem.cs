/*
 * Handles GameModeStart commands. Each command makes sure the unique gameplay mode component
 * describes the requested mode, loading it from DataManager when it is missing or has a different
 * id. It then queues a ChangeTurn command for the first turn in the list. Starting the mode that
 * is already loaded keeps its component and begins again at turns[0].
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class GameModeStartSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public GameModeStartSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.GameModeStart.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (GameStateEntity entity in entities)
            {
                //Get game mode entity created.
                GameStateEntity gameModeEntity = getGameModeEntity(entity.gameModeStart.gameModeId);

                startFirstTurn(gameModeEntity);

                //Once the action has been done, destroy current entity.
                entity.isDestroyed = true;
            }
        }

        private GameStateEntity getGameModeEntity(string gameModeId)
        {
            // A reload happens only when no mode is loaded or the loaded id differs. A matching id
            // reuses the component as it is, including its currentTurnId.
            if (!_context.hasGameplayGameMode || !_context.gameplayGameMode.id.Equals(gameModeId))
            {
                GameModeData gameModeData = DataManager.instance.GetGameModeData(gameModeId);
                // If the id is unknown or names a non-gameplay mode, any other mode already loaded
                // stays in place and is returned. With no mode loaded the result is null, and
                // startFirstTurn logs a warning.
                if(gameModeData != null && gameModeData is GameplayGameModeData)
                {
                    GameplayGameModeData gameplayData = (GameplayGameModeData)gameModeData;
                    // The context-level Replace for a Unique component adds it when missing and
                    // overwrites it otherwise. currentTurnId is reset to an empty string until the
                    // first ChangeTurn runs.
                    _context.ReplaceGameplayGameMode(gameplayData.id, gameplayData.turns, gameplayData.winTurnId, gameplayData.loseTurnId, gameplayData.changeBoardTurnId, string.Empty);
                }
            }
            return _context.gameplayGameModeEntity;
        }

        private void startFirstTurn(GameStateEntity gameModeEntity)
        {
            // Get first turn and start
            if (gameModeEntity != null && gameModeEntity.hasGameplayGameMode && gameModeEntity.gameplayGameMode.turns != null && gameModeEntity.gameplayGameMode.turns.Count > 0)
            {
                // The turn only starts when GameModeChangeTurnSystem handles this command. Feature
                // order lets that happen in the same pass.
                string firstTurnId = gameModeEntity.gameplayGameMode.turns[0];
                _context.CreateGameModeChangeTurnCommand(firstTurnId);
            }
            else
            {
                Debug.LogWarning("[" + this.GetType().Name + "] Unable to start game mode. It is NULL or it has no turns.");
            }
        }
    }
}
