/*
 * After any entity loses its Move component, each active, non-empty, non-attachable cell is
 * scanned. The entity attached to such a cell is detached unless it carries a Matched component.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

namespace TelleFen {
    [DontGenerate(value: true)]
    public sealed class CleanNonAttachableCellsSystem : ReactiveSystem<GameEntity> {
		readonly GameContext _context;
		/// <summary>
		/// Built once in the constructor; an Entitas group updates itself as entities gain or lose
		/// components, so it needs no refresh.
		/// </summary>
		readonly IGroup<GameEntity> _nonAttachableAndNotEmptyCells;

		public CleanNonAttachableCellsSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
			_nonAttachableAndNotEmptyCells = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.NonAttachable, GameMatcher.Active).NoneOf(GameMatcher.Empty));
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector (GameMatcher.Move.Removed());
		}

		protected override bool Filter(GameEntity entity) {
			// Every entity that lost Move qualifies; Execute only checks that the batch is not
			// empty and never reads its entries.
			return true;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (entities != null && entities.Count > 0 && 
				_nonAttachableAndNotEmptyCells != null && _nonAttachableAndNotEmptyCells.count > 0) {

				foreach(var c in _nonAttachableAndNotEmptyCells.GetEntities()) {
					// Cells with no attached entity are skipped, and matched tiles stay attached
					// so that match handling can still reach them.
					if(c.isEmpty == false && c.isCell && c.hasAttached && 
						c.attached.entity != null && !c.attached.entity.hasMatched){

						c.attached.entity.Detach();
					}
				}
			}
		}
	}
}
