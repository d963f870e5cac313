/*
 * A reactive system that runs when cells become Empty. For each such cell that has a layer list,
 * it requests destruction of the first live hook layer through CreateLayerDestroyCommand and then
 * clears the cell's Hook flag. The order of these two steps matters because the lookup only
 * searches cells that are still flagged as hooks.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class HookLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public HookLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.Empty.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only cells with a layer list pass the filter. Non-cell entities that gain Empty are
            // dropped here.
            return entity.isCell && entity.hasCellLayerList;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // The flag is read again at execute time, because it may have been removed after
                // the entity was collected.
                if(e.isEmpty)
                {
                    var hookLayerEntity = GetLayerEntity(e);
                    if (hookLayerEntity != null && hookLayerEntity.hasLayer && hookLayerEntity.isCellLayer)
                    {
                        _context.CreateLayerDestroyCommand(hookLayerEntity);
                    }

                    // This runs after GetLayerEntity because that lookup requires isHook. If the
                    // flag were cleared first, no hook layer would ever be found.
                    if (e.isHook)
                    {
                        e.isHook = false;
                    }
                }
            }
        }
        
        
        private GameEntity GetLayerEntity(GameEntity cell)
        {
            GameEntity entity = null;
            // Besides the list checks, the cell must be flagged as a hook. A cell without the flag
            // returns null even if it holds a hook layer.
            var validation = cell != null && cell.isCell && cell.hasCellLayerList && cell.cellLayerList.cellLayers != null && cell.cellLayerList.cellLayers.Count > 0 && cell.isHook;
            if (validation)
            {
                foreach (var t in cell.cellLayerList.cellLayers)
                {
                    // The first qualifying entry wins. Entries that are null, inactive or already
                    // layer-destroyed are passed over.
                    if (t != null &&  !t.isLayerDestroyed && t.isActive && t.isHookLayer)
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
