/*
 * Empty Entitas component that DontGenerate excludes from code generation.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [DontGenerateAttribute(true)]
    public sealed class TemplateComponent : IComponent
    {
    }
}
