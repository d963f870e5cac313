/*
 * A reactive system that carries out layer destroy commands. For each unconsumed entity that has
 * just gained DestroyLayer, it unlinks the target layer from the layer lists of the tile it is
 * attached to and of the cell that tile is attached to. It also detaches the layer's view from its
 * parent, then marks the layer inactive and layer-destroyed. The layer entity itself is not
 * destroyed here. The command entity is marked consumed whatever the outcome, so each command
 * takes effect at most once.
 */
using Entitas;

namespace TelleFen
{
    public sealed class DestroyLayerSystem : ReactiveSystem<GameEntity>
    {

        public DestroyLayerSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.DestroyLayer.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands that are already consumed are skipped, so a command entity that is
            // collected again does not act twice.
            return !entity.isConsumed;
        }

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var layerEntity = e.destroyLayer.layerEntity;
               
                // A null layer, or one without an attachment, is left as it is; only the command
                // is consumed below.
                if (layerEntity != null && layerEntity.hasAttached && layerEntity.attached.entity != null)
                {
                    var parentEntity = layerEntity.attached.entity;
                    // The attachment chain runs from the layer to the tile (parentEntity) and then
                    // to the cell (cellEntity). cellEntity stays null when the tile is attached to
                    // nothing, and in that case the cell-list removal is skipped.
                    var cellEntity = parentEntity != null && parentEntity.hasAttached && parentEntity.attached.entity != null ? parentEntity.attached.entity : null;
                    if (layerEntity.isCellLayer)
                    {
                        // A cell layer can be listed both in the cell's cellLayers and in the
                        // tile's cellLayers. Each removal is guarded by Contains, so a list that
                        // no longer holds the layer is left alone.
                        if(cellEntity != null && cellEntity.hasCellLayerList && cellEntity.cellLayerList.cellLayers != null &&
                           cellEntity.cellLayerList.cellLayers.Count > 0 && cellEntity.cellLayerList.cellLayers.Contains(layerEntity))
                        {
                            cellEntity.cellLayerList.cellLayers.Remove(layerEntity);
                            if (layerEntity.hasView && layerEntity.view.instance != null)
                            {
                                layerEntity.view.instance.SetViewParent(null);
                            }
    
                        }
                        
                        // When both components reference the same list instance, the removal above
                        // has already taken the layer out, so this Contains check fails and the
                        // view is not detached a second time.
                        if(parentEntity != null && parentEntity.hasTileLayerList && parentEntity.tileLayerList.cellLayers != null &&
                            parentEntity.tileLayerList.cellLayers.Count > 0 && parentEntity.tileLayerList.cellLayers.Contains(layerEntity))
                        {
                            parentEntity.tileLayerList.cellLayers.Remove(layerEntity);
                            if (layerEntity.hasView && layerEntity.view.instance != null)
                            {
                                layerEntity.view.instance.SetViewParent(null);
                            }
                        }
                    }

                    if (layerEntity.isTileLayer)
                    {
                        // A layer flagged both as a cell layer and as a tile layer passes through
                        // both blocks, because the two checks are independent ifs.
                        if (parentEntity != null && parentEntity.hasTileLayerList && parentEntity.tileLayerList.tileLayers != null 
                                                 && parentEntity.tileLayerList.tileLayers.Count > 0 && parentEntity.tileLayerList.tileLayers.Contains(layerEntity))
                        {
                            parentEntity.tileLayerList.tileLayers.Remove(layerEntity);
                            // Unlike a cell layer, a tile layer's view is detached only when
                            // neither the entity nor the layer is already flagged as destroyed.
                            if (layerEntity.isDestroyed == false && layerEntity.hasView && layerEntity.view.instance != null && layerEntity.isLayerDestroyed == false)
                            {
                                layerEntity.view.instance.SetViewParent(null);
                            }
                        }
                    }
                    
                    // These flags are set even when the layer was found in no list. The match
                    // systems' lookup helpers skip inactive or layer-destroyed layers, so this
                    // layer cannot be returned again.
                    layerEntity.isActive = false;
                    layerEntity.isLayerDestroyed = true;

                }
                
               
                
                e.isConsumed = true;
            }
        }
    }
}
