/*
 * Helper extensions that create GameState entities. CreateGameplayGameMode builds the game mode
 * entity itself. Every other method makes a new command entity carrying a single component, which
 * the matching reactive system picks up, acts on and flags destroyed. Each call adds a new entity,
 * so calling one twice queues two commands.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public static class GameModeGameStateContextExtension
    {
        /// <summary>
        /// GameplayGameMode is marked Unique, so only one entity should carry it.
        /// GameModeStartSystem uses the context's ReplaceGameplayGameMode instead of this method.
        /// currentTurnId defaults to null here, while the start system uses an empty string.
        /// </summary>
        public static GameStateEntity CreateGameplayGameMode(this GameStateContext context, string id, List<string> turns, string winTurnId, string loseTurnId, string changeBoardTurnId, string currentTurnId = null)
        {
            GameStateEntity gameModeEntity = context.CreateEntity();
            gameModeEntity.AddGameplayGameMode(id, turns, winTurnId, loseTurnId, changeBoardTurnId, currentTurnId);
            return gameModeEntity;
        }

        public static GameStateEntity CreateGameModeStartCommand(this GameStateContext context, string gameModeId)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddGameModeStart(gameModeId);
            return entity;
        }

        /// <summary>
        /// A flag component with no data. GameModeStopSystem reacts to the flag being added.
        /// </summary>
        public static GameStateEntity CreateGameModeStopCommand(this GameStateContext context)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.isGameModeStop = true;
            return entity;
        }

        /// <summary>
        /// pause is true to pause and false to resume. The same command type handles both.
        /// </summary>
        public static GameStateEntity CreateGameModePauseCommand(this GameStateContext context, bool pause)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddGameModePause(pause);
            return entity;
        }

        public static GameStateEntity CreateGameModeNextTurnCommand(this GameStateContext context)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.isGameModeNextTurn = true;
            return entity;
        }

        /// <summary>
        /// GameModeStartSystem sends the first turn through this, and GameModeNextTurnSystem sends
        /// the next turn or a looping turn's restart.
        /// </summary>
        public static GameStateEntity CreateGameModeChangeTurnCommand(this GameStateContext context, string turnId)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddGameModeChangeTurn(turnId);
            return entity;
        }

        public static GameStateEntity CreateMetaGameModeStartCommand(this GameStateContext context, string gameModeId)
        {
            GameStateEntity entity = context.CreateEntity();
            entity.AddMetaGameModeStart(gameModeId);
            return entity;
        }
    }
}
