/*
 * Execute system that ignores the contexts it receives and does nothing when Execute is called.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [DontGenerateAttribute(true)]
    public sealed class TemplateSystem : ISystem, IExecuteSystem
    {
        public TemplateSystem(Contexts contexts)
        {
        }

        public void Execute()
        {

        }
    }
}
