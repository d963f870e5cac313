/*
 * Game components: one tags an entity with a power-up type and tile id, and the other raises an
 * Any event on addition that refers to a power-up entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[GameAttribute]
	public sealed class PowerUpComponent : IComponent
	{
		public PowerUpType type;
		public string tileId;
	}
	
	[GameAttribute]
	[Event(EventTarget.Any, EventType.Added)]
	public sealed class PowerUpDisableComponent : IComponent
	{
		public GameEntity powerUp;
	}
}
