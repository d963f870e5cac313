/*
 * A reactive system that processes LayerActivate commands for a tile. It marks every layer in the
 * tile's cellLayers and tileLayers lists as initialized, then activates a leading run of layers of
 * the matching kind in each list. The two lists are handled independently. The command entity is
 * marked consumed even when the tile is null or has no layer list.
 */
using Entitas;

namespace TelleFen
{
    public sealed class LayerActivateSystem : ReactiveSystem<GameEntity>
    {
        public LayerActivateSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.LayerActivate.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tileEntity = e.layerActivate.tileEntity;
                if (tileEntity != null && tileEntity.hasTileLayerList)
                {
                    if (tileEntity.tileLayerList.cellLayers != null && tileEntity.tileLayerList.cellLayers.Count > 0)
                    {
                        // Activation starts with the first cell layer and keeps going only while
                        // each activated layer is flagged multiple. For the list [A multiple, B
                        // single, C], A and B become active and C does not.
                        var isFirstLayer = true;
                        for (int i = 0; i < tileEntity.tileLayerList.cellLayers.Count; i++)
                        {
                            var l = tileEntity.tileLayerList.cellLayers[i];
                            l.isInitialize = true;
                            // Entries that are not cell layers are still initialized, but they
                            // neither become active nor change isFirstLayer, so the run continues
                            // past them.
                            if (l.isCellLayer && isFirstLayer)
                            {
                                l.isActive = true;
                                // Once a non-multiple layer has been activated, isFirstLayer stays
                                // false, so none of the later layers in this list are activated.
                                isFirstLayer = l.isMultipleLayer;
                            }
                        }
                    }

                    if (tileEntity.tileLayerList.tileLayers != null && tileEntity.tileLayerList.tileLayers.Count > 0)
                    {
                        var isFirstLayer = true;
                        for (int i = 0; i < tileEntity.tileLayerList.tileLayers.Count; i++)
                        {
                            var l = tileEntity.tileLayerList.tileLayers[i];
                            l.isInitialize = true;
                            // The same rule applies to tile layers: the first tile layer is
                            // activated, and later ones are activated only while the previously
                            // activated layer is flagged multiple.
                            if (l.isTileLayer && isFirstLayer)
                            {
                                l.isActive = true;
                                isFirstLayer = l.isMultipleLayer;
                            }
                        }
                    }
                }
                
                e.isConsumed = true;
            }
        }
    }
}
