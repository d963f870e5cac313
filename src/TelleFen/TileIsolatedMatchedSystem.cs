/*
 * Converts TileIsolatedMatched commands into tile-match commands for enabled tiles. The tile is
 * flagged NotReady and isolated-matched first, so a second command for the same tile is skipped
 * while the NotReady flag stays set. Each command entity is consumed and destroyed whether or not
 * a match was made.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[DontGenerate( true )]
	public sealed class TileIsolatedMatchedSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileIsolatedMatchedSystem( Contexts contexts ) : base( contexts.game )
		{ 
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileIsolatedMatched.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			if ( entities != null && entities.Count > 0 )
			{
				foreach ( var entity in entities )
				{
					var tile = entity.tileIsolatedMatched.tileEntity;
					if ( tile != null && tile.isEnabled )
					{
						// NotReady acts as a guard: a tile already waiting is not matched twice.
						if ( !tile.isNotReady )
						{
							tile.isNotReady = true;
							tile.isIsolatedMatched = true;
							var sourceTileId   = entity.tileIsolatedMatched.soureTileId;
							var sourcePosition = entity.tileIsolatedMatched.sourcePosition;
							// Passes the command's source tile id, source position, damage and
							// delay through, with no second tile.
							_context.CreateTileMatchCommand( tile, null, sourceTileId, sourcePosition, entity.tileIsolatedMatched.damage, entity.tileIsolatedMatched.delay, true, false );
						}
					}

					entity.isConsumed  = true;
					entity.isDestroyed = true;
				}
			}
		}
	}
}
