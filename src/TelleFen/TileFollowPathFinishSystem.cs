/*
 * Decides where a tile ends up once it finishes a path. A tile with a shooter path whose target is
 * an active, empty cell gets an attach command for that cell. Any other tile becomes a stage
 * element. The shooter path component is removed whenever one was present.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileFollowPathFinishSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileFollowPathFinishSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileFollowPathFinish.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var tile = entity.tileFollowPathFinish.tileEntity;
				if ( tile != null )
				{
					if ( tile.hasShooterTilePath )
					{
						var targetCell = tile.shooterTilePath.targetCell;
						// All four checks must hold. For example, if the target cell was filled
						// while the tile travelled, the tile becomes a stage element instead of
						// attaching.
						if ( targetCell != null && targetCell.isCell && targetCell.isActive && targetCell.isEmpty )
						{
							//switch to attachable
							_context.CreateTileAttachCommand( tile, targetCell );
						}
						else
						{
							tile.isStageElement = true;
						}

						// Removed in both outcomes, so the path is not used again after this
						// finish.
						tile.RemoveShooterTilePath();
					}
					else
					{
						//free movement
						tile.isStageElement = true;
					}
				}

				entity.isConsumed = true;
			}
		}
	}
}
