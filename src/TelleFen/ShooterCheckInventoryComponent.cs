/*
 * Empty game-context component used only as a flag on an entity.
 */
using Entitas;
using UnityEngine;

namespace TelleFen 
{
    [Game]
    public sealed class ShooterCheckInventoryComponent : IComponent
    {
    }
}
