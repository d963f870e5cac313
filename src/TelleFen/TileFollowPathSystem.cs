/*
 * Advances a tile by one step along its path. With one point left and a target cell, it issues a
 * move to the cell's board position; otherwise it moves toward the first path point. A missing or
 * empty path issues a finish command instead. Each move's direction is the normalised vector from
 * the tile to its destination, and each command is consumed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileFollowPathSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileFollowPathSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileFollowPath.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var tile = entity.tileFollowPath.tileEntity;
				var path = entity.tileFollowPath.path;
				if ( tile != null )
				{
					if ( path != null && path.path != null && path.path.Count > 0 )
					{
						// The detect offset comes from the tile's shooter path when it has one,
						// and defaults to 0.05 otherwise.
						var detectOffset = tile.hasShooterTilePath ? tile.shooterTilePath.detectOffset : 0.05f;
						// On the final step, the target cell's position is used in place of the
						// single remaining path point.
						if ( path.path.Count == 1 && path.targetCell != null )
						{
							//follow to last position
							_context.CreateTileMoveToBoardPositionCommand( tile, path.targetCell.position.value,
																		   ( path.targetCell.position.value - tile.position.value ).normalized, detectOffset );
						}
						else
						{
							// Only path[0] is used, and the path list is not shortened here.
							_context.CreateTileMoveToPositionCommand( tile, path.path[0], ( path.path[0] - tile.position.value ).normalized, detectOffset );
						}
					}
					else
					{
						_context.CreateTileFollowPathFinishCommand( tile );
					}
				}

				entity.isConsumed = true;
			}
		}
	}
}
