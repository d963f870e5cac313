/*
 * Component definitions, mainly for the GameState context, holding per-session state such as
 * moves, ticks, results, input and statistics. Unique components are single values read straight
 * from the context. Event(EventTarget.Any) makes Entitas generate listeners that fire when Moves
 * or MaxMoves change. RemoveMove is not Unique, so several can exist at once.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    /* GameState Context */
    [GameState]
    public sealed class PausedComponent : IComponent { }

    /// <summary>
    /// The referenced entity lives in the Game context and is stored by reference, so it can
    /// outlive that entity's own lifetime there.
    /// </summary>
    [GameState, Unique]
    public sealed class FindMatchSourceComponent : IComponent
    {
        public GameEntity entity;
    }

    [GameAttribute]
    public sealed class AlmostThereShowedComponent:IComponent { }

    /// <summary>
    /// Three independent flags, so any combination of stage, obstacle and collector changes can be
    /// requested together.
    /// </summary>
    [GameState, Unique]
    public sealed class NextLevelComponent : IComponent
    {
        public bool changeStage;
        public bool changeObstacles;
        public bool changeCollector;
    }

    [GameState, Unique]
    public sealed class GameResultComponent : IComponent
    {
        public bool won;
    }

    [GameState, Unique]
    public sealed class TickComponent : IComponent
    {
        /// <summary>
        /// long keeps the tick count from overflowing in long sessions, which an int would do after
        /// about 2^31 ticks.
        /// </summary>
        public long count;

        // Dificil implementar. El tiempo no es constante en cada frame y estamos usando siempre la media
        public float deltaTime;   
    }

    [GameState, Unique]
    public sealed class FixedTickComponent : IComponent
    {
        public float fixedDeltaTime;
    }

    [GameState, Unique]
    [Event(EventTarget.Any)]
    public sealed class MovesComponent : IComponent
    {
        public int count;
    }

    /// <summary>
    /// Not Unique, so several removal requests can exist at the same time. Each carries its own
    /// count, separate from the single Moves value.
    /// </summary>
    [GameState]
    public sealed class RemoveMoveComponent : IComponent
    {
        public int count;
    }

    [GameState, Unique]
    [Event(EventTarget.Any)]
    public sealed class MaxMovesComponent : IComponent
    {
        public int count;
    }

    [GameState, Unique]
    public sealed class RestartingComponent : IComponent
    {

    }

    /// <summary>
    /// The aiming times are stored as strings, not numbers. The two lists start as null and must be
    /// created before anything is added to them.
    /// </summary>
    [GameState, Unique]
    public sealed class StatsComponent : IComponent
    {
        public float totalBubblesCauldron;
        public float totalBubblesExploded;
        public float totalBubblesSimple;

        public int usedMoves;

        public float totalBubblesFallen;

        public string startAimingTime;
        public string endAimigTime;

        public string shootType;

        public int ballsChanged;

        public List<TileDestroyedData> tilesDestoyed;
        public List<LayerDestroyedData> layersDestoyed;

        public bool powerUpUsed;
        public int destroyedByPowerUp;
    }

    /// <summary>
    /// A plain class, not a component. It is used only as an element of the destroyed-tile list in
    /// StatsComponent.
    /// </summary>
    public class TileDestroyedData
    {
        public TileType tileType;
        public TileColor tileColor;
        public int amount;
    }

    public class LayerDestroyedData
    {
        public string layerType;
        public int amount;
    }

    /// <summary>
    /// A single switch for the whole context that tells whether player input is currently accepted.
    /// </summary>
    [GameState, Unique]
    public sealed class InputStateComponent : IComponent
    {
        public bool enabled;
    }

    [GameState, Unique]
    public sealed class ButterflyMulticolorRandomComponent : IComponent
    {
        public int random;
    }

    [GameState, Unique]
    public sealed class WinConditionAmountComponent : IComponent
    {
        public int count;
    }
}
