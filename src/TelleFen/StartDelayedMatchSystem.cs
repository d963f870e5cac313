/*
 * Turns a deferred match request into an immediate one. Once an entity carrying StartDelayedMatch
 * loses its Delay, every stored StartDelayedMatch field is forwarded to a start-match command. The
 * entity's NotReady flag is then cleared and the entity is consumed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class StartDelayedMatchSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public StartDelayedMatchSystem( Contexts contexts ) : base( contexts.game )
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.Delay.Removed() );
		}

		protected override bool Filter( GameEntity entity )
		{
			// The collector gathers any entity that has lost Delay. Only entities that still hold
			// a StartDelayedMatch request and have not had a Delay added again pass this filter.
			return entity.hasStartDelayedMatch && !entity.hasDelay;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			if ( entities != null && entities.Count > 0 )
			{
				foreach ( var entity in entities )
				{
					_context.CreateStartMatchCommand( entity.startDelayedMatch.source, entity.startDelayedMatch.triggerNearbyMatches, entity.startDelayedMatch.destroySourceTile,
													  entity.startDelayedMatch.removeDetachableFromAllTilesAffected, entity.startDelayedMatch.findSecondaryMatches,
													  entity.startDelayedMatch.ignoreMatchesCount, entity.startDelayedMatch.damageBySourceConfig );

					// Cleared together with consuming, so the holder stops counting as pending at
					// the same moment its match starts.
					entity.isNotReady = false;
					entity.isConsumed = true;
				}
			}
		}
	}
}
