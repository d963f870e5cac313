/*
 * A reactive skeleton that collects tiles gaining Collision and keeps only those not consumed,
 * while its Execute does nothing. The DontGenerate attribute from Entitas code generation is
 * applied to it.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
	[DontGenerate( true )]
	public sealed class TileCollisionSystemTemplate : ReactiveSystem<GameEntity>
	{
		public TileCollisionSystemTemplate( Contexts contexts ) : base( contexts.game ) { }

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Collision.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return !entity.isConsumed;
		}

		protected override void Execute( List<GameEntity> entities )
		{
		}
	}
}
