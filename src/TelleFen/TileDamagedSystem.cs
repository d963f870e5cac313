/*
 * Reacts to a tile that is not destroyed being flagged Damaged. At zero or negative health it
 * queues a detach command if the tile is detachable, and a destroy command otherwise. The Damaged
 * flag is then cleared in every case, so later damage can trigger this system again.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileDamagedSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileDamagedSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Damaged.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return entity.hasTile && !entity.isDestroyed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			if ( entities != null && entities.Count > 0 )
			{
				foreach ( var entity in entities )
				{
					if ( entity.hasHealth && entity.health.value <= 0 )
					{
						// For an isolated-matched tile, detachability is replaced by the by-island
						// flag before the choice below. Such a tile whose by-island flag is false
						// is destroyed even if it was detachable.
						if ( entity.isIsolatedMatched )
						{
							entity.isDetachable = entity.isDetachableByIsland;
						}

						if ( entity.isDetachable )
						{
							//detach
							_context.CreateTileDetachCommand( entity );
						}
						else
						{
							//destroy
							_context.CreateTileDestroyCommand( entity, true );
						}
					}

					// Cleared even when health stays above zero, so each new Damaged flag triggers
					// exactly one check.
					entity.isDamaged = false;
				}
			}
		}
	}
}
