/*
 * A reactive system that triggers on TileMatch or TileAttach being added. When a tile is attached
 * to a cell, it requests destruction of the first live hidden layer on each of that cell's
 * neighbours. When a tile is matched, it does the same for the cell that the tile is attached to.
 * All requests go through CreateLayerDestroyCommand, and the actual unlinking happens where that
 * command is handled.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class HiddenLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public HiddenLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.TileMatch.Added(),
                GameMatcher.TileAttach.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            // An entity passes if its TileMatch tile or its TileAttach cell is non-null. Execute
            // still checks both targets again for null.
            return !entity.isDestroyed &&
                   ((entity.hasTileMatch && entity.tileMatch.tile != null) ||
                    (entity.hasTileAttach && entity.tileAttach.cellEntity != null));
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // The attach path wins: an entity carrying both components is handled only as an
                // attach, and its TileMatch is ignored.
                if (e.hasTileAttach)
                {
                    var cell = e.tileAttach.cellEntity;
                    
                    if (cell != null && cell.isCell)
                    {
                        // Neighbours come from the cell's Neighbours component when it has one.
                        // Otherwise they are computed through the active board's
                        // GetCellNeighbours, which requires level.activeBoardEntity to hold a
                        // board.
                        var cells = cell.hasNeighbours  
                            ? cell.neighbours.list : _context.level.activeBoardEntity.board.instance.GetCellNeighbours(cell, 1, true);
                        if (cells != null && cells.Count > 0)
                        {
                            // The attached cell itself is not in this loop; only its neighbours
                            // lose hidden layers on an attach.
                            foreach (var c in cells)
                            {
                                var hiddenLayerEntity = GetLayerEntity(c);
                                if (hiddenLayerEntity != null && hiddenLayerEntity.hasLayer && hiddenLayerEntity.isCellLayer)
                                {
                                    _context.CreateLayerDestroyCommand(hiddenLayerEntity);
                                }
                            }
                        }
                    }
                }
                else if (e.hasTileMatch)
                {
                    var cellEntity = e.tileMatch.tile;
                    // The match target is followed through its Attached link. GetLayerEntity then
                    // requires that entity to be a cell, so a tile attached to anything other than
                    // a cell yields nothing.
                    var entity = cellEntity != null && cellEntity.hasAttached && cellEntity.attached.entity != null ? cellEntity.attached.entity : null;
                    if (entity != null && entity.hasCellLayerList  &&
                        entity.cellLayerList.cellLayers != null && entity.cellLayerList.cellLayers.Count > 0)
                    {
                        var hiddenLayerEntity = GetLayerEntity(entity);
                        if (hiddenLayerEntity != null && hiddenLayerEntity.hasLayer && hiddenLayerEntity.isCellLayer)
                        {
                            _context.CreateLayerDestroyCommand(hiddenLayerEntity);
                        }
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Returns the first entry in cellLayers that is non-null, active, not layer-destroyed and
        /// flagged as hidden. It returns null otherwise, so each cell gives up at most one hidden
        /// layer per event.
        /// </summary>
        private GameEntity GetLayerEntity(GameEntity cell)
        {
            GameEntity entity = null;
            var validation = cell != null && cell.isCell && cell.hasCellLayerList && cell.cellLayerList.cellLayers != null && cell.cellLayerList.cellLayers.Count > 0;
            if (validation)
            {
                foreach (var t in cell.cellLayerList.cellLayers)
                {
                    if (t != null &&  !t.isLayerDestroyed && t.isActive && t.isHiddenLayer)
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
