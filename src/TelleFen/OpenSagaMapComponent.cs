/*
 * Meta game component that carries a single recipe id string.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[MetaGame]
    public sealed class OpenSagaMapComponent : IComponent { public string recipeId; }
}
