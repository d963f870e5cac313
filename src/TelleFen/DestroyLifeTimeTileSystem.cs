/*
 * Reacts to tile entities losing their LifeTime component. It creates a destroy command for each
 * one that is not already marked destroyed.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen {

	public sealed class DestroyLifeTimeTileSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _context;

		public DestroyLifeTimeTileSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.LifeTime.Removed());
		}

		protected override bool Filter(GameEntity entity) {
			return entity.hasTile;
		}

		protected override void Execute(List<GameEntity> entities) {
			foreach (GameEntity entity in entities) {
				// This guard keeps a tile that is already destroyed from getting a second destroy
				// command.
				if (!entity.isDestroyed) { 
					 _context.CreateTileDestroyCommand(entity, false); 
				}
			}
		}
	}

}
