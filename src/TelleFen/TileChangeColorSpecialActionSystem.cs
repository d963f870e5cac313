/*
 * Whenever any entity gains SpecialActions, every tile in the Tile plus TileChangeColor group that
 * passes canChangeColor is flagged as changing colour. The triggering entities themselves are left
 * unchanged, and no change-colour tile is touched unless a SpecialActions addition occurs.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class TileChangeColorSpecialActionSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext       _context;
		private readonly IGroup<GameEntity> _changeColorTiles;

		public TileChangeColorSpecialActionSystem( Contexts contexts ) : base( contexts.game )
		{
			_context          = contexts.game;
			// The group is built once and Entitas keeps it current, so each Execute sees the tiles
			// that hold both components at that time.
			_changeColorTiles = _context.GetGroup( GameMatcher.AllOf( GameMatcher.Tile, GameMatcher.TileChangeColor ) );
		}

		protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
		{
			return context.CreateCollector( GameMatcher.SpecialActions.Added() );
		}

		protected override bool Filter( GameEntity entity )
		{
			return true;
		}

		protected override void Execute( List<GameEntity> entities )
		{
			var specialAction = entities[0];

			if ( _changeColorTiles != null && _changeColorTiles.count > 0 )
			{
				foreach ( var changeColorTile in _changeColorTiles )
				{
					if ( canChangeColor( changeColorTile ) )
					{
						changeColorTile.isChangingColor = true;
					}
				}
			}

		}

		/// <summary>
		/// A tile qualifies only if it is non-null, not destroyed, has no Matched component, is not
		/// isolated-matched and is a board element. Failing any one of these leaves the tile
		/// unchanged.
		/// </summary>
		private bool canChangeColor( GameEntity tile )
		{
			return tile != null && !tile.isDestroyed && !tile.hasMatched && !tile.isIsolatedMatched && tile.isBoardElement;
		}

	}
}
