/*
 * Components that hold service instances on Game entities. ApplicationService and EffectService
 * are Unique, so GameContext reaches them directly, as ConditionCompletedEffectSystem does through
 * effectService. The other two are not Unique.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class ApplicationServiceComponent : IComponent
    {
        public IApplicationService instance;
    }

    [Game]
    public sealed class CharacterServiceComponent : IComponent
    {
        public ICharacterService instance;
    }

    [Game, Unique]
    public sealed class EffectServiceComponent : IComponent
    {
        public IEffectService instance;
    }

    [Game]
    public sealed class InputServiceComponent : IComponent
    {
        public IInputService instance;
    }
}
