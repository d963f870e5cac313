/*
 * When a consumed entity that has a Move is found, the source flag on its move source is cleared
 * and the entity is flagged destroyed. Afterwards, the visited flag on every active cell is reset,
 * so all active cells start unvisited again.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [DontGenerate(value: true)]
    public sealed class CleanMatchesFinderSystem : ReactiveSystem<GameEntity> {
		readonly GameContext _context;

        public CleanMatchesFinderSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            // Reacts to Consumed being added, and Filter narrows the batch to entities that still
            // have a Move.
            return context.CreateCollector(GameMatcher.Consumed.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return entity.hasMove;
		}

		protected override void Execute(List<GameEntity> entities) {
			foreach (var e in entities) {
				// A move with no source skips the reset, because dereferencing null would throw.
				if (e.move.source!=null) {
					e.move.source.isSource=false;
				}
				e.isDestroyed=true;
			}

			// Runs once per batch after all entities are handled, not once per entity.
			var activeCells = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Active));
			if (activeCells.count>0) {
				foreach (var c in activeCells) {
					c.isVisited = false;
				}
			}
		}
	}
}
