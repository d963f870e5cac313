/*
 * An Entitas component that stores a single float on an entity.
 */
using Entitas;

namespace TelleFen
{
	public sealed class PowerUpCapacityComponent : IComponent
	{
		public float value;
	}
}
