/*
 * Flag component in the game context that raises an event to any listener when it is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
	[Game][Event(EventTarget.Any)]
	public sealed class SourceComponent : IComponent
	{

	}
}
