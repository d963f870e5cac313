/*
 * Applies TileMatch commands once they carry no Delay. Every command increments the match count.
 * An eligible tile receives Matched with the source id and damage, plus a delay that can be
 * lengthened by its distance from the source, and can have its detachable flag cleared. An
 * ineligible tile that is isolated-matched only has NotReady cleared. After the batch, a single
 * island search uses the last eligible command's source, or an empty id and Vector3.zero if none.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class TileMatchActionsSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileMatchActionsSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			// Collects both new TileMatch commands and entities losing Delay, so a command held
			// back by a Delay is processed once that Delay ends.
			return context.CreateCollector( GameMatcher.TileMatch.Added(), GameMatcher.Delay.Removed() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return entity.hasTileMatch && ! entity.hasDelay;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			if ( entities != null && entities.Count > 0 )
			{
				var delay = 0.0f;
				var delayOffset = Contexts.sharedInstance.gameState.gameConfig.data.tilesDestroyDelayOffset;
				var sourceTileId = string.Empty;
				var sourcePosition = Vector3.zero;
				
				foreach ( var entity in entities )
				{
					// Counted for every command, including those whose tile turns out to be
					// ineligible.
					_context.matchCount.matchCount++;

					if(entity.hasTileMatch)
					{
						var tile = entity.tileMatch.tile;

						// A tile qualifies only if it is non-null, enabled, has a position, is a
						// board element and has not yet been matched.
						if ( tile != null && tile.isEnabled && tile.hasPosition && tile.isBoardElement && ! tile.hasMatched )
						{
							sourceTileId = entity.tileMatch.sourceTileId;
							sourcePosition = entity.tileMatch.sourcePosition;
							delay = entity.tileMatch.delay;

							if( entity.tileMatch.appplyDelayByDistance )
							{
								// For example, a delay of 0.2, a distance of 3 and an offset of
								// 0.05 give 0.2 + 3 × 0.05 = 0.35.
								delay += getDelayByDistance( sourcePosition, tile ) * delayOffset;
							}

							if ( tile.hasMatched )
							{
								tile.ReplaceMatched( sourceTileId, entity.tileMatch.damage );
							}
							else
							{
								tile.AddMatched( sourceTileId, entity.tileMatch.damage );
							}

							if ( tile.hasDelay )
							{
								tile.ReplaceDelay( delay );
							}
							else
							{
								tile.AddDelay( delay );
							}
							
							if( entity.tileMatch.removeDetachable )
							{
								tile.isDetachable = false;
							}
						}
						else if( tile != null && tile.isIsolatedMatched )
						{
							tile.isNotReady = false;
						}
					}
					entity.isConsumed = true;
				}

				// Issued once per batch rather than once per command.
				_context.CreateFindIsolatedIslandCommand( sourceTileId, sourcePosition );
			}
		}

		private float getDelayByDistance( Vector3 sourcePosition, GameEntity tile )
		{
			// The straight-line distance between the source point and the tile's current position.
			var distance = Vector3.Distance( sourcePosition, tile.position.value );
			return distance;
		}
	}
}
