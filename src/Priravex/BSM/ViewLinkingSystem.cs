/*
 * Links each metagame entity to its view once a view component is added. It calls InitializeView
 * with the shared contexts, so the controller stores the contexts and links its GameObject to the
 * entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM.Editor;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class ViewLinkingSystem : ReactiveSystem<MetaGameEntity>
    {
        public ViewLinkingSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.View.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var field in entities)
            {
                // Checked again because the entity may have lost its view between collection and
                // execution.
                if (field != null && field.hasView)
                {
                    var addedView = field.view.instance;
                    if (addedView != null)
                    {
                        addedView.InitializeView(Contexts.sharedInstance, field);
                    }
                }
            }
        }
    }
}
