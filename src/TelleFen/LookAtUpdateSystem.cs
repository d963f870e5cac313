/*
 * Once per tick, this points the view of every game entity with a lookAt component toward that
 * component's value, skipping entities without a view or whose view instance is null.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class LookAtUpdateSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;

		private IGroup<GameEntity> _lookAt;



		public LookAtUpdateSystem(Contexts contexts) : base(contexts.gameState)
		{
			this._context = contexts.game;

			this._lookAt = _context.GetGroup(GameMatcher
				.AllOf(GameMatcher.LookAt));
		}


		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Tick.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return true;
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			if (entities != null && entities.Count > 0)
			{
				if (_lookAt != null && _lookAt.count > 0)
				{
					// The group is enumerated directly rather than through GetEntities, so
					// LookAtView must not add or remove lookAt or any other change to group
					// membership while the loop runs.
					foreach (GameEntity e in _lookAt)
					{
						if (e.hasView && e.view.instance != null)
						{
							e.view.instance.LookAtView(e.lookAt.value);
						}
					}
				}
				
			}
		}

	}
}
