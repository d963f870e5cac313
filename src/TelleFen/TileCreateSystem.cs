/*
 * Turns four kinds of tile-creation command into tiles. A booster command switches the tile on a
 * cell through the board manager and flags the result as a booster tile. A cell command builds a
 * board tile and queues an attach, and a shooter command builds a hidden tile for the shooter
 * service. A party-time command builds a tile and, when the board allows, aims it at a random
 * cell. Cell commands with a real layer id also queue a layer-create command, and every command is
 * consumed.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class TileCreateSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileCreateSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileCreateByCell.Added(),
											GameMatcher.TileCreateByShooter.Added(),
											GameMatcher.TileCreateByPartyTime.Added(),
											GameMatcher.TileCreateByBooster.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			var activeBoard = _context.level.activeBoardEntity;

			foreach ( var entity in entities )
			{
				GameEntity tileEntity = null;

				// The booster branch sits outside the else-if chain below, so a command carrying a
				// booster component and another create component runs both.
				if ( entity.hasTileCreateByBooster )
				{

					// This is the entity attached to the command's cell, not the cell itself, and
					// the layer scan reads from it.
					var cellEntity = entity.tileCreateByBooster.cellEntity.attached.entity;
					var cellBlocked = false;
					if ( cellEntity.hasTileLayerList && cellEntity.tileLayerList.tileLayers != null && cellEntity.tileLayerList.tileLayers.Count > 0 )
					{
						// The scan stops at the first blocker layer. Each golem layer before that
						// overwrites the flag, so the last golem seen decides. For example, a
						// closed golem followed by an open golem leaves the cell unblocked.
						foreach ( var tileLayer in cellEntity.tileLayerList.tileLayers )
						{
							if ( tileLayer.isBlockerLayer )
							{
								cellBlocked = true;
								break;
							}
							if ( tileLayer.isGolemLayer )
							{
								cellBlocked = ! tileLayer.isGolemLayerOpen;
							}
						}
					}
					
					// The computed blocked flag is passed as the last argument to the switch.
					Singleton<BoardManagerImpl>.instance.SwitchTile( entity.tileCreateByBooster.tileId,
																	 entity.tileCreateByBooster.cellEntity,
																	 true, true, false, cellBlocked );
					// The entity is read again from the cell after the switch, so the booster flag
					// lands on whatever tile is attached at that point.
					entity.tileCreateByBooster.cellEntity.attached.entity.isBoosterTile = true;
				}
				if ( entity.hasTileCreateByCell )
				{
					tileEntity = _context.boardService.instance.CreateTileEntity( entity.tileCreateByCell.tileId, entity.tileCreateByCell.cellEntity.boardPosition.value,
																				  entity.tileCreateByCell.layerConfigId,
																				  entity.tileCreateByCell.multicolorData, true, true );
					// The board id comes from the command if it is non-empty. Otherwise it comes
					// from the active board's id, and failing both it is an empty string.
					tileEntity.AddBoardId( !string.IsNullOrEmpty( entity.tileCreateByCell.boardId )
											   ? entity.tileCreateByCell.boardId
											   : activeBoard != null && activeBoard.hasBoard && ! string.IsNullOrEmpty( activeBoard.board.boardId ) ? activeBoard.board.boardId : string.Empty );
					// Attachment is deferred to a TileAttach command, which TileAttachSystem then
					// handles.
					_context.CreateTileAttachCommand( tileEntity, entity.tileCreateByCell.cellEntity );
				}
				else if ( entity.hasTileCreateByShooter )
				{
					// Shooter tiles start at the shooter's position, with an empty layer id and no
					// multicolour data.
					tileEntity = _context.boardService.instance.CreateTileEntity( entity.tileCreateByShooter.tileId, entity.tileCreateByShooter.shooterEntity.position.value, string.Empty, null, false, false );
					tileEntity.isShooterTile = true;
					tileEntity.AddBoardId( activeBoard != null && activeBoard.hasBoard && ! string.IsNullOrEmpty( activeBoard.board.boardId ) ? activeBoard.board.boardId : string.Empty );
					// The view is hidden when the tile is created.
					tileEntity.view.instance.Active = false;
					_context.shooterService.instance.AddShooterTile( tileEntity );
				}
				else if ( entity.hasTileCreateByPartyTime )
				{
					// Created at Vector3.zero. If there is no active board id or no cell at board
					// position zero, the tile is left there with no delay, direction change or
					// board id.
					tileEntity = _context.boardService.instance.CreateTileEntity( entity.tileCreateByPartyTime.tileId, Vector3.zero, string.Empty, null, false, false );
					var shooterEntity = _context.shooterEntity;

					if ( activeBoard != null && activeBoard.hasBoard && !string.IsNullOrEmpty( activeBoard.board.boardId ) )
					{
						var delay = entity.tileCreateByPartyTime.delay;
						var position = entity.tileCreateByPartyTime.position;
						
						var cellEntity = activeBoard.board.instance.GetGameEntityFromPosition( Vector2.zero );
						if( cellEntity != null )
						{
							// Unity's integer Random.Range excludes its maximum, so the index
							// falls in 0 to Count minus 1 of the row neighbours found.
							var nearestCells = activeBoard.board.instance.GetRowNeighbours( cellEntity, 20, true );
							var cellIndex = UnityEngine.Random.Range( 0, nearestCells.Count );
							var cellPosition = nearestCells[cellIndex].position.value;
							var directionToCell = ( cellPosition - shooterEntity.position.value ).normalized;
							// The angle fraction is subtracted from the z component of the
							// normalised direction, and the result is not normalised again. For
							// example, a config angle of 45 gives a fraction of 0.5, so 0.5 is
							// taken off z.
							directionToCell -= Vector3.forward * GetPartyTimeShooterAngle();
							
							tileEntity.isPartyTimeTile = true;
							tileEntity.SetParentEntity( null );
							tileEntity.ReplacePosition( position );
							tileEntity.ChangeDirection( directionToCell );
							// The command's delay holds the launch back until the Delay component
							// is removed.
							tileEntity.AddDelay( delay ); 
							tileEntity.view.instance.Active = false;
							tileEntity.AddBoardId( activeBoard.board.boardId );
						}
					}
				}

				if ( canSpawnLayer( entity ) )
				{
					// The layer is created for the new tile on the command's cell.
					_context.CreateLayerCreateCommand( entity.tileCreateByCell.layerConfigId, tileEntity, entity.tileCreateByCell.cellEntity );
				}

				entity.isConsumed = true;
			}
		}

		/// <summary>
		/// Maps a configured angle of 90 or less to a fraction of 90: 45 gives 0.5 and 90 gives 1.
		/// Any value above 90 yields 0.
		/// </summary>
		private float GetPartyTimeShooterAngle()
		{
			float partyTimeShooterAngle = 0f;
			float configAngle = Contexts.sharedInstance.gameState.gameConfig.data.partyTimeShooterAngle;
			if(configAngle <= 90)
			{
				partyTimeShooterAngle = configAngle / 90;
			}
			return partyTimeShooterAngle;
		}

		/// <summary>
		/// True only for cell commands whose layer id is non-empty, is not "None" and does not
		/// contain "Data". For example, "GolemData" is rejected.
		/// </summary>
		private bool canSpawnLayer( GameEntity command )
		{
			if ( ! command.hasTileCreateByCell )
			{
				return false;
			}

			var layerId = command.tileCreateByCell.layerConfigId;
			if ( ! string.IsNullOrEmpty( layerId ) && ! layerId.Equals( "None" ) && ! layerId.Contains( "Data" ) )
			{
				return true;
			}

			return false;
		}
	}
}
