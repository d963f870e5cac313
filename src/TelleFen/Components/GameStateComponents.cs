/*
 * Components of the GameState context that drive the phases and turns of a match. The unique ones
 * hold the current phase, the game mode's turn data and the phase service, each on at most one
 * entity in the context. PhaseStart, PhaseActivate and PhaseFinish sit on request entities and
 * point at a phase by id or by entity. Phase marks the phase entities themselves.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    /// <summary>
    /// entity points at the phase's own GameStateEntity. ContinueLoseFinishedPhaseLogicSystem
    /// passes it to CreatePhaseFinishCommand.
    /// </summary>
    [GameState, Unique]
    public sealed class CurrentPhaseComponent : IComponent
    {
        public string id;
        public GameStateEntity entity;
    }

    [GameState]
    public sealed class FinishBoosterShowComponent : IComponent { }

    [GameState]
    public sealed class FinishShowStoryPhaseComponent : IComponent { }

    [GameState]
    public sealed class FinishShowTutorialPhaseComponent : IComponent { }

    [GameState, Unique]
    public sealed class MetagameGameModeComponent : IComponent
    {
        public string id;
        public List<string> turns;
        public string initTurn;
        public string currentTurnId;
    }

    [GameState]
    public sealed class PhaseActivateComponent : IComponent
    {
        public GameStateEntity phaseEntity;
    }

    /// <summary>
    /// Phase systems pick out their phase by comparing id. ContinueLosePhaseLogicSystem, for
    /// example, compares it with PhaseSchema.KeyContinueLose.
    /// </summary>
    [GameState]
    public sealed class PhaseComponent : IComponent
    {
        public string id;
        public float startDelay;
        public string turnId;
    }

    [GameState]
    public sealed class PhaseFinishComponent : IComponent
    {
        public GameStateEntity phaseEntity;
    }

    [GameState, Unique]
    public sealed class PhaseServiceComponent : IComponent
    {
        public IPhaseService instance;
    }

    [GameState]
    public sealed class PhaseStartComponent : IComponent
    {
        public string phaseId;
    }

    [GameState]
    public sealed class ShowCharacterFinishedPhaseComponent : IComponent { }
}
