/*
 * Flag component in the game context that carries no data; only its presence on an entity matters.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
	[Game]
	public sealed class VisitedComponent : IComponent
	{

	}
}
