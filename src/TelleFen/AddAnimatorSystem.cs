/*
 * When an animator component is added to a game entity that has a view, this activates the
 * animator instance it holds, skipping entities whose instance is null.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class AddAnimatorSystem : ReactiveSystem<GameEntity>
	{
		public AddAnimatorSystem(Contexts contexts) : base(contexts.game)
		{
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Animator.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return entity.hasView;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
				// Filter checks only for a view, so the instance can still be null here.
				if (entity.animator.instance != null)
				{
					entity.animator.instance.Activate(true);
					
				}
			}
		}
	}
}
