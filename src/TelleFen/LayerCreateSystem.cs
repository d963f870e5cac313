/*
 * A reactive system that turns LayerCreate commands into layer entities. For each unconsumed
 * command, it looks up a layer config by id, creates one layer entity per layer id at the tile's
 * board position, and attaches each layer to the tile. It then sorts the layers into tile and cell
 * lists and stores those lists on the tile and on the cell. Finally it queues a LayerActivate
 * command for the tile, which LayerActivateSystem uses to decide which layers start active.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class LayerCreateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public LayerCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.LayerCreate.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // The active board is read once per batch and supplies the BoardId for every layer
            // created in this run.
            var levelEntity = _context.level.activeBoardEntity;
            foreach (var e in entities)
            {
                var tile = e.layerCreate.tileEntity;
                var cell = e.layerCreate.cellEntity;
                
                var layerConfig = Singleton<DataManagerImpl>.instance.GetCellLayerConfigData(e.layerCreate.layerConfigId);
                // Nothing is created, and no activation command is queued, unless the tile has a
                // Tile component, the cell is a cell, and the config lists at least one layer id.
                // The command is still consumed in that case.
                if (tile != null && tile.hasTile && cell != null && cell.isCell&& 
                    layerConfig != null && layerConfig.layersIds != null && layerConfig.layersIds.Count > 0)
                {
                    var tileLayers = new List<GameEntity>();
                    var cellLayers = new List<GameEntity>();
                    
                    
                    foreach (var l in layerConfig.layersIds)
                    {
                        // Null or empty ids and ids without layer data are skipped silently, so
                        // the created lists can be shorter than layersIds.
                        if (!string.IsNullOrEmpty(l))
                        {
                            var layerData = Singleton<DataManagerImpl>.instance.GetLayerData(l);
                            if (layerData != null)
                            {
                                var layer = _context.boardService.instance.CreateLayerEntity(layerData, tile.boardPosition.value, true);
                                // When there is no active board, or its board id is empty, the
                                // layer gets an empty-string BoardId rather than no BoardId
                                // component.
                                layer.AddBoardId(levelEntity != null && levelEntity.hasBoard && !string.IsNullOrEmpty(levelEntity.board.boardId) ? levelEntity.board.boardId : string.Empty);
                                layer.AddAttached(tile);
                                
                                // These are two separate ifs, so a layer flagged both as a tile
                                // layer and as a cell layer lands in both lists.
                                if (layer.isTileLayer  )
                                {
                                    tileLayers.Add(layer);
                                }
                                if (layer.isCellLayer)
                                {
                                    cellLayers.Add(layer);
                                }
                                
                            }
                        }
                    }
                    
                      
                    if (cellLayers.Count > 0 || tileLayers.Count > 0)
                    {
                        // An empty list is stored as null, so readers must null-check each half.
                        // The generated Add method throws if the tile already has a TileLayerList.
                        tile.AddTileLayerList(tileLayers.Count > 0 ? tileLayers : null, cellLayers.Count > 0 ? cellLayers : null);
                    }
                    
                    if (cellLayers.Count > 0)
                    {
                        // The cell gets the same list instance that is stored as the tile's
                        // cellLayers, so removing a layer through either component changes what
                        // both see.
                        cell.AddCellLayerList(cellLayers);
                    }
                    
                     
                    
                    // The activation command is queued after the lists are attached, so that
                    // LayerActivateSystem finds them. It is queued even when every layer id was
                    // skipped.
                    _context.CreateLayerActivateCommand(tile);
                }
                
                e.isConsumed = true;
            }
        }
    }
}
