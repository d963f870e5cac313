/*
 * Handles TileDestroy commands. For a non-null tile, it queues a layer-destroy command for each
 * cell layer and then for each tile layer in the tile's layer list, detaches the tile and flags it
 * destroyed. The command entity is always consumed and destroyed, even when its tile reference is
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[DontGenerate( true )]
	public sealed class TileDestroySystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileDestroySystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileDestroy.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return true;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var tile = entity.tileDestroy.tileEntity;
				if ( tile != null )
				{
					//create destroy layer commands
					if ( tile.hasTileLayerList )
					{
						// Null or empty layer lists are skipped, and a tile with no layer list is
						// still detached and destroyed.
						if ( tile.tileLayerList.cellLayers != null && tile.tileLayerList.cellLayers.Count > 0 )
						{
							foreach ( var cellLayer in tile.tileLayerList.cellLayers )
							{
								_context.CreateLayerDestroyCommand( cellLayer );
							}
						}

						if ( tile.tileLayerList.tileLayers != null && tile.tileLayerList.tileLayers.Count > 0 )
						{
							foreach ( var tileLayer in tile.tileLayerList.tileLayers )
							{
								_context.CreateLayerDestroyCommand( tileLayer );
							}
						}
					}

					// Detached after its layer commands are queued and before the destroyed flag
					// is set.
					tile.Detach();
					tile.isDestroyed = true;
				}
				entity.isConsumed  = true;
				entity.isDestroyed = true;
			}
		}
	}
}
