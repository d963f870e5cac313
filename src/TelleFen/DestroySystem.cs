/*
 * One multi-reactive system collects entities in the game, input and gameState contexts whose
 * destroyed flag is added, strips all their components and destroys them.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class DestroySystem : MultiReactiveSystem<IEntity, Contexts>
	{
		public DestroySystem(Contexts contexts) : base(contexts)
		{
		}

		protected override ICollector[] GetTrigger(Contexts contexts)
		{
			return new ICollector[] {
				contexts.game.CreateCollector(GameMatcher.Destroyed.Added()),
				contexts.input.CreateCollector(InputMatcher.Destroyed.Added()),
				contexts.gameState.CreateCollector(GameStateMatcher.Destroyed.Added())
			};
		}

		protected override bool Filter(IEntity entity)
		{
			return true;
		}

		protected override void Execute(List<IEntity> entities)
		{
			foreach (IEntity e in entities)
			{
                // Removing every component first raises a removal event for each one, so groups
                // and reactive systems watching those components see the entity leave before it is
                // destroyed.
                e.RemoveAllComponents();
                e.Destroy();
            }
		}
	}
}
