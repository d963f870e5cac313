/*
 * When an animation component is added to a game entity that has both a view and an animator, its
 * value is passed to the animator's SetTrigger and the component is removed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class AddAnimationSystem : ReactiveSystem<GameEntity>
	{
		public AddAnimationSystem(Contexts contexts) : base(contexts.game)
		{
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Animation.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return entity.hasView && entity.hasAnimator;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
				entity.animator.instance.SetTrigger(entity.animation.animation);
				// Removing it lets a later AddAnimation be collected again as a new addition.
				entity.RemoveAnimation();
			}
		}
	}
}
