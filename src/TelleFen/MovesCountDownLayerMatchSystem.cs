/*
 * A reactive system that runs when tiles gain Matched. For each matched tile, it looks for a live
 * moves-countdown tile layer. When it finds one, it adds the layer's amount to the game-state move
 * count and creates a delayed entity flagged DelayedAddMoves. It also marks the tile as not
 * detachable and requests destruction of the layer through CreateLayerDestroyCommand. Isolated
 * matches are excluded at two points: in the filter and again in the lookup.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class MovesCountDownLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly GameStateContext _gameStateContext;

        public MovesCountDownLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(
                GameMatcher.Matched.Added()
            );
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only non-destroyed, non-isolated entities with a non-empty tileLayers list pass.
            // Execute additionally requires the Tile component.
            return !entity.isDestroyed && !entity.isIsolatedMatched &&
                   (entity.hasTileLayerList && entity.tileLayerList.tileLayers != null &&
                    entity.tileLayerList.tileLayers.Count > 0);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e != null && e.hasTile)
                {
                    var countLayer =  GetLayerEntity(e);
                    if (countLayer != null)
                    {
                        applyActions(countLayer);
                    }
                }
            }
        }
        
        /// <summary>
        /// Requires that gameState already has Moves and that the layer has Amount and Attached.
        /// The move total grows by the layer's amount: for example, 5 moves with an amount of 3
        /// become 8.
        /// </summary>
        void applyActions(GameEntity layer)
        {
           var countMoves = _gameStateContext.moves.count + layer.amount.value;
           _gameStateContext.ReplaceMoves(countMoves);
            
            
            var countDownMoves = _context.CreateEntity();
            // A separate entity with a Delay of 1.8 is created, flagged DelayedAddMoves. It is
            // independent of the move count that was already added above.
            countDownMoves.AddDelay(1.8f);
            countDownMoves.isDelayedAddMoves = true;
            // This is set on the tile the layer is attached to, before the destroy request. The
            // layer's Attached link is still in place at this point.
            layer.attached.entity.isDetachable = false;
            _context.CreateLayerDestroyCommand(layer);
        }
        
        
        /// <summary>
        /// Returns the first non-null, active, not layer-destroyed tile layer that has a Layer
        /// component and the moves-countdown flag. It returns null otherwise, so one match uses up
        /// at most one countdown layer.
        /// </summary>
        private GameEntity GetLayerEntity(GameEntity tile)
        {
            GameEntity entity = null;
            var validation = tile != null && tile.hasTileLayerList && tile.tileLayerList.tileLayers != null && tile.tileLayerList.tileLayers.Count > 0 && !tile.isIsolatedMatched;
            if (validation)
            {
                foreach (var t in tile.tileLayerList.tileLayers)
                {
                    if (t != null && t.isTileLayer && t.hasLayer && !t.isLayerDestroyed &&
                        t.isActive && t.isMovesCountDownLayer)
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
