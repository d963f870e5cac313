/*
 * Once per tick, this copies each view's position back into the position component of game
 * entities flagged for sync that have a view and a position and are neither consumed nor
 * destroyed. It then clears the sync flag so each request copies once.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class EntityPositionUpdateSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;

		private IGroup<GameEntity> _positions;



		public EntityPositionUpdateSystem(Contexts contexts) : base(contexts.gameState)
		{
			this._context = contexts.game;

			this._positions = _context.GetGroup(GameMatcher
				.AllOf(GameMatcher.Sync, GameMatcher.View, GameMatcher.Position)
				.NoneOf(GameMatcher.Consumed, GameMatcher.Destroyed));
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
				if (_positions != null && _positions.count > 0)
				{
					foreach (GameEntity e in _positions.GetEntities())

					{
						if (e != null && e.hasView && e.view.instance != null && !e.isConsumed && !e.isDestroyed)
						{
							
							// The field is assigned directly, so no replace event fires and
							// systems reacting to position changes do not see this update.
							e.position.value = e.view.instance.Position;
							// Clearing sync removes the entity from the group, which the loop
							// tolerates because GetEntities returned a snapshot.
							e.isSync = false;

						}
					}
				}
				
			}
		}

	}
}
