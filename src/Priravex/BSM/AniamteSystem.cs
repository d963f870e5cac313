/*
 * Plays an animation on a metagame entity. Each time an animation component is added, its trigger
 * name is set on the entity's animator.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using Priravex.BSM.Editor;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class AniamteSystem : ReactiveSystem<MetaGameEntity>
    {
        public AniamteSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Animation.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Entities that lack a view or an animator are dropped, and the animation is not
            // replayed when they gain one later.
            return entity.hasView && entity.hasAnimator;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            foreach (var field in entities)
            {
                field.animator.instance.SetTrigger(field.animation.animation);
            }
        }
    }
}
