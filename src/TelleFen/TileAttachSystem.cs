/*
 * Handles TileAttach commands by attaching the given tile to the given cell. A tile that came from
 * the shooter also sets the find-match source to that cell. If the cell has no neighbours, it
 * requests an isolated-island search, and in every case it starts a rebound built from game config
 * values. Commands for tiles that did not come from the shooter are flagged destroyed as well as
 * consumed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class TileAttachSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext      _context;
		private readonly GameStateContext _gameStateContext;

		public TileAttachSystem( Contexts contexts ) : base( contexts.game )
		{
			_context          = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileAttach.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var command    = entity.tileAttach;
				var tileEntity = command.tileEntity;
				var cellEntity = command.cellEntity;

				if ( tileEntity != null && cellEntity != null )
				{
					// Read before the attach call, and then used to choose the branch below.
					var fromShooter = tileEntity.isShooterTile;
					// The previous tile is detached only when the cell already holds a non-null
					// attached entity.
					attachTileToCell( tileEntity, cellEntity, cellEntity.hasAttached && cellEntity.attached.entity != null );
					if ( fromShooter )
					{
						_gameStateContext.ChangeFindMatchSource( cellEntity );

						var cellNeighbours = _context.level.activeBoardEntity.board.instance.GetCellNeighbours( cellEntity );
						// A shooter tile landing on a cell with no neighbours triggers an island
						// search. The search uses the tile's id and position, falling back to an
						// empty id and Vector3.zero when those components are missing.
						if ( cellNeighbours == null || cellNeighbours.Count == 0 )
						{
							var tileId           = tileEntity != null && tileEntity.hasTile ? tileEntity.tile.id : string.Empty;
							var tilePosition     = tileEntity != null && tileEntity.hasPosition ? tileEntity.position.value : Vector3.zero;
							_context.CreateFindIsolatedIslandCommand( tileId, tilePosition );
						}

						// The configured range is floored to an int. For example, 2.7 becomes 2.
						var tileReboundRange     = Mathf.FloorToInt( _gameStateContext.gameConfig.data.tileReboundRange );
						var tileReboundAmplitude = _gameStateContext.gameConfig.data.tileReboundAmplitudeFactor;
						tileEntity.AddRebound( tileReboundAmplitude, tileEntity.direction.value.normalized, tileReboundRange,
											   _gameStateContext.gameConfig.data.tileReboundTime, true );
					}
					else
					{
						// Only the non-shooter path destroys the command entity. Shooter commands
						// are just consumed at the end of the loop.
						entity.isDestroyed = true;
					}
				}

				entity.isConsumed = true;
			}
		}

		/// <summary>
		/// A null tile is ignored, and the attach and detach work is left to AttachTileTo.
		/// </summary>
		private void attachTileToCell( GameEntity tile, GameEntity cell, bool detachPreviousTile )
		{
			if ( tile != null )
			{
				tile.AttachTileTo( cell, detachPreviousTile );
			}
		}
	}
}
