/*
 * Abstract reactive system on the game context; subclasses must implement GetTrigger, Filter and
 * Execute.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [DontGenerateAttribute(true)]
    public abstract class TemplateReactiveSystem : ReactiveSystem<GameEntity>
    {
        public TemplateReactiveSystem(Contexts contexts) : base(contexts.game)
        {
        }
    }
}
