/*
 * This bundles the systems that set up the board, bounds, shooter, stage, win conditions, HUD,
 * character and camera, plus the mission check, into one named Feature. A Feature runs its child
 * systems in the order they were added, so each system here runs after those added above it.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public class GameInitFeature : Feature
	{
		public GameInitFeature(Contexts contexts, string name) : base(name)
		{
			Add(new BoardInitializeSystem(contexts));
			Add(new NextBoardInitializeSystem(contexts));
			Add(new BoundInitializeSystem(contexts));
			Add(new ShooterInitializeSystem(contexts));
			Add(new ShooterRefreshSystem(contexts));
			Add(new StageInitializeSystem(contexts));
			Add(new StageCreateSystem(contexts));
			Add(new StageActivateSystem(contexts));
			Add(new StageDestroySystem(contexts));
			Add(new ConditionsCreateSystem(contexts));
			Add(new ConditionsInitializeSystem(contexts));
			Add(new HudInitializeSystem(contexts));
			Add(new CharacterInitializeSystem(contexts));

			Add(new CameraInitializeSystem(contexts));
			Add(new CameraAdjustSystem(contexts));
			Add(new MissionCheckSystem(contexts));
		}
	}
}
