/*
 * A field-less Entitas component that acts as a flag on an entity.
 */
using Entitas;

namespace TelleFen
{
	public sealed class PowerUpAimHelperCreatorComponent : IComponent
	{
	}
}
