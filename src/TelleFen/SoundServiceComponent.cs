/*
 * Stores the single ISoundService instance as a unique component of the game context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class SoundServiceComponent : IComponent
    {   
        public ISoundService instance;
    }
}
