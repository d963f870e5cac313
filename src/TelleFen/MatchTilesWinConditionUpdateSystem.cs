/*
 * Counts matched tiles toward active match-tiles win conditions. Every entity gaining a TileMatch
 * is read; entries holding a tile are checked by type and color against each active, uncompleted
 * condition in a cached group. Each match creates an entity with a WinConditionUpdate of -1 and
 * spawns the condition's step effects at the matched tile's position. Conditions are not changed
 * here; only update requests and effects are created.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class MatchTilesWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        /// <summary>
        /// Kept current by Entitas as conditions gain or lose Active or the match-tiles component.
        /// </summary>
        private IGroup<GameEntity> _matchTilesWinConds;
        #endregion

        #region Constructor
        public MatchTilesWinConditionUpdateSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
            _matchTilesWinConds = contexts.game
                .GetGroup( GameMatcher.AllOf( GameMatcher.WinCondition, GameMatcher.MatchTilesWinCondition, GameMatcher.Active ) );
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.TileMatch.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            // Accepts every entity, since Execute itself skips entries without a tile.
            return true;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            // With no active match-tiles conditions the whole batch is ignored, and the matches
            // are not kept for later.
            if( _matchTilesWinConds != null && _matchTilesWinConds.count > 0 )
            {
                foreach( GameEntity item in entities )
                {
                    // These starting values are always replaced, since an entry without a tile
                    // is skipped.
                    TileType type = TileType.Normal;
                    TileColor color = TileColor.None;

                    if( item.hasTileMatch && item.tileMatch.tile != null )
                    {
                        type = item.tileMatch.tile.tile.type;
                        color = item.tileMatch.tile.tile.color;
                    }
                    else
                    {
                        // An entry without a tile is skipped; later matches in the batch still
                        // count.
                        continue;
                    }

                    foreach( GameEntity winCond in _matchTilesWinConds )
                    {
                        // Each tile counts once per matching condition. Example: a tile matched
                        // while three active conditions accept its type and color yields three -1
                        // updates.
                        if( !winCond.isCompleted && isValidForWinCondition( winCond, type, color ) )
                        {
                            GameEntity entity = _context.CreateEntity();
                            entity.AddWinConditionUpdate( winCond, -1 );

                            if( winCond.hasWinConditionEffectConfig &&
                                winCond.winConditionEffectConfig.stepEffectIds != null &&
                                winCond.winConditionEffectConfig.stepEffectIds.Count > 0 )
                            {
                                foreach( string id in winCond.winConditionEffectConfig.stepEffectIds )
                                {
                                    // The effect goes to the tile's position, read without a
                                    // hasPosition check, while the parent view, if any, comes from
                                    // the match entity rather than the tile.
                                    _context.effectService.instance.CreateEffect(
                                        id,
                                        item.tileMatch.tile.position.value,
                                        item.hasView ? item.view.instance : null,
                                        true );
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region PRIVATE
        /// <summary>
        /// Type and color are tested separately, each passing when its list is null, empty, holds
        /// Any or holds the value. Example: an empty tileTypes list with tileColors [C] accepts a
        /// tile of any type in color C but none of another color.
        /// </summary>
        private bool isValidForWinCondition( GameEntity winCond, TileType type, TileColor color )
        {
            var resultType = winCond.matchTilesWinCondition.tileTypes == null ||
                             winCond.matchTilesWinCondition.tileTypes.Count == 0 ||
                             winCond.matchTilesWinCondition.tileTypes.Contains( TileType.Any ) ||
                             winCond.matchTilesWinCondition.tileTypes.Contains( type );

            var resultColor = winCond.matchTilesWinCondition.tileColors == null ||
                              winCond.matchTilesWinCondition.tileColors.Count == 0 ||
                              winCond.matchTilesWinCondition.tileColors.Contains( TileColor.Any ) ||
                              winCond.matchTilesWinCondition.tileColors.Contains( color );

            return resultType && resultColor && winCond.hasMatchTilesWinCondition;
        }
        #endregion
    }
}
