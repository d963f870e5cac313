/*
 * Counts destroyed tiles toward active destroy-tiles win conditions. Each entity that gains a
 * TileDestroy component holding a tile is checked against every active, uncompleted condition in a
 * cached group. Each match creates a new entity carrying a WinConditionUpdate of -1, and the
 * condition's step effects are spawned at the tile. The condition itself is never changed here;
 * this system only creates update entities and effects.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class DestroyTilesWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        /// <summary>
        /// Holds conditions that have WinCondition, DestroyTilesWinCondition and Active; Entitas
        /// keeps the group current as components change, so conditions activated later are picked
        /// up without rebuilding it.
        /// </summary>
        private IGroup<GameEntity> _destroyTilesWinConds;
        #endregion

        #region Constructor
        public DestroyTilesWinConditionUpdateSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
            _destroyTilesWinConds = contexts.game
                .GetGroup( GameMatcher.AllOf( GameMatcher.WinCondition, GameMatcher.DestroyTilesWinCondition, GameMatcher.Active ) );
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.TileDestroy.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            // Entries whose tileDestroy holds no tile are dropped here, so Execute can read the
            // tile's components without checking for null.
            return entity.tileDestroy.tileEntity != null;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            // With no active destroy-tiles conditions the whole batch is ignored, and those
            // destroys are not kept to be counted later.
            if( _destroyTilesWinConds != null && _destroyTilesWinConds.count > 0 )
            {
                foreach( GameEntity item in entities )
                {
                    var tileEntity = item.tileDestroy.tileEntity;

                    var type = tileEntity.tile.type;
                    var color = tileEntity.tile.color;

                    foreach( GameEntity winCond in _destroyTilesWinConds )
                    {
                        // One destroyed tile can advance several conditions, each getting its own
                        // -1 update. Example: with one active condition that has empty type and
                        // color lists and another listing the tile's color, destroying that tile
                        // creates two update entities.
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
                                    _context.effectService.instance.CreateEffect(
                                        id,
                                        tileEntity.hasPosition ? tileEntity.position.value : Vector3.zero,
                                        tileEntity.hasView ? tileEntity.view.instance : null,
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
        /// A null or empty list, or one containing Any, accepts every value; the type test and the
        /// color test must both pass. Example: tileTypes [Any] with tileColors [C] accepts tiles of
        /// any type but only of color C.
        /// </summary>
        private bool isValidForWinCondition( GameEntity winCond, TileType type, TileColor color )
        {
            var resultType = winCond.destroyTilesWinCondition.tileTypes == null ||
                             winCond.destroyTilesWinCondition.tileTypes.Count == 0 ||
                             winCond.destroyTilesWinCondition.tileTypes.Contains( TileType.Any ) ||
                             winCond.destroyTilesWinCondition.tileTypes.Contains( type );

            var resultColor = winCond.destroyTilesWinCondition.tileColors == null ||
                              winCond.destroyTilesWinCondition.tileColors.Count == 0 ||
                              winCond.destroyTilesWinCondition.tileColors.Contains( TileColor.Any ) ||
                              winCond.destroyTilesWinCondition.tileColors.Contains( color );

            return resultType && resultColor && winCond.hasDestroyTilesWinCondition;
        }
        #endregion
    }
}
