/*
 * Reparents a metagame entity's view under another view when a parent component is added. The
 * parent component is then removed, so it works as a one-shot command.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM.Editor;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class SetParentSystem : ReactiveSystem<MetaGameEntity>
    {
        public SetParentSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Parent.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Entities without a live view leave their parent component unapplied until it is
            // added again.
            return entity.hasView && entity.view.instance != null && entity.hasParent;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.view.instance.SetViewParent(e.parent.value);
                e.RemoveParent();
            }
        }
    }
}
