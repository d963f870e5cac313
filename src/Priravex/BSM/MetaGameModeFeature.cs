/*
 * Groups the meta game mode systems into one feature, added as start, pause, stop, next turn and
 * change turn; Entitas runs a feature's children in the order they were added. Two reactive
 * systems drive Unity animators: AddAnimatorSystem activates the animator when an Animator
 * component is added to an entity with a view, and AddAnimationSystem passes an added Animation
 * component to the animator as a trigger, then removes it.
 */
using Entitas;
using TelleFen;

namespace Priravex.BSM
{
    public class MetaGameModeFeature : Feature
    {
        public MetaGameModeFeature(Contexts contexts, string name) : base(name)
        {
            // Register GameMode Systems
            Add(new MetaGameModeStartSystem(contexts));
            Add(new MetaGameModePauseSystem(contexts));
            Add(new MetaGameModeStopSystem(contexts));
            Add(new MetaGameModeNextTurnSystem(contexts));
            Add(new MetaGameModeChangeTurnSystem(contexts));
        }
    }

    public sealed class AddAnimationSystem : ReactiveSystem<MetaGameEntity>
    {
        public AddAnimationSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Animation.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Entities that lack a view or an Animator are skipped and keep their Animation
            // component.
            return entity.hasView && entity.hasAnimator;
        }

        protected override void Execute(System.Collections.Generic.List<MetaGameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.animator.instance.SetTrigger(e.animation.animation);
                // Removing the component consumes the request, so adding Animation again later
                // fires a new trigger.
                e.RemoveAnimation();
            }
        }
    }

    public sealed class AddAnimatorSystem : ReactiveSystem<MetaGameEntity>
    {
        public AddAnimatorSystem(Contexts contexts) : base(contexts.metaGame)
        {
        }
        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.Animator.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            // Only entities with a view have their animator activated; the others are skipped.
            return entity.hasView;
        }

        protected override void Execute(System.Collections.Generic.List<MetaGameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.animator.instance.Activate(true);
            }
        }
    }
}
