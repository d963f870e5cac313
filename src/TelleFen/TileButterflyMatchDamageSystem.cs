/*
 * When Delay is removed from a butterfly tile that carries a destiny, the tile's data is looked up
 * by its id and converted to butterfly data. A destiny effect is then spawned that runs from the
 * tile's current position to the destiny point. It uses the data's special effect id, and the
 * data's delay serves as the effect's lifetime.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
	public sealed class TileButterflyMatchDamageSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public TileButterflyMatchDamageSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Delay.Removed() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return entity.hasTile && entity.isButterflyTile && entity.hasTileEffectDestiny;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			foreach ( var entity in entities )
			{
				var data = _context.boardService.instance.GetTileData( entity.tile.id ).ToButterflyTileData();
				// The butterfly data's delay is passed as the effect lifetime.
				generateButterflyEffect( data.specialEffectId, entity.position.value, entity.tileEffectDestiny.destiny, data.delay );
			}
		}

		private void generateButterflyEffect( string effectId, Vector3 position, Vector3 destiny, float lifeTime, IViewController view = null )
		{
			// The count argument is fixed at 1. Execute never supplies a view, so view is null
			// here.
			_context.effectService.instance.CreateDestinyEffect( effectId, position, destiny, lifeTime, 1, view );
		}
	}
}
