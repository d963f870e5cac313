/*
 * A unique game-context component that holds the power-up service instance.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[GameAttribute]
	[Unique]
	public sealed class PowerUpServiceComponent : IComponent
	{
		public IPowerUpService instance;
	}
}
