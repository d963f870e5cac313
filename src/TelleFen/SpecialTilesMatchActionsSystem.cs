/*
 * Reacts to entities that gain a Move component by treating the move's source cell as the match
 * origin. The cell is flagged as source, and each neighbouring cell whose attached entity is a
 * special tile gets a special-tile match action command pairing the two. The move is then consumed
 * and a start-match command is issued from that cell. In the cleanup pass, every entity in the
 * SpecialTileMatchAction group is flagged consumed, including the commands created during this
 * system's own Execute.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class SpecialTilesMatchActionsSystem : ReactiveSystem<GameEntity>, ICleanupSystem
	{
		private readonly GameContext _context;

		public SpecialTilesMatchActionsSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Move.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return true;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var moveData = entity.move;
				var cellEntity = moveData.source;

				if ( cellEntity != null )
				{
					cellEntity.isSource = true;

					// Neighbours come from the active board's board instance. A null or empty
					// result skips the special-tile scan, but the move is still consumed and the
					// start-match command is still issued.
					var cellNeighbours = _context.level.activeBoardEntity.board.instance.GetCellNeighbours( cellEntity );
					if ( cellNeighbours != null && cellNeighbours.Count > 0 )
					{
						foreach ( var cellNeighbour in cellNeighbours )
						{
							if ( cellNeighbour != null && cellNeighbour.hasAttached && cellNeighbour.attached.entity != null &&
								 cellNeighbour.attached.entity.isSpecialTile )
							{
								createSpecialTileMatchActionCommand( cellEntity, cellNeighbour.attached.entity );
							}
						}
					}
				}
				entity.isConsumed = true;

				// Issued after the neighbour scan, so any special-tile commands for this move
				// already exist in the context when the match starts.
				_context.CreateStartMatchCommand( cellEntity, true, false, false );
			}
		}

		public void Cleanup()
		{
			var specialTileMatchActions = _context.GetGroup( GameMatcher.SpecialTileMatchAction );
			foreach ( var specialTileMatchAction in specialTileMatchActions )
			{
				specialTileMatchAction.isConsumed = true;
			}
		}

		/// <summary>
		/// The command entity holds the source cell and the special tile, and it carries the
		/// Command flag.
		/// </summary>
		private void createSpecialTileMatchActionCommand( GameEntity sourceTile, GameEntity specialTile )
		{
			var commandEntity = _context.CreateEntity();
			commandEntity.AddSpecialTileMatchAction( sourceTile, specialTile );
			commandEntity.isCommand = true;
		}
	}
}
