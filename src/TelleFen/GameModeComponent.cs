/*
 * Entitas component definitions for game mode state and commands. Code generation turns these into
 * the Add, Replace and is-flag members the systems use. GameplayGameMode is Unique, so the context
 * exposes it directly. The other components are one-shot commands consumed by the systems in
 * GameModeFeature.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

namespace TelleFen
{
    /* GameState Context */
    [GameState]
    [Unique]
    public sealed class GameplayGameModeComponent : IComponent
    {
        public string id;
        public List<string> turns;

        public string winTurn;
        public string loseTurn;

        public string changeBoardTurn;
        /// <summary>
        /// GameModeStartSystem sets this to an empty string, and GameModeChangeTurnSystem sets it
        /// to each turn it starts.
        /// </summary>
        public string currentTurnId;
    }


    [Game, GameState]
    public sealed class GameModeStartComponent : IComponent
    {
        public string gameModeId;
    }

    [GameState]
    public sealed class GameModeStopComponent : IComponent { }

    [GameState]
    public sealed class GameModePauseComponent : IComponent
    {
        public bool pause;
    }

    [GameState]
    public sealed class GameModeNextTurnComponent : IComponent { }

    [GameState]
    public sealed class GameModeChangeTurnComponent : IComponent
    {
        public string turnId;
    }
}
