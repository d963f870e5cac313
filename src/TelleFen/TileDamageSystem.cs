/*
 * For each TileDamage command, the stored damage is applied to the tile. The tile's NotReady flag
 * is then cleared, its Matched component removed, and the command consumed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileDamageSystem : ReactiveSystem<GameEntity>
	{
		public TileDamageSystem( Contexts contexts ) : base( contexts.game )
		{
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.TileDamage.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return true;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			if ( entities != null && entities.Count > 0 )
			{
				foreach ( var entity in entities )
				{
					var tileDamageCommand = entity.tileDamage;
					var tile = tileDamageCommand.tile;
					var damage = tileDamageCommand.damage;
					tile.ApplyDamage( damage );
					tile.isNotReady = false;
					// Requires that the tile carry Matched, because generated Entitas Remove
					// methods throw when the component is missing.
					tile.RemoveMatched();
					entity.isConsumed = true;
				}
			}
		}
	}
}
