/*
 * Game-context component that references a win-condition entity through a GameEntity field.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class WinConditionFinishComponent : IComponent
    {
        public GameEntity winConditionEntity;
    }
}
