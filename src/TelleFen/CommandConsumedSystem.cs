/*
 * When the consumed flag is added to a command entity that is enabled and not yet destroyed, this
 * sets its destroyed flag, which DestroySystem then collects and destroys.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class CommandConsumedSystem : ReactiveSystem<GameEntity>
	{
		public CommandConsumedSystem(Contexts contexts) : base(contexts.game)
		{
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Consumed.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return entity.isCommand && !entity.isDestroyed;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			if (entities != null && entities.Count > 0)
			{
				foreach (GameEntity e in entities)
				{
					// Filter does not check isEnabled, so disabled commands are collected here but
					// left undestroyed.
					if (e.isCommand && e.isEnabled)
					{
						e.isDestroyed = true;
					}
				}
			}
		}
	}
}
