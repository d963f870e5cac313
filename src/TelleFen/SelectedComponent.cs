/*
 * A flag component on game entities; its Event attributes generate self-targeted listeners fired
 * both when it is added and when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


// -------------------------------------------------------
// New Selectable Components
// -------------------------------------------------------
namespace TelleFen
{
	[GameAttribute]
	[Event(EventTarget.Self, EventType.Added)]
	[Event(EventTarget.Self, EventType.Removed)]
	public sealed class SelectedComponent : IComponent {}
}
