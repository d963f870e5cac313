/*
 * Game-context component carrying a single isChangingColors flag.
 */
using Entitas;
using UnityEngine;

namespace TelleFen 
{
    [Game]
    public sealed class ShooterFillInventoryComponent : IComponent
    {
        public bool isChangingColors;
    }
}
