using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A detached tile, or one made a stage element (a shot whose target cell is taken), falls onto
    /// the stage, free of what held its view (a shot tile's view stays under the shooter, which
    /// hides at a win), and can collide. Such a shot attaches nowhere, so it ends the wait for a move.
    /// </summary>
    public sealed class TileStageInitializeSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public TileStageInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDetach.Added(), GameMatcher.StageElement.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.hasTileDetach ? entity.tileDetach.entity : entity;
            return tile != null && tile.hasTile && !tile.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.hasTileDetach ? e.tileDetach.entity : e;
                tile.isStageElement = true;
                tile.isCollidable = true;
                if (tile.hasPhysics && tile.physics.instance != null)
                {
                    tile.physics.instance.ActivatePhysics(true);
                }
                if (tile.hasView && tile.view.instance != null)
                {
                    tile.view.instance.SetViewParent(null);
                }
                if (!e.hasTileDetach && tile.isShooterTile && _gameStateContext.hasCurrentPhase &&
                    ZalvaNexLogic.PhaseSchema.KeyWaitForMove.Equals(_gameStateContext.currentPhase.id))
                {
                    _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                }
            }
        }
    }
}
