/*
 * Initializes each newly added view that is not yet initialized, which links it to its entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ViewLinkingSystem : ReactiveSystem<GameEntity>
    {
        public ViewLinkingSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.View.Added() );
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities) {
                if (e != null && e.hasView && e.view.instance != null && !e.view.instance.IsInitialized) {
                    // Uses the shared Contexts instance; the constructor's contexts only choose
                    // the game context to watch.
                    e.view.instance.InitializeView(Contexts.sharedInstance, e);
                }
            }
        }
    }
}
