/*
 * Reactive system for entities that gain TileDestroy with a non-null tile reference. For each one,
 * the score service computes the destroyed tile's score, and a Score entity is then created from
 * the tile's TileScore amount. If the tile's effect config names a score effect, that effect is
 * played at the tile's position, attached to its view when one exists.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileDestroyedScoreSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public TileDestroyedScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDestroy.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.tileDestroy.tileEntity != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                this._context.scoreService.instance.AddTileDestroyedScore(e.tileDestroy.tileEntity);
                // This line relies on the preceding call having left a TileScore on the tile. A
                // tile that already had one keeps its earlier value. A non-positive amount creates
                // no Score entity.
                this._context.scoreService.instance.CreateScoreEntity(e.tileDestroy.tileEntity, e.tileDestroy.tileEntity.tileScore.amount);

                // Execute the score effect associated to the destroyed tile
                GameEntity tileEntity = e.tileDestroy.tileEntity;
                if(tileEntity != null && tileEntity.hasTile && tileEntity.tile.effectConfig != null && !string.IsNullOrEmpty(tileEntity.tile.effectConfig.scoreEffectId))
                {
                    this._context.effectService.instance.CreateEffect(tileEntity.tile.effectConfig.scoreEffectId, this.getPosition(tileEntity), tileEntity.hasView ? tileEntity.view.instance : null, true);
                }
            }
        }

        #region Util
        /// <summary>
        /// Prefers the Position component, then the view's position, and otherwise uses the origin.
        /// In every case z is forced to 0.
        /// </summary>
        private Vector3 getPosition(GameEntity entity)
        {
            Vector3 position = Vector3.zero;
            if(entity != null)
            {
                if(entity.hasPosition)
                {
                    position = entity.position.value;
                }
                else if(entity.hasView && entity.view.instance != null)
                {
                    position = entity.view.instance.Position;
                }
            }
            position.z = 0;
            return position;
        }
        #endregion
    }
}
