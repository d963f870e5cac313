/*
 * A game component carrying a power-up id; its addition raises an Any-target event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[GameAttribute]
	[Event(EventTarget.Any, EventType.Added)]
	public sealed class PowerUpActivateComponent : IComponent
	{
		public string powerUpId;
	}
}
