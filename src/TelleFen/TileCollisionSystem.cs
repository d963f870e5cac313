/*
 * When a tile gains Collision, a collidable stage-element tile is given a downward force of
 * randomised magnitude and flagged as landed. Any other colliding tile only logs a warning. In
 * cleanup, Collision is removed from every tile that holds it, so a fresh Collision in a later
 * frame triggers the collector again.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class TileCollisionSystem : ReactiveSystem<GameEntity>, ICleanupSystem
	{
		private readonly GameContext       _context;
		private readonly IGroup<GameEntity> _tilesCollision;

		public TileCollisionSystem( Contexts contexts ) : base( contexts.game )
		{
			_context          = contexts.game;
			_tilesCollision   = _context.GetGroup( GameMatcher.AllOf( GameMatcher.Tile, GameMatcher.Collision ) );
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Collision.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return entity.hasTile;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				// Checked again because the collector can still hold an entity whose Collision was
				// removed before this Execute ran.
				if ( entity.hasCollision )
				{
					if ( entity.isCollidable && entity.isStageElement )
					{
						// The magnitude is the configured base plus a random offset within the
						// threshold. For example, base 10 and threshold 2 give a value from 8 to
						// 12.
						var force = getTileForceMagnitude();
						if ( entity.hasForce )
						{
							// ReplaceForce is used when a Force already exists, because adding the
							// same component twice is not allowed in Entitas.
							entity.ReplaceForce( Vector3.down, force );
						}
						else
						{
							entity.AddForce( Vector3.down, force );
						}
						entity.isLanded = true;
					}
					else
					{
						Debug.LogWarning( $"[{GetType().Name}] Illegal Tile Collision Detected" );
					}
				}
			}
		}

		private float getTileForceMagnitude()
		{
			var threshold    = getTileForceThreshold();
			// The float overload of UnityEngine.Random.Range includes both ends, so the full
			// plus-or-minus threshold can be reached.
			return Contexts.sharedInstance.gameState.gameConfig.data.tileStageForceMagnitude + Random.Range( -threshold, threshold );
		}

		private float getTileForceThreshold()
		{
			return Contexts.sharedInstance.gameState.gameConfig.data.tileStageForceThreshold;
		}

		public void Cleanup()
		{
			if ( _tilesCollision != null && _tilesCollision.count > 0 )
			{
				// GetEntities returns an array, so removing Collision, which takes each entity out
				// of the group being walked, does not disturb the loop.
				foreach ( var entity in _tilesCollision.GetEntities() )
				{
					entity.RemoveCollision();
				}
			}
		}
	}
}
