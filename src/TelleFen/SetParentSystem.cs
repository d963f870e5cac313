/*
 * Attaches an entity's view under the target held in its Parent component. This runs once both
 * Parent and View exist, triggered by whichever of them is added second.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class SetParentSystem : ReactiveSystem<GameEntity>
    {
        public SetParentSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Parent.Added(),GameMatcher.View.Added() );
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasView && entity.view.instance != null && entity.hasParent;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities) 
            {
                // The parent value is passed as an IViewController. UnityViewController casts it
                // to UnityViewController, and a null value detaches the view to the scene root.
                e.view.instance.SetViewParent(e.parent.transform);
                // Parent is consumed here, so adding a new Parent later reparents the view again.
                e.RemoveParent();
            }
        }
    }
}
