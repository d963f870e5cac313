/*
 * Game-context component holding a list of spawn rule data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

namespace TelleFen
{
    [Game]
    public sealed class ShooterSpawnComponent : IComponent
    {
        public List<SpawnRuleData> rules;
    }
}
