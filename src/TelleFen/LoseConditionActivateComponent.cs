/*
 * Game-context component that references a lose-condition entity through a GameEntity field.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LoseConditionActivateComponent : IComponent
    {
       public GameEntity loseConditionEntity;
    }
}
