/*
 * For each TileDetach command, the tile's view and physics are moved to the "TileStage" layer and
 * the tile is detached. The command entity is then consumed and destroyed, while the tile itself
 * is not flagged destroyed here.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileDetachSystem : ReactiveSystem<GameEntity>
	{ 
		public TileDetachSystem( Contexts contexts ) : base( contexts.game )
		{
			
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileDetach.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var tile = entity.tileDetach.entity;
				if ( tile != null )
				{
					var layerName = "TileStage";
					// View and physics are changed independently, each only when both the
					// component and its instance are present.
					if ( tile.hasView && tile.view.instance != null )
					{
						tile.view.instance.ChangeLayer( layerName );
					}
					if ( tile.hasPhysics && tile.physics.instance != null )
					{
						tile.physics.instance.ChangeLayer( layerName );
					}
					// Detach runs after the layer change, whether or not a view or physics
					// component was present.
					tile.Detach();
				}
				entity.isConsumed  = true;
				entity.isDestroyed = true;
			}
		}
	}
}
