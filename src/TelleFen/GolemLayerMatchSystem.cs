/*
 * A reactive system that reacts to TileDestroy components being added. For each such entity, it
 * looks at the referenced tile's tile layers for the first live golem layer. If that layer is a
 * tile layer with a view instance, it passes the layer to CreateLayerDestroyCommand. The system
 * only issues requests; the unlinking and flagging happen wherever that command is processed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class GolemLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public GolemLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.TileDestroy.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            // The filter requires the TileDestroy component to still be present and to point at a
            // tile, because Execute reads it without checking again.
            return !entity.isDestroyed && entity.hasTileDestroy && entity.tileDestroy.tileEntity != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tileEntity = e.tileDestroy.tileEntity;
                // The tile must be a board element and must have a non-empty tileLayers list.
                // GetLayerEntity additionally requires the Tile component.
                if(tileEntity != null && tileEntity.hasTileLayerList && tileEntity.isBoardElement  
                                      && tileEntity.tileLayerList.tileLayers != null && tileEntity.tileLayerList.tileLayers.Count > 0)
                {
                    var golemLayerEntity = GetLayerEntity(tileEntity);
                    // A golem layer that has no view instance is ignored, so it remains on the
                    // tile.
                    if (golemLayerEntity != null && golemLayerEntity.hasLayer && golemLayerEntity.isTileLayer &&
                        golemLayerEntity.hasView && golemLayerEntity.view.instance != null)
                    {
                        _context.CreateLayerDestroyCommand(golemLayerEntity);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Returns the first entry in tileLayers that is non-null, active, not layer-destroyed and
        /// flagged as a golem layer. It returns null when no entry qualifies or the tile fails
        /// validation, so at most one golem layer is handled per destroy event.
        /// </summary>
        private GameEntity GetLayerEntity(GameEntity tile)
        {
            GameEntity entity = null;
            var validation = tile != null && tile.hasTile && tile.hasTileLayerList && tile.tileLayerList.tileLayers != null && tile.tileLayerList.tileLayers.Count > 0;
            if (validation)
            {
                foreach (var t in tile.tileLayerList.tileLayers)
                {
                    if (t != null && !t.isLayerDestroyed && t.isActive && t.isGolemLayer)
                    {
                        entity = t;
                        break;
                    }
                }
            }
            return entity;
        }
    }
}
