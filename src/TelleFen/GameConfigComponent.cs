/*
 * Holds the game configuration data as a single unique game-state component.
 */
using Entitas;
using TelleFen;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[GameState][Unique]
	public sealed class GameConfigComponent : IComponent
	{
		public GameConfigData data;
	}
}
